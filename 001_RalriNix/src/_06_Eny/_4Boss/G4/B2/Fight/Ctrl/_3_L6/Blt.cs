/*
 * Controls an inner Blt pattern built from _pEd, _spd1, _spd2 and _subBltNum. Its bullets sit in
 * four position lists, listBltU, listBltD, listBltL and listBltR, with matching IsStorm flag
 * arrays. When _isHp0 is false, Draw copies IsOver straight from the inner pattern. When it is
 * true, Draw gathers bullets near _p into storm.StormPos once, then draws the storm and breakFA
 * until the storm timer reaches its limit. Bullets near Game1.Braver.PReal go into storm.BombPos
 * when the bomb's defense field begins. Each first catch adds one gem to Game1.score, and the
 * flags stop a bullet from being caught twice across both passes.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;


namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Ctrl._3_L6
{
    public class Blt:BltBase, IBlt
    {
        /// <summary>
        /// Fully qualified because this class is also named Blt, so the short name would mean this
        /// controller.
        /// </summary>
        public RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._3_L6.Blt blt;
        public Blt(Vector2 _pEd, float _spd1, float _spd2, int _subBltNum) 
        {
            blt = new RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._3_L6.Blt(_pEd, _spd1, _spd2, _subBltNum);

        }


        public void Init()
        {
            BaseInit();
            blt.Init();

        }
        public void Draw(Vector2 _p, bool _isHp0)
        {

            // A finished controller returns here, and its counters stop changing.
            if (IsOver == true) return;
            if (_isHp0 == true)
            {
                // Only the first _isHp0 frame collects positions. storm.IsLoadPos sends later
                // frames to drawing.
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

                // For example, starting at 0 with TElps 1 and a limit of 2, a counter reads 1,
                // then 2, and the second call ends the controller.
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) isHp0_BltDeadCount += MovTimeHlp.TElps;
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) isHp0_StormDeadCount += MovTimeHlp.TElps;



            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            // Runs in both phases. Bullets flagged by the big storm are not collected again into
            // storm.BombPos.
            if (MovTimeHlp.IsBeginDefenseField(
                    Game1.Braver.Bomb.IsBegin,
                    Cfg.eBombType)) 
                Draw_Hp0_StormColl(
                    Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            // Tested after the increment, so the bullets are hidden on the frame the limit is
            // reached.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) 
                blt.Draw(_p, _isHp0);
            
            // Either limit ends the controller.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;

        }


        void Draw_Hp0_StormColl(Vector2 _p, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.listBltU == null) return;
            // listBltU.Count drives all four lists, so listBltD, listBltL, listBltR and every
            // IsStorm array must hold at least as many entries.
            for (int y = 0; y < blt.listBltU.Count; y++)
            {
               
                // When the U entry's X is 9999, index y is skipped for all four directions.
                if (blt.listBltU[y].X != 9999)
                {
                    // Each direction's bullet is tested by its own distance from _p.
                    distX = MathHelper.Distance(blt.listBltU[y].X, _p.X);
                    distY = MathHelper.Distance(blt.listBltU[y].Y, _p.Y);
                    // The flag is tested before the distance, so a caught bullet is never counted
                    // again.
                    if (!blt.IsStormU[y] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.listBltU[y]);
                        blt.IsStormU[y] = true;
                        Game1.score.AddGem(1);
                    }
                    distX = MathHelper.Distance(blt.listBltD[y].X, _p.X);
                    distY = MathHelper.Distance(blt.listBltD[y].Y, _p.Y);
                    if (!blt.IsStormD[y] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.listBltD[y]);
                        blt.IsStormD[y] = true;
                        Game1.score.AddGem(1);
                    }
                    distX = MathHelper.Distance(blt.listBltL[y].X, _p.X);
                    distY = MathHelper.Distance(blt.listBltL[y].Y, _p.Y);
                    if (!blt.IsStormL[y] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.listBltL[y]);
                        blt.IsStormL[y] = true;
                        Game1.score.AddGem(1);
                    }
                    distX = MathHelper.Distance(blt.listBltR[y].X, _p.X);
                    distY = MathHelper.Distance(blt.listBltR[y].Y, _p.Y);
                    if (!blt.IsStormR[y] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.listBltR[y]);
                        blt.IsStormR[y] = true;
                        Game1.score.AddGem(1);
                    }
                }



            }

        }

        void Draw_NoHp0_IsLastOutScreen()
        {

            // Here the end of the pattern is decided by the inner object's own IsOver, not by a
            // screen check on a position.
            IsOver = blt.IsOver;


        }
    }
}
