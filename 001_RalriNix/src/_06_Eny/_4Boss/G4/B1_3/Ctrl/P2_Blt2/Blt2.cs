/*
 * Controls a boss bullet pattern whose blt keeps an array of groups, each with six lists, list0 to
 * list5, of bullet models carrying a position P and an IsStorm flag. Init runs BaseInit and then
 * blt.Init. In the live phase Draw passes the last bullet of the last group's list5 to IsLastChk.
 * When _isHp0 turns true, bullets near the enemy are copied once into storm.StormPos. After that,
 * storm.Draw and breakFA.Draw run while the counters rise, and IsOver is set when a counter
 * reaches its limit. An active bomb defense field can also copy bullets near the player into
 * storm.BombPos.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P2_Blt2
{
    public class Blt2 : BltBase, IBlt
    {
        //--------------------------------

        public Blt.P2_Blt2.Blt2 blt = new Blt.P2_Blt2.Blt2();

        /// <summary>
        /// Group and bullet indexes of the bullet checked in Draw_NoHp0_IsLastOutScreen.
        /// </summary>
        int tmpX;
        int tmpY;

        //--------------------------------

        public Blt2()
        {
        }

        public void Init()
        {
            BaseInit();

            blt.Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) //超出屏幕
            {
                return;
            }

            if (_isHp0)
            {
                if (!storm.IsLoadPos) //第一时间，要获得Storm.StormPos
                {
                    // First _isHp0 frame only; IsLoadPos sends later frames to the drawing branch,
                    // so the storm is first drawn one frame later.
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    storm.IsLoadPos = true;
                }
                else
                {
                    if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) //生存的时候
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
                    // and stops, and blt is drawn on the first three of those frames.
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
                // This search uses Storm_Small around Game1.Braver.PReal rather than Storm_Big
                // around the enemy. The IsStorm flags it sets also make the StormPos search pass
                // over those bullets.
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

            for (int i = 0; i < blt.list.Length; i++) //列0-4
            {
                // The six lists of each group are searched in order, list0 through list5, against
                // the same position and range.
                Draw_Hp0_StormColl_Sub(ref blt.list[i].list0, _pos, _dist, _listP); //子弹组  第1排
                Draw_Hp0_StormColl_Sub(ref blt.list[i].list1, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[i].list2, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[i].list3, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[i].list4, _pos, _dist, _listP);
                Draw_Hp0_StormColl_Sub(ref blt.list[i].list5, _pos, _dist, _listP);
            }
        }
        void Draw_Hp0_StormColl_Sub(ref List<Blt.P2_Blt2.Blt2备份Blt2备份_Model> _list, Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            // A null list is skipped, and bullets whose P.X is 9999 are removed ones and are
            // passed over.
            if (_list != null)
            {
                for (int i = 0; i < _list.Count; i++)
                {
                    if (_list[i].P.X != 9999f)
                    {
                        distX = MathHelper.Distance(_list[i].P.X, _pos.X);
                        distY = MathHelper.Distance(_list[i].P.Y, _pos.Y);
                        // IsStorm stops a bullet from being added twice when the search repeats
                        // during a bomb field.
                        if (!_list[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                        {
                            _listP.Add(
                                 new Vector2(_list[i].P.X, _list[i].P.Y)
                            );

                            _list[i].IsStorm = true;
                        }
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

            if (blt.list[blt.list.Length - 1] == null)
            {
                return;
            }

            tmpX = blt.list.Length - 1;
            // With five groups and three bullets in the last list5, tmpX is 4 and tmpY is 2.
            tmpY = blt.list[tmpX].list5.Count - 1;
            //判断目前是不是子弹最后一团子弹
            V2Temp = blt.list[tmpX].list5[tmpY].P;
            IsLastChk(V2Temp);
        }
    }
}
