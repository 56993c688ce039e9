/*
 * Controls one boss bullet pattern each frame, with blt holding bullet positions in a
 * two-dimensional array and a matching IsStorm flag array, and Init must run before Draw. While
 * the enemy lives, Draw only passes the last array slot to IsLastChk. Once _isHp0 is true, the
 * bullets near the enemy are gathered into storm.StormPos once. After that, storm.Draw and
 * breakFA.Draw run while two elapsed-time counters rise to their limits, and then IsOver stops all
 * drawing. An active bomb defense field can also gather bullets near the player into storm.BombPos
 * in either phase.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Ctrl.P2_Blt1
{
    public class Blt : BltBase, IBlt
    {
        //--------

        public B1_3.Blt.P2_Blt1.Blt blt = new B1_3.Blt.P2_Blt1.Blt();

        //--------

        public Blt()
        {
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
                    // Only on the first _isHp0 frame: IsLoadPos then turns true, so the search
                    // runs once and the storm is first drawn on the next frame.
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
                    // and then stops, and blt is drawn on the first three of those frames.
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
                // This search shares the IsStorm flags with the StormPos search, so a bullet
                // flagged here is skipped there, and the reverse.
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


            if (blt.V2Pos == null)
            {
                return;
            }

            for (int i = 0; i < blt.V2Pos.GetLength(0); i++) //4列
            {
                for (int j = 0; j < blt.V2Pos.GetLength(1); j++) //2个
                {
                    if (blt.V2Pos != null) //避免初始化
                    {
                        // An X of 9999 marks a removed bullet, which is skipped.
                        if (blt.V2Pos[i, j].X != 9999f)
                        {
                            distX = MathHelper.Distance(blt.V2Pos[i, j].X, _pos.X);
                            distY = MathHelper.Distance(blt.V2Pos[i, j].Y, _pos.Y);
                            // The per-axis distances go to IsInStorm with _dist as the range, and
                            // IsStorm keeps a bullet from being added twice when the search
                            // repeats.
                            if (!blt.IsStorm[i, j] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
                            {
                                _listP.Add(
                                    blt.V2Pos[i, j]
                                );

                                blt.IsStorm[i, j] = true;
                            }
                        }
                    }
                }
            }
        }


        void Draw_NoHp0_IsLastOutScreen()
        {
            // The slot at the last index of both dimensions is the one checked, e.g. [3, 1] in a 4
            // by 2 array.
            V2Temp = blt.V2Pos[blt.V2Pos.GetLength(0) - 1, blt.V2Pos.GetLength(1) - 1];
            //判断目前是不是子弹最后一蓬子弹
            IsLastChk(V2Temp);
        }

    }
}
