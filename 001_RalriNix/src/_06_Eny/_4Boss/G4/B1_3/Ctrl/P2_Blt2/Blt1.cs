/*
 * Runs the frame cycle of a boss bullet pattern held in blt: Init calls BaseInit and then
 * blt.Init, and Draw splits into a live phase and an _isHp0 phase. In the _isHp0 phase the storm
 * search is called once. From the next frame, storm.Draw and breakFA.Draw run while the storm
 * counter is below its limit, and blt is drawn while the bullet counter is below its own. IsOver
 * is set when either counter reaches its limit, and every later Draw returns at once.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P2_Blt2
{
    public class Blt1 : BltBase, IBlt
    {
        //--------------------------------

        public Blt.P2_Blt2.Blt1 blt = new Blt.P2_Blt2.Blt1();

        //--------------------------------

        public Blt1()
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
                    Draw_Hp0_StormColl(_enyPos, Game1.Storm_Big, storm.StormPos);
                    breakFA.ListPos = storm.StormPos;
                    // Set after the first search so that later _isHp0 frames go to the drawing
                    // branch instead.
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
                    // This counter grows only while below its limit, so it stops at the first
                    // value at or past it, e.g. 0.9 plus a 0.3 step gives 1.2 and no more.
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
                // Called whenever the bomb defense field begins, in the live phase as well as the
                // _isHp0 phase, with Storm_Small around the player's position.
                Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
            }

            //----------

            if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

            // Within this method both counters grow only in the _isHp0 branch, so these lines can
            // end the pattern only after that phase starts.
            if (isHp0_BltDeadCount >= IsHp0_BltDeadCount_Lmt) IsOver = true;
            if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
        }

        void Draw_Hp0_StormColl(Vector2 _pos, float _dist, List<Vector2> _listP)
        {
            if (blt == null)
            {
                return;
            }
        }

        void Draw_NoHp0_IsLastOutScreen()
        {
            if (blt == null)
            {
                return;
            }
        }
    }
}
