/*
 * Drives the boss pattern held in an inner object of the same name, which has two bullet grids
 * plus a one-dimensional set. Before the enemy's hp is zero, Draw ends the pattern from a check on
 * the last bullet slot. Afterwards it gathers nearby bullets into a storm, draws storm and
 * fragments, and runs two elapsed-time counters to their limits. A bomb's defense field gathers
 * bullets near the player into a separate list, and each gathered bullet earns one gem.
 */
using RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Ctrl
{
    public class _07_360两束 : BltBase, IBlt
    {
        /// <summary>
        /// Fully qualified because inside this class the bare name _07_360两束 means the class
        /// itself.
        /// </summary>
        private RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt._07_360两束 blt = new RalriNix._06_Eny._4Boss.G1.B2.Fight.Blt._07_360两束();
        public _07_360两束()
        {
        }

        public void Init()
        {
            BaseInit();
            blt.Init();
        }

        public void Draw(Vector2 _p , bool _isHp0)
        {
            if( IsOver ) return;

            #region 背景
            if (_isHp0)
            {
                // On the first hp-zero frame, every live bullet within Storm_Big2 of the enemy
                // position is added to storm.StormPos, and the fragments get that same list; the
                // storm starts drawing on the following frame.
                if (!storm.IsLoadPos)
                {
                    Draw_Hp0_StormColl(_p , Game1.Storm_Big2 , storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    if( isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt )
                    {
                        storm.Draw();
                        breakFA.Draw();
                    }                    
                }

                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
                    isHp0_BltDeadCount += MovTimeHlp.TElps;

                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt)
                    isHp0_StormDeadCount += MovTimeHlp.TElps;
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }
            #endregion

            #region 防御
            // Runs on every frame whatever _isHp0 is, testing bullets against Storm_Small around
            // the player's position and adding hits to storm.BombPos.
            if (MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType))
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            #endregion

            #region 火焰绘制
            if( isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt )
                blt.Draw(_p, _isHp0);
            #endregion

            #region 子弹继续绘制 + 结束判断
            // The counters only advance on hp-zero frames, so before that the pattern ends only
            // through Draw_NoHp0_IsLastOutScreen.
            if( isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt)
                IsOver = true;

            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt)
                IsOver = true;
            #endregion
        }
        /// <summary>
        /// Adds every live bullet within _dist of _p to _listP, flags it as caught, and awards one
        /// gem per bullet. The method runs again on every bomb frame, but a bullet already flagged
        /// is skipped, so it is counted only once.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _p, float _dist, System.Collections.Generic.List<Vector2> _listP)
        {
            if (blt == null) return;
            if (blt.pReal1 == null) return;
            if (blt.pReal2 == null) return;

            #region 被轰炸圈到
            for (int i = 0; i < blt.pReal1.GetLength(0); i++)
            {
                for (int j = 0; j < blt.pReal1.GetLength(1); j++)
                {
                    // Slots whose X is 9999 are skipped; distX and distY are inherited fields
                    // overwritten for each bullet. For example, three in-range bullets in pReal1
                    // and one in pA on a single call add four positions and four gems.
                    if (blt.pReal1[i, j].X == 9999) continue;

                    distX = MathHelper.Distance(blt.pReal1[i, j].X, _p.X);
                    distY = MathHelper.Distance(blt.pReal1[i, j].Y, _p.Y);

                    if (!blt.IsStorm1[i, j] && IsOutScr.IsInStorm(distX, distY, _dist)) 
                    {
                        _listP.Add(blt.pReal1[i, j]);
                        blt.IsStorm1[i, j] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }

            for (int i = 0; i < blt.pReal2.GetLength(0); i++)
            {
                for (int j = 0; j < blt.pReal2.GetLength(1); j++)
                {
                    if (blt.pReal2[i, j].X == 9999) continue;

                    distX = MathHelper.Distance(blt.pReal2[i, j].X, _p.X);
                    distY = MathHelper.Distance(blt.pReal2[i, j].Y, _p.Y);

                    if (!blt.IsStorm2[i, j] && IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(blt.pReal2[i, j]);
                        blt.IsStorm2[i, j] = true;
                        Game1.score.AddGem(1);
                    }
                }
            }

            // pA is one-dimensional and pairs index by index with its own flag array IsStorm3.
            for( int i=0; i<blt.pA.Length; i++)
            {
                if (blt.pA[i].X == 9999) continue;

                distX = MathHelper.Distance(blt.pA[i].X, _p.X);
                distY = MathHelper.Distance(blt.pA[i].Y, _p.Y);

                if (!blt.IsStorm3[i] && IsOutScr.IsInStorm(distX, distY, _dist))
                {
                    _listP.Add(blt.pA[i]);
                    blt.IsStorm3[i] = true;
                    Game1.score.AddGem(1);
                }
            }
            #endregion


        }

        /// <summary>
        /// Looks at the last slot of pReal1 (last row, last column). While that slot still holds
        /// 9999, IsOver is left alone; otherwise IsOver takes Chk300's answer. The result is
        /// assigned rather than combined, but Draw returns at its top once IsOver is true, so a
        /// true answer ends the pattern.
        /// </summary>
        private void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null) return;
            if (blt.pReal1 == null) return;

            V2Temp = blt.pReal1[blt.pReal1.GetLength(0) - 1, blt.pReal1.GetLength(1) - 1];
            if (V2Temp.X == 9999) return;

            IsOver = ChkLastOutScreen.Chk300(V2Temp);
        }
    }
}
