/*
 * Wraps an inner Blt pattern whose bullets live in blt.list, an array of groups that each hold a p
 * position array and a parallel IsStorm flag array. When _isHp0 is false, Draw watches the first
 * bullet of the last group. When it is true, Draw gathers bullets near _p into storm.StormPos
 * once, then draws the storm and breakFA until the storm timer reaches its limit. When the bomb's
 * defense field begins, bullets near Game1.Braver.PReal are gathered into storm.BombPos, and each
 * newly caught bullet adds one gem.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using AldeRen;



namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._1_环
{
    public class Blt:BltBase, IBlt
    {
        /// <summary>
        /// Fully qualified because this class is also named Blt, so the short name would mean this
        /// controller.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._1_环.Blt blt;
        public Blt (int _bltCount, float _itv, float _spd)
        {
           blt = new RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._1_环.Blt(_bltCount, _itv, _spd);
            
        }


        public  void Init()
        {
            BaseInit();
            blt.Init();
            
        }
        public  void Draw(Vector2 _p, bool _isHp0)
        {

            // A finished controller returns at once, which freezes both counters.
            if (IsOver == true) return;
            if (_isHp0 == true)
            {
                // storm.IsLoadPos stops later frames from gathering again and switches them to
                // drawing the storm.
                if (storm.IsLoadPos == false)
                {
                    Draw_Hp0_StormColl(_p, Game1.Storm_Big2, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else 
                {
                   if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    {
                        storm.Draw();

                        breakFA.Draw();
                    }
                }

                // Each counter stops growing once it reaches its limit. The limit checks at the
                // end of Draw then end the controller.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount+=MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += MovTimeHlp.TElps;

              

            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            // The bomb pass shares the IsStorm flags with the big-storm pass, so across both
            // passes a bullet is collected and rewarded at most once.
            if (MovTimeHlp.IsBeginDefenseField(
                    Game1.Braver.Bomb.IsBegin,
                    Cfg.eBombType))
                Draw_Hp0_StormColl(
                    Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // The test comes after the increment, so the bullets vanish on the frame the counter
            // reaches its limit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                blt.Draw(_p, _isHp0);
              
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }


        void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP)
        {
            if (blt == null)  return;
            if (blt.list == null) return;
            // Null groups and groups without positions are skipped. Within a group, IsStorm is
            // indexed by the same p as the positions.
            for (int r = 0; r < blt.list.Length; r++)
            {
               
                if (blt.list[r] != null)
                {
                    if (blt.list[r].p != null)
                    {
                        for (int p = 0; p < blt.list[r].p.Length; p++)
                        {
                                // Passing IsStorm[p] by ref lets Sub1 set the flag directly inside
                                // the group's array.
                                if (blt.list[r].p[p].X != 9999)
                            Draw_Hp0_StormColl_Sub1(_p,
                                blt.list[r].p[p], _dist,
                                ref _listP,
                                ref blt.list[r].IsStorm[p]);

                        }
                    }

                }
            }
        }

        void Draw_Hp0_StormColl_Sub1(Vector2 _enyPos,Vector2 _pos, float _dist
            , ref List<Vector2> _listP
            , ref bool _IsStorm)
        {
            if (_pos.X != 9999)
            {
                distX = MathHelper.Distance(_pos.X, _enyPos.X);
                distY = MathHelper.Distance(_pos.Y, _enyPos.Y);
                if (!_IsStorm && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(_pos);
                    _IsStorm = true;
                    Game1.score.AddGem(1);
                }
            }

        }

         void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.list == null) return;
            if (blt.list[blt.list.Length - 2] == null) return;
            if (blt.list[blt.list.Length - 2].p == null) return;
            // Watches the first position of the last group. While its X is 9999, IsOver is left
            // unchanged.
            V2Temp = blt.list[blt.list.Length - 1].p[0];

            if (V2Temp.X == 9999) return;
            IsLastSend = V2Temp.X != 9999;
            // IsOver takes the result of IsOutScr.Chk500 for that position, so it is set on the
            // first frame that check passes.
            IsOver = IsOutScr.Chk500(V2Temp);


        }
    }
}
