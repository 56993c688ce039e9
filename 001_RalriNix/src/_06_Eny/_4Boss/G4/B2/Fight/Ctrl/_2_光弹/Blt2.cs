/*
 * Controls an inner Blt2 pattern whose bullets sit in blt.listM. Each element has up to four
 * objects, p0 to p3, each carrying a RealPos and one IsStorm flag. When _isHp0 is false, Draw sets
 * IsOver from IsOutScr.Chk300 on the last element's p0 position. When it is true, Draw gathers
 * bullets near _p into storm.StormPos once, then draws the storm and breakFA until the storm timer
 * reaches its limit. The same gathering runs against Game1.Braver.PReal into storm.BombPos when
 * the bomb's defense field begins, and each bullet's flag keeps it from being caught or rewarded
 * twice.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;


namespace  RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._2_光弹
{
    public class Blt2 : BltBase, IBlt
    {
        /// <summary>
        /// Fully qualified because the inner pattern type is also named Blt2.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._2_光弹.Blt2 blt;
        public Blt2(int _bltCount, float _itv, float _spd)
        {
            blt = new RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._2_光弹.Blt2(_bltCount, _itv, _spd);


        }


        public void Init()
        {
            BaseInit();
            blt.Init();

        }
        public void Draw(Vector2 _p, bool _isHp0)
        {

            // A finished controller returns here, so its counters no longer change.
            if (IsOver == true) return;
            if (_isHp0 == true)
            {
                // Gathering happens only on the first _isHp0 frame. After that, storm.IsLoadPos
                // routes every frame to drawing.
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

                // For example, with TElps 1, a counter at 0 and a limit of 3 reaches 3 on the
                // third call, which hides the bullets and sets IsOver.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;



            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            // Runs in both phases. The shared flags mean a bullet already caught by the big storm
            // is not added to storm.BombPos.
            if (MovTimeHlp.IsBeginDefenseField(
                   Game1.Braver.Bomb.IsBegin,
                   Cfg.eBombType))
                Draw_Hp0_StormColl(
                   Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // Tested after the increment, so the bullets stop on the frame the limit is reached.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_p, _isHp0);

            // Reaching either limit ends the controller.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }


        void Draw_Hp0_StormColl(Vector2 _enyPos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
             if (blt.listM== null) return;
            for (int y = 0; y < blt.listM.Length; y++)
            {
                // A null p object is skipped, so an element may hold fewer than four bullets.
                // RealPos is passed by value, while the flag is passed by ref and set inside the
                // element.
                if (blt.listM[y].p0 != null) Draw_Hp0_StormColl_Sub1(_enyPos,
                        blt.listM[y].p0.RealPos, _dist,
                        ref _listP,
                        ref blt.listM[y].IsStorm0);
                if (blt.listM[y].p1 != null) Draw_Hp0_StormColl_Sub1(_enyPos,
                        blt.listM[y].p1.RealPos, _dist,
                        ref _listP,
                        ref blt.listM[y].IsStorm1);
                if ( blt.listM[y].p2 != null) Draw_Hp0_StormColl_Sub1(_enyPos,
                        blt.listM[y].p2.RealPos, _dist,
                        ref _listP,
                        ref blt.listM[y].IsStorm2);
                if (blt.listM[y].p3 != null) Draw_Hp0_StormColl_Sub1(_enyPos,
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
            // Positions with X equal to 9999 are ignored.
            if (_pos.X != 9999)
            {
                distX = MathHelper.Distance(_pos.X, _enyPos.X);
                distY = MathHelper.Distance(_pos.Y, _enyPos.Y);
                // Because the flag is tested before the distance, each bullet adds one gem at most
                // once.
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
            // Only the last element's p0 is watched. While its X is 9999, IsOver is left as it is.
            V2Temp = blt.listM[blt.listM.Length - 1].p0.RealPos;
            if (V2Temp.X == 9999) return;
            IsLastSend = V2Temp.X != 9999;
            // IsOver takes the result of IsOutScr.Chk300 for that position.
            IsOver = IsOutScr.Chk300(V2Temp);
        }
    }
}
