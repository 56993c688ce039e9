/*
 * Controls a boss bullet pattern whose blt, built with an X and a Y speed, keeps an array of
 * groups, each with an array m of bullet models holding a position p and an IsStorm flag. Init
 * runs BaseInit and then blt.Init. While the enemy lives, Draw hands the last bullet of the last
 * group to IsLastChk. Once _isHp0 is true, the bullets near the enemy are added once to
 * storm.StormPos. After that, storm.Draw and breakFA.Draw run while two counters rise, and IsOver
 * is set when either counter reaches its limit. A bomb defense field runs the same search around
 * the player for storm.BombPos.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P2_Blt3
{
    public class Blt1_RToLs : BltBase, IBlt
    {
        //--------------------

        public Blt.P2_Blt3.Blt1_RToLs blt;

        /// <summary>
        /// Group and bullet indexes of the last bullet, set in Draw_NoHp0_IsLastOutScreen.
        /// </summary>
        int tmpX;
        int tmpY;

        //--------------------

        public Blt1_RToLs(float _spdX, float _spdY)
        {
            blt = new Blt.P2_Blt3.Blt1_RToLs(_spdX, _spdY);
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
                    // First _isHp0 frame only; the storm is drawn from the next frame on.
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
                    // and stops there, so blt is drawn on three frames of this phase.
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
                // Bullets flagged by this search keep IsStorm set, so the StormPos search passes
                // over them later, and the reverse.
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            }

            //----------

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null)
            {
                return;
            }

            if (blt.list == null)
            {
                return;
            }
            //--------
            for (int j = 0; j < blt.list.Length; j++)
            {
                // Visits each bullet of each group, and a bullet already flagged is not added a
                // second time.
                for (int i = 0; i < blt.list[j].m.Length; i++)
                {
                    //等于的时候，是删除了该炮弹
                    if (blt.list[j].m[i].p.X == 9999f)
                    {
                        continue;
                    }
                    //--------
                    distX = MathHelper.Distance(blt.list[j].m[i].p.X, _pos.X);
                    distY = MathHelper.Distance(blt.list[j].m[i].p.Y, _pos.Y);
                    if (!blt.list[j].m[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                    {
                        _listP.Add(
                             new Vector2(blt.list[j].m[i].p.X, blt.list[j].m[i].p.Y)
                        );

                        blt.list[j].m[i].IsStorm = true;
                    }
                }
            }
        }
        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null)
            {
                return;
            }

            if (blt.list == null)
            {
                return;
            }
            //--------
            tmpX = blt.list.Length - 1;
            // With three groups of five bullets, tmpX is 2 and tmpY is 4, so list[2].m[4] is the
            // bullet checked.
            tmpY = blt.list[tmpX].m.Length - 1;
            //单幅子弹没有，不用刷新列表
            if (blt.list[tmpX].m[tmpY] == null)
            {
                return;
            }
            //等于的时候，是删除了该炮弹
            if (blt.list[tmpX].m[tmpY].p.X == 9999f)
            {
                return;
            }
            //--------
            //判断目前是不是子弹最后一批子弹
            IsLastChk(blt.list[tmpX].m[tmpY].p);
        }
    }
}
