/*
 * Holds three boss bullet patterns. Each Draw advances a launch timer, launches bullets or groups
 * once the timer passes their slot, then moves, draws and tests against the player everything
 * already launched. Every pattern marks an unlaunched bullet with 9999 in X, so Init must run
 * before Draw. Blt1.Blt2 sends seven groups of 32 along per-group rows of
 * AldeRen.Cir.Elps10_12_0032. Blt4.Blt1 bursts 48 groups of 32 that stall and then speed up.
 * Blt4.Blt2 fires three turning streams whose counters start a third of the 3600-index range
 * apart.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using ContentSys;
using ContentCtrl = ContentSys.ContentCtrl;

namespace RalriNix
{
    namespace _06_Eny._4Boss.G4.B1.Blt.Blt1
    {
        public class Blt2
        {
            bool IsOver;
            float fTimes;

            /// <summary>
            /// Scales the timer's growth; itv is the timer gap between one group's launch and the
            /// next.
            /// </summary>
            const float spd = 146.4f;
            float itv = 83.6f;

            float fRo;

            /// <summary>
            /// Per-group launch offset from the emitter, drawn in Init as a random value from -10
            /// to 10 times Res.W.
            /// </summary>
            float[] fAmendX;
            float[] fAmendY;
            /// <summary>
            /// Bullet j of group i takes entry j of row ranRo[i] in AldeRen.Cir.Elps10_12_0032 as
            /// its per-frame direction.
            /// </summary>
            static int BGNum = 7;
            static int BNum = 32;
            /// <summary>
            /// Per-group speed factor, table row and TexTable1_Rhombus_Rec index, all redrawn by
            /// each Init.
            /// </summary>
            float[] spdPrm;
            int[] ranRo;
            int[] ranColor;

            float[] fSttRadius_New;
            public Vector2[,] Pos2;
            public bool[,] IsStorm;
            
            /// <summary>
            /// Allocates the per-group arrays once. Init refills them and reallocates only IsStorm.
            /// </summary>
            public Blt2()
            {
                fSttRadius_New = new float[BGNum];

                Pos2 = new Vector2[BGNum, BNum];
                IsStorm = new bool[BGNum, BNum];

                fAmendX = new float[BGNum];
                fAmendY = new float[BGNum];
                spdPrm = new float[BGNum];
                ranRo = new int[BGNum];
                ranColor = new int[BGNum];
            }
            /// <summary>
            /// fTimes starts at 20 rather than 0, so group 0 launches on the first Draw and group 1
            /// waits until the timer reaches 83.6.
            /// </summary>
            public void Init()
            {
                IsStorm = new bool[BGNum, BNum];
                IsOver = false;
                fTimes = 20f;
                fRo = 0f;

                for (int i = 0; i < BGNum; i++)
                {
                    fSttRadius_New[i] = 0f;
                    fAmendX[i] = AldeRen.RanHlp.Flt(-10f, 10f) * AldeRen.Res.W;
                    fAmendY[i] = AldeRen.RanHlp.Flt(-10f, 10f) * AldeRen.Res.W;
                    // For example, with Res.W 1 the speed factor lands between 120 and 140.
                    spdPrm[i] = AldeRen.RanHlp.Flt(0.6f, 0.7f) * AldeRen.Res.W * 200f;
                    ranRo[i] = AldeRen.RanHlp.Int(0, 71);
                    ranColor[i] = AldeRen.RanHlp.Int(0, 7);

                    for (int j = 0; j < BNum; j++) Pos2[i, j].X = 9999f;
                }
            }

            /// <summary>
            /// Group i launches once fTimes passes 83.6 * i, and every group is tested each frame.
            /// With ItvPlus 0.016 and Res.W 1, the timer gains about 2.34 per frame, so group 1
            /// follows group 0 after about 27 frames.
            /// </summary>
            public void Draw(Vector2 _p, bool _isHp0)
            {
                if (IsOver) return;

                if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W * spd;

                for (int i = 0; i < BGNum; i++) if (fTimes > itv * i)
                    {
                        for (int j = 0; j < BNum; j++) if (!IsStorm[i, j])
                            {
                                // Init
                                if (Pos2[i, j].X == 9999f)
                                {
                                    // The launch frame only places the bullet at the emitter plus
                                    // its group offset; movement, drawing and collision start on
                                    // the next Draw.
                                    Pos2[i, j].X = _p.X + fAmendX[i];
                                    Pos2[i, j].Y = _p.Y + fAmendY[i];
                                }
                                else
                                {
                                    // Step = table vector * spdPrm[i] * ItvPlus. All 32 bullets of
                                    // a group share speed and row and differ only by table entry
                                    // j.
                                    Pos2[i, j].X += AldeRen.Cir.Elps10_12_0032[ranRo[i]][j].X * spdPrm[i] * Cfg.ItvPlus;
                                    Pos2[i, j].Y += AldeRen.Cir.Elps10_12_0032[ranRo[i]][j].Y * spdPrm[i] * Cfg.ItvPlus;

                                    DrawBullets(Pos2[i, j], ContentCtrl.Ctt2DPrmDefine.TexTable1_Rhombus_Rec[ranColor[i]]);
                                }
                            }
                    }
            }

            /// <summary>
            /// Draws DrawBig红 at _p into Game1.sbBltA, then runs the player collision test at the
            /// same point.
            /// </summary>
            void DrawBullets(Vector2 _p, Rectangle _rec)
            {
                Game1.Ctt.cShot.DrawBig红(_p, Game1.sbBltA);
                Game1.coll._04x04_ForBraver(_p);
            }
        }
    }

    namespace _06_Eny._4Boss.G4.B1.Blt.Blt4
    {
        public class Blt1
        {
            /// <summary>
            /// 48 groups of 32 bullets. Group i starts once fTimes passes 0.11 * i, so the last
            /// group waits until 5.17.
            /// </summary>
            const int BgNum = 48;
            const int BNum = 32;

            const float itv = 0.11f;
            public float fTimes;

            /// <summary>
            /// Phase speeds for a group: 380 while bursting out, 10 while stalled, then 480 and
            /// finally 580.
            /// </summary>
            const int spd1 = 380;
            const int spd2 = 480;
            const int spd3 = 580;
            const int spdMin = 10;

            /// <summary>
            /// BgTimesLmt1 is how much BgTimes a group spends bursting at spd1. BgTimesLmt2 is how
            /// much further fBGTimesDelay runs at spd2 after the stall.
            /// </summary>
            const float BgTimesLmt1 = 0.35f;
            const float BgTimesLmt2 = 0.10f;

            public Vector2[,] V2Pos = new Vector2[BgNum, BNum];
            public bool[,] IsStorm = new bool[BgNum, BNum];

            /// <summary>
            /// Per-group random launch offset, burst clock, stall clock and stall length.
            /// </summary>
            Vector2[] RanPosAmend = new Vector2[BgNum];
            float[] BgTimes = new float[BgNum];
            float[] fBGTimesDelay = new float[BgNum];
            float[] fBGTimesDelayLmt = new float[BgNum];

            /// <summary>
            /// Per-bullet sprite angle, increased each frame by the bomb-dependent rate from
            /// MovTimeHlp times a per-bullet factor between 35 and 45.
            /// </summary>
            float[,] bltRo = new float[BgNum, BNum];
            float[,] bltRoPrm;
            const float bltRoPrm_Min = 35f;
            const float bltRoPrm_Max = 45f;

            /// <summary>
            /// bltRoPrm is randomized only here, so Init keeps each bullet's spin factor across
            /// runs.
            /// </summary>
            public Blt1()
            {
                #region FctInit_bltRoPrm
                bltRoPrm = new float[BgNum, BNum];
                for (int i = 0; i < BgNum; i++)
                {
                    for (int j = 0; j < BNum; j++) bltRoPrm[i, j] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                }
                #endregion
            }
            /// <summary>
            /// Must run before the first Draw to set the 9999 sentinel. The stall limit grows by
            /// 0.02 per group; for example, group 0 stalls until 0.25 and group 10 until 0.45.
            /// </summary>
            public void Init()
            {
                IsStorm = new bool[BgNum, BNum];

                fTimes = 0f;
                for (int i = 0; i < BgNum; i++)
                {
                    BgTimes[i] = 0f;
                    fBGTimesDelay[i] = 0f;
                    fBGTimesDelayLmt[i] = 0.25f + 0.02f * i;

                    // Drawn with RanHlp.Int(-15, 15), scaled by Res.W for X and Res.H for Y.
                    RanPosAmend[i].X = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.W;
                    RanPosAmend[i].Y = AldeRen.RanHlp.Int(-15, 15) * AldeRen.Res.H;

                    #region FctInit2
                    for (int j = 0; j < BNum; j++)
                    {
                        V2Pos[i, j].X = 9999f;
                        bltRo[i, j] = 0f;
                    }
                    #endregion
                }
            }

            /// <summary>
            /// No end flag here: groups keep moving while Draw is called, and _isHp0 only stops the
            /// timer, so no new group starts. The loop breaks at the first group not yet due; since
            /// start times rise with i, no due group is skipped.
            /// </summary>
            public void Draw(Vector2 _p, bool _isHp0)
            {
                if(!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;

                for (int i = 0; i < BgNum; i++)
                {
                    if (fTimes > i * itv)
                    {
                        Draw_Sub1(i, _p);
                    }
                    else break;
                }
            }

            /// <summary>
            /// Runs one group's phases on its own clocks. While BgTimes is under 0.35, each bullet
            /// is placed on its first call and then flies out at 380. After that, fBGTimesDelay
            /// runs at 1.5 times TElps: below the stall limit the group creeps at 10, for the next
            /// 0.10 it moves at 480, and afterwards at 580. For example, group 0 stalls for about
            /// 0.167 of TElps (0.25 / 1.5) and then runs at 480 for about 0.067 more.
            /// </summary>
            void Draw_Sub1(int i, Vector2 _enyPos)
            {
                BgTimes[i] += AldeRen.MovTimeHlp.TElps;
                if (BgTimes[i] < BgTimesLmt1)
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        // Init
                        if (V2Pos[i, j].X == 9999f)
                        {
                            // The emitter position is copied at launch, so later emitter motion
                            // does not move launched bullets. This placement does not check
                            // IsStorm.
                            V2Pos[i, j] = _enyPos + RanPosAmend[i];
                        }
                        else
                        {
                            Draw_Sub1_MovBlt(i, j, spd1);
                        }
                    }
                }
                else

                {
                    fBGTimesDelay[i] += AldeRen.MovTimeHlp.TElps * 1.5f;
                    if (fBGTimesDelay[i] < fBGTimesDelayLmt[i])
                    {
                        for (int j = 0; j < BNum; j++) Draw_Sub1_MovBlt(i, j, spdMin);
                    }
                    else if (BgTimes[i] >= BgTimesLmt1 && fBGTimesDelay[i] < fBGTimesDelayLmt[i] + BgTimesLmt2)
                    {
                        // BgTimes is already at least BgTimesLmt1 in this branch, so only the
                        // delay limit chooses between 480 and the final 580.
                        for (int j = 0; j < BNum; j++) Draw_Sub1_MovBlt(i, j, spd2);
                    }
                    else if (BgTimes[i] >= BgTimesLmt2)
                    {
                        // Reached once fBGTimesDelay passes its limit plus 0.10; BgTimes is past
                        // 0.35 here, so the BgTimesLmt2 test is met.
                        for (int j = 0; j < BNum; j++) Draw_Sub1_MovBlt(i, j, spd3);
                    }
                }
            }

            /// <summary>
            /// Moves bullet _j along entry _j of AldeRen.Cir.c0032.cir, so each bullet of a group
            /// keeps its own direction at the phase speed. Stormed bullets are neither moved, spun,
            /// drawn nor tested.
            /// </summary>
            void Draw_Sub1_MovBlt(int _i, int _j, float _spd)
            {
                if (!IsStorm[_i, _j])
                {
                    // Mov
                    V2Pos[_i, _j] += AldeRen.Cir.c0032.cir[_j] * Cfg.ItvPlus * _spd;

                    // Ro
                    bltRo[_i, _j] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[_i, _j];

                    // Draw
                    Game1.Ctt.c.drawpicModel(Game1.sbBltA, V2Pos[_i, _j], Game1.Ctt.cShot.Pic_BltElps_Orange, bltRo[_i, _j]);

                    // Coll
                    Game1.coll._04x04_ForBraver(V2Pos[_i, _j]);
                }
            }

        }
        public class Blt2
        {
            float fTimes;
            const float Itv = 0.19f;

            /// <summary>
            /// Public bullet count per stream. Init sizes the arrays by it, so a change only takes
            /// effect at the next Init. Index 299 launches once fTimes passes 56.81.
            /// </summary>
            public int BNum = 300;
            float SpdPrm = 360f;
            /// <summary>
            /// Heading counters gain TElps * 3700 each frame and reset to 0 past 3599.
            /// </summary>
            const int RoSpdPrm = 3700;

            #region FctDefine
            /// <summary>
            /// Three streams with the same layout: position, storm flag, sprite angle and frozen
            /// heading index per bullet, plus the stream's turning counter.
            /// </summary>
            internal Vector2[] Pos1;
            internal bool[] IsStorm1;
            float[] Ro1;
            int[] intRo1;
            float RoTimes1;

            internal Vector2[] Pos2;
            internal bool[] IsStorm2;
            float[] Ro2;
            int[] intRo2;
            float RoTimes2;

            internal Vector2[] Pos3;
            internal bool[] IsStorm3;
            float[] Ro3;
            int[] intRo3;
            float RoTimes3;
            #endregion

            /// <summary>
            /// Allocates every array, so it must run before Draw. The stream counters start at 0,
            /// 1200 and 2400, and all positions get the 9999 sentinel.
            /// </summary>
            public void Init()
            {
                fTimes = 0f;

                RoTimes1 = 360 * 0;
                RoTimes2 = 1200;
                RoTimes3 = 2400;

                #region FctInit
                Pos1 = new Vector2[BNum];
                IsStorm1 = new bool[BNum];
                Ro1 = new float[BNum];
                intRo1 = new int[BNum];

                Pos2 = new Vector2[BNum];
                IsStorm2 = new bool[BNum];
                Ro2 = new float[BNum];
                intRo2 = new int[BNum];

                Pos3 = new Vector2[BNum];
                IsStorm3 = new bool[BNum];
                Ro3 = new float[BNum];
                intRo3 = new int[BNum];
                #endregion

                for (int i = 0; i < BNum; i++)
                {
                    Pos1[i].X = 9999f;
                    Pos2[i].X = 9999f;
                    Pos3[i].X = 9999f;
                }
            }

            /// <summary>
            /// Launches bullet i of all three streams once fTimes passes 0.19 * i, breaking at the
            /// first index not yet due. When _isHp0 is true, the timer stops but launched bullets
            /// keep flying.
            /// </summary>
            public void Draw(Vector2 _pos, bool _isHp0)
            {
                if(!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10;

                // Counters turn before any bullet launches, so a bullet launched this frame takes
                // the updated heading.
                UpdateBlt();

                for (int i = 0; i < BNum; i++)
                {
                    if (fTimes > i * Itv)
                    {
                        #region MovBlt
                        MovBlt1(i, _pos);
                        MovBlt2(i, _pos);
                        MovBlt3(i, _pos);
                        #endregion
                    }
                    else break;
                }
            }

            #region MovBlt
            void UpdateBlt()
            {
                // RoTimes
                RoTimes1 += AldeRen.MovTimeHlp.TElps * RoSpdPrm;
                // The reset drops any overshoot past 3599 to keep (int)RoTimes a valid index, so
                // counters that reset on different frames drift apart by the dropped amount.
                if (RoTimes1 > 3599f) RoTimes1 = 0f;

                RoTimes2 += AldeRen.MovTimeHlp.TElps * RoSpdPrm;
                if (RoTimes2 > 3599f) RoTimes2 = 0f;

                RoTimes3 += AldeRen.MovTimeHlp.TElps * RoSpdPrm;
                if (RoTimes3 > 3599f) RoTimes3 = 0f;
            }

            /// <summary>
            /// On launch, the bullet copies _pos and freezes the stream's current heading in
            /// intRo1. From then on it moves by table component * 360 * ItvPlus each frame, is
            /// drawn with draw菱形紫 into sbBltA and is tested against the player.
            /// </summary>
            void MovBlt1(int i, Vector2 _pos)
            {
                if (!IsStorm1[i])
                {
                    // Init
                    if (Pos1[i].X == 9999f)
                    {
                        Pos1[i] = _pos;

                        // Ro
                        Ro1[i] = -(AldeRen.Cir.c3600.ro[(int)RoTimes1] + AldeRen.Cir.c0360.ro[90]);
                        intRo1[i] = (int)RoTimes1;
                    }

                    // Mov
                    Pos1[i].X += AldeRen.Cir.c3600.x[intRo1[i]] * SpdPrm * Cfg.ItvPlus;
                    Pos1[i].Y += AldeRen.Cir.c3600.y[intRo1[i]] * SpdPrm * Cfg.ItvPlus;

                    // Draw
                    Game1.Ctt.c.draw菱形紫(Pos1[i], Ro1[i], Game1.sbBltA);

                    // Coll
                    Game1.coll._04x04_ForBraver(Pos1[i]);
                }
            }

            /// <summary>
            /// Same steps for stream 2, whose counter started 1200 ahead.
            /// </summary>
            void MovBlt2(int i, Vector2 _pos)
            {
                if (!IsStorm2[i])
                {
                    // Init
                    if (Pos2[i].X == 9999f)
                    {
                        Pos2[i] = _pos;

                        // Ro
                        Ro2[i] = -(AldeRen.Cir.c3600.ro[(int)RoTimes2] + AldeRen.Cir.c0360.ro[90]);
                        intRo2[i] = (int)RoTimes2;
                    }

                    // Mov
                    Pos2[i].X += AldeRen.Cir.c3600.x[intRo2[i]] * SpdPrm * Cfg.ItvPlus;
                    Pos2[i].Y += AldeRen.Cir.c3600.y[intRo2[i]] * SpdPrm * Cfg.ItvPlus;

                    // Draw
                    Game1.Ctt.c.draw菱形紫(Pos2[i], Ro2[i], Game1.sbBltA);

                    // Coll
                    Game1.coll._04x04_ForBraver(Pos2[i]);
                }
            }

            /// <summary>
            /// Same steps for stream 3, whose counter started 2400 ahead.
            /// </summary>
            void MovBlt3(int i, Vector2 _pos)
            {
                if (!IsStorm3[i])
                {
                    // Init
                    if (Pos3[i].X == 9999f)
                    {
                        Pos3[i] = _pos;

                        // Ro
                        Ro3[i] = -(AldeRen.Cir.c3600.ro[(int)RoTimes3] + AldeRen.Cir.c0360.ro[90]);
                        intRo3[i] = (int)RoTimes3;
                    }

                    // Mov
                    Pos3[i].X += AldeRen.Cir.c3600.x[intRo3[i]] * SpdPrm * Cfg.ItvPlus;
                    Pos3[i].Y += AldeRen.Cir.c3600.y[intRo3[i]] * SpdPrm * Cfg.ItvPlus;

                    // Draw
                    Game1.Ctt.c.draw菱形紫(Pos3[i], Ro3[i], Game1.sbBltA);

                    // Coll
                    Game1.coll._04x04_ForBraver(Pos3[i]);
                }
            }
            #endregion
        }
    }
}
