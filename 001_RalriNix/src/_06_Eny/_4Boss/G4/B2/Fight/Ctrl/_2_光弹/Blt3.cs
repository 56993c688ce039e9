/*
 * Controls an inner Blt3 pattern whose bullets sit in blt.listM. Each element has up to four
 * objects, p0 to p3, each with a RealPos and a single IsStorm flag. When _isHp0 is false, Draw
 * sets IsOver from IsOutScr.Chk300 on the last element's p0 position. When it is true, Draw
 * gathers bullets near _p into storm.StormPos on the first frame, then draws the storm and breakFA
 * until the storm timer reaches its limit. When MovTimeHlp.IsBeginDefenseField is true for
 * Game1.Braver.Bomb, bullets near Game1.Braver.PReal go into storm.BombPos. Each first catch adds
 * one gem, and its flag blocks a second catch in either pass.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;


namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._2_光弹
{
    public class Blt3 : BltBase, IBlt
    {
        /// <summary>
        /// Fully qualified because the inner pattern type is also named Blt3.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._2_光弹.Blt3 blt;
        public Blt3(int _bltCount, float _itv, float _spd)
        {
            blt = new RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._2_光弹.Blt3(_bltCount, _itv, _spd);


        }


        public void Init()
        {
            BaseInit();
            blt.Init();

        }
        public void Draw(Vector2 _p, bool _isHp0)
        {

            // Returns at once once IsOver is set, which freezes both counters.
            if (IsOver == true) return;
            if (_isHp0 == true)
            {
                // storm.IsLoadPos makes the first _isHp0 frame collect positions and every later
                // frame draw them.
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

                // For example, with a limit of 4 and TElps 2 starting from 0, the counter reads 2,
                // then 4, so the second _isHp0 call ends the controller.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;



            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            // Runs in either phase. A bullet already flagged by the big storm is skipped here, so
            // it adds no gem a second time.
            if (MovTimeHlp.IsBeginDefenseField(
                   Game1.Braver.Bomb.IsBegin,
                   Cfg.eBombType))
                Draw_Hp0_StormColl(
                   Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // Tested after this frame's increment, so the bullets are hidden on the frame the
            // limit is hit.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_p, _isHp0);

            // The first of the two limits reached ends the controller.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }


        void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.listM== null) return;
            
            

            for (int y = 0; y < blt.listM.Length; y++)
            {
                // Null p objects are skipped. The flag is passed by ref so that Sub1 marks it
                // inside the listM element.
                if (blt.listM[y].p0 != null) Draw_Hp0_StormColl_Sub1(_p,
                        blt.listM[y].p0.RealPos, _dist,
                        ref _listP,
                        ref blt.listM[y].IsStorm0);
                if (blt.listM[y].p1 != null) Draw_Hp0_StormColl_Sub1(_p,
                        blt.listM[y].p1.RealPos, _dist,
                        ref _listP,
                        ref blt.listM[y].IsStorm1);
                if (blt.listM[y].p2 != null) Draw_Hp0_StormColl_Sub1(_p,
                        blt.listM[y].p2.RealPos, _dist,
                        ref _listP,
                        ref blt.listM[y].IsStorm2);
                if (blt.listM[y].p3 != null) Draw_Hp0_StormColl_Sub1(_p,
                        blt.listM[y].p3.RealPos, _dist,
                        ref _listP,
                        ref blt.listM[y].IsStorm3);
            }
        }
        void Draw_Hp0_StormColl_Sub1(Vector2 _enyPos,
         Vector2 _pos, float _dist
         , ref List<Vector2> _listP
         , ref bool _IsStorm)
        {
            // Positions whose X is 9999 are ignored.
            if (_pos.X != 9999)
            {
                distX = MathHelper.Distance(_pos.X, _enyPos.X);
                distY = MathHelper.Distance(_pos.Y, _enyPos.Y);
                // The flag check comes first, so a bullet that was already caught is never added
                // or rewarded again.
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
            if (blt.listM == null) return;
            if (blt.listM[blt.listM.Length - 1] == null) return;
            if (blt.listM[blt.listM.Length - 1].p0 == null) return;
            // Watches the p0 position of the last listM element. While its X is 9999, IsOver keeps
            // its value.
            V2Temp = blt.listM[blt.listM.Length - 1].p0.RealPos;
            if (V2Temp.X == 9999) return;
            IsLastSend = V2Temp.X != 9999;
            // IsOver takes the result of IsOutScr.Chk300 for that position.
            IsOver = IsOutScr.Chk300(V2Temp);
        }
    }
}
