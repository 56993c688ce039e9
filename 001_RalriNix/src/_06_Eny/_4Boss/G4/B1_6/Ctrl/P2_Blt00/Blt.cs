/*
 * Drives one boss bullet pattern each frame by wrapping the pattern object in blt and adding the
 * end-of-life logic around it; Init calls BaseInit before blt.Init. In Draw, once the enemy's HP
 * is zero, the first frame gathers bullet positions within Game1.Storm_Big of the enemy into
 * storm.StormPos, and later frames draw storm and breakFA. Two timers then advance until either
 * reaches its limit and IsOver stops all further work. While HP is above zero, only the final slot
 * of the V2Pos grid is passed to IsLastChk.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt00;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl.P2_Blt00
{
    public class Blt : BltBase, IBlt
    {
        /// <summary>
        /// Pattern whose V2Pos grid and matching IsStorm flags are read and marked by the
        /// collection sweep below.
        /// </summary>
        public global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt00.Blt blt = new global::RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P2_Blt00.Blt();
        public Blt()
        { }

        public void Init()
        {
            BaseInit();

            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            if (_isHp0)
            {
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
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
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                {
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }

            if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

            // Uses the counter already advanced in this call: with a limit of 1 and a step of 0.4,
            // frames one and two draw, and frame three reaches 1.2, skips drawing and sets IsOver.
            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.V2Pos == null) return;

            for (int e = 0; e < blt.V2Pos.GetLength(0); e++)
            {
                for (int i = 0; i < blt.V2Pos.GetLength(1); i++)
                    if (blt.V2Pos != null)
                        if (blt.V2Pos[e, i].X != 9999f)
                        {
                            distX = MathHelper.Distance(blt.V2Pos[e, i].X, _pos.X);
                            distY = MathHelper.Distance(blt.V2Pos[e, i].Y, _pos.Y);
                            // The IsStorm flag lets each bullet enter a position list at most
                            // once, so a bullet already taken by a bomb sweep is not added again
                            // to StormPos, and the reverse.
                            if (!blt.IsStorm[e, i] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(blt.V2Pos[e, i]);
                                blt.IsStorm[e, i] = true;
                            }
                        }
            }
        }

        private void Draw_NoHp0_IsLastOutScreen()
        {
            V2Temp = blt.V2Pos[blt.V2Pos.GetLength(0) - 1, blt.V2Pos.GetLength(1) - 1];
            IsLastChk(V2Temp);
        }
    }
}
