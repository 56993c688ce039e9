/*
 * Controls a boss bullet pattern whose blt, built with an X and a Y speed, keeps a single bullet
 * model in m[0] with a position p and an IsStorm flag. Init runs BaseInit and then blt.Init. While
 * the enemy lives, Draw hands that bullet's position to IsLastChk. Once _isHp0 is true, the bullet
 * is added to storm.StormPos if it lies near the enemy, storm.Draw and breakFA.Draw run while the
 * counters rise, and IsOver is set when either counter reaches its limit. During a bomb defense
 * field the same test runs around the player for storm.BombPos.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P2_Blt3
{
    public class Blt1_RToL : BltBase, IBlt
    {
        //--------------------------------

        public Blt.P2_Blt3.Blt1_RToL blt;

        //--------------------------------

        public Blt1_RToL(float _spdX, float _spdY)
        {
            // The speeds go straight to the pattern object, which is built here rather than where
            // the field is declared.
            blt = new Blt.P2_Blt3.Blt1_RToL(_spdX, _spdY);
        }

        public void Init()
        {
            BaseInit();

            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver)
            {
                return;
            }

            if (_isHp0)
            {
                if (!storm.IsLoadPos) //第一时间，要获得Storm.StormPos
                {
                    // Runs on the first _isHp0 frame only: setting IsLoadPos moves later frames to
                    // the drawing branch, so the storm is drawn from the next frame on.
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

                //----------

                //绘制开的时候的硬直
                if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) //生存的时候
                {
                    // Say the limit is 1.0 and each step is 0.3: the count goes 0.3, 0.6, 0.9, 1.2
                    // and stops, and blt is drawn on three of those frames.
                    isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
                }
                if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) //生存的时候
                {
                    isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
                }
            }
            else
            {
                Draw_NoHp0_IsLastOutScreen();
            }


            //全局幻影炸弹对战斧的影响
            //全局幻影炸弹对战斧的影响
            if (AldeRen.MovTimeHlp.IsBeginDefenseField( //全局防御领域开始
                Game1.Braver.Bomb.IsBegin,
                Cfg.eBombType
                )
            )
            {
                // This search shares m[0].IsStorm with the StormPos search, so a bullet taken here
                // is passed over there, and the reverse.
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            }

            //----------

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            // Within this method the counters grow only in the _isHp0 branch, so IsOver is set
            // here only after that phase begins.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        /// <summary>
        /// Adds the bullet's position to _listP and marks it IsStorm when it lies within _dist of
        /// _pos. A bullet already marked is skipped, so the list gets it only once.
        /// </summary>
        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null)
            {
                return;
            }

            // Each guard returns with nothing added, so a missing or removed bullet leaves _listP
            // as it was.
            if (blt.m == null)
            {
                return;
            }
            //--------
            //单幅子弹没有，不用刷新列表
            if (blt.m[0] == null)
            {
                return;
            }
            //等于的时候，是删除了该炮弹
            if (blt.m[0].p.X == 9999f)
            {
                return;
            }
            //--------
            distX = MathHelper.Distance(blt.m[0].p.X, _pos.X);
            distY = MathHelper.Distance(blt.m[0].p.Y, _pos.Y);
            if (!blt.m[0].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
            {
                _listP.Add(
                     new Vector2(blt.m[0].p.X, blt.m[0].p.Y)
                );

                blt.m[0].IsStorm = true;
            }
        }

        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null)
            {
                return;
            }

            // The same guards as the search, so IsLastChk sees only a live bullet.
            if (blt.m == null)
            {
                return;
            }
            //--------
            //单幅子弹没有，不用刷新列表
            if (blt.m[0] == null)
            {
                return;
            }
            //等于的时候，是删除了该炮弹
            if (blt.m[0].p.X == 9999f)
            {
                return;
            }
            //--------
            //判断目前是不是子弹最后一批子弹
            IsLastChk(blt.m[0].p);
        }
    }
}
