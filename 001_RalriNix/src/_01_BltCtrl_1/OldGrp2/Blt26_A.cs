/*
 * Animates and draws eight groups of 240 bullets that are first laid along the boss's path and
 * then scattered. Init clears every position and rolls per-bullet direction vectors. Each Draw
 * call advances the shared clock fTimes, lets Round move the first four groups through their
 * phases, and then draws all eight groups. In Round, group i first gets a spawn window: InitBullet
 * drops bullets at the boss as it travels and MoveBulletShort pushes them a short way. Next,
 * MoveBulletLong spreads them inside a box, and last, MoveBulletLongLong drifts them after a
 * shared delay. A position of Vector2.Zero marks an empty bullet slot throughout.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Media;
using System.Runtime;

namespace RalriNix._01_BltCtrl_1.OldGrp2
{
    /// <summary>
    /// All arrays are indexed [group, bullet] and are sized 8 by 240 by hand, to match
    /// intGroupCount and intBulletCount, so changing either count means resizing every array as
    /// well.
    /// </summary>
    public class Blt26_A
    {
        int intGroupCount = 8;
        int intBulletCount = 240;
        /// <summary>
        /// fShortMovParam scales the short push. fLongMovParam serves twice: it is the length of
        /// each group's spawn window on the fTimes scale, and it is the speed factor for the spread
        /// and drift phases.
        /// </summary>
        float fShortMovParam = 4f;
        float fLongMovParam = 1.5f;
        Color myColor = new Color(255, 255, 255, 255);
        /// <summary>
        /// Boss position at the start of each group's spawn window. Zero means not yet recorded, so
        /// InitBullet captures the position on its first call for that group.
        /// </summary>
        Vector2[] v2StartPos = new Vector2[8];

        /// <summary>
        /// Where each bullet stood when MoveBulletShort first saw it. The 40-unit X cap of the
        /// short push is measured from this point.
        /// </summary>
        Vector2[,] v2PosOriginal = new Vector2[8, 240];
        Vector2[,] v2Pos = new Vector2[8, 240];
        /// <summary>
        /// Per-bullet velocity for the short and spread phases, rolled in Init. The sign of its X
        /// picks the direction in which the 40-unit cap is measured.
        /// </summary>
        Vector2[,] v2Ro = new Vector2[8, 240];
        /// <summary>
        /// Per-bullet velocity for the final drift phase, also rolled in Init with smaller bounds.
        /// </summary>
        Vector2[,] v2BreakRo = new Vector2[8, 240];
        float[,] intYPos = new float[8, 240];

        /// <summary>
        /// Per-bullet box offset, rolled once in the constructor and left alone by Init. A positive
        /// offset widens the box on both sides and a negative one narrows it. Example: an X offset
        /// of 3*W gives an X range from intMinX-3W to intMaxX+3W.
        /// </summary>
        Vector2[,] v2MaxOutPos = new Vector2[8, 240];

        /// <summary>
        /// Box edges for MoveBulletLong, computed from the screen size when the object is built:
        /// 10% and 90% of the width or height, each divided by 10. Example: if ScrW were 480,
        /// intMaxX would be 43.2 and intMinX 4.8.
        /// </summary>
        float intMaxX = AldeRen.Res.ScrW * 0.9f / 10f;
        float intMinX = AldeRen.Res.ScrW * 0.1f / 10f;
        float intMaxY = AldeRen.Res.ScrH * 0.9f / 10f;
        float intMinY = AldeRen.Res.ScrH * 0.1f / 10f;

        /// <summary>
        /// Boss travel needed per bullet in InitBullet. Bullet i is placed once the boss has moved
        /// more than i * 1.3 from the start, so the last bullet, 239, needs more than 310.7 units
        /// of travel.
        /// </summary>
        float itv = 1.3f;

        /// <summary>
        /// Phase clock. Draw advances it at ten times TElps and Init resets it to 0.
        /// </summary>
        float fTimes;

        /// <summary>
        /// Time counted toward fBreakDelayTimeLimit before MoveBulletLongLong starts moving
        /// bullets. All groups share this one counter.
        /// </summary>
        float fBreakDelayTime = 0f;
        float fBreakDelayTimeLimit = 4.8f;

        /// <summary>
        /// Rolls the per-bullet box offsets only once. Init does not touch them, so an instance
        /// keeps the same offsets across restarts.
        /// </summary>
        public Blt26_A()
        {
            for (int i = 0; i < intGroupCount; i++)
            {
                for (int j = 0; j < intBulletCount; j++)
                {
                    intYPos[i, j] = AldeRen.RanHlp.Flt(20f, 35f) * AldeRen.Res.W;

                    v2MaxOutPos[i, j].X = AldeRen.RanHlp.Int(-10, 10) * AldeRen.Res.W;
                    v2MaxOutPos[i, j].Y = AldeRen.RanHlp.Int(-10, 10) * AldeRen.Res.W;
                }
            }
        }

        /// <summary>
        /// イニシャライズ
        /// </summary>
        public void Init()
        {
            // Resetting both clocks makes Round start again at group 0's spawn window and makes
            // the drift phase wait the full delay again.
            fTimes = 0f;
            fBreakDelayTime = 0f;

            for (int i = 0; i < intGroupCount; i++)
            {
                v2StartPos[i] = Vector2.Zero;

                for (int j = 0; j < intBulletCount; j++)
                {
                    // Zero marks the slot empty. InitBullet may then place the bullet again, and
                    // MoveBulletShort records a fresh original position for it.
                    v2PosOriginal[i, j] = Vector2.Zero;
                    v2Pos[i, j] = Vector2.Zero;

                    // Directions are rolled anew on every Init and scaled by Res.W, like the other
                    // distances in this class.
                    v2Ro[i, j].X = AldeRen.RanHlp.Flt(
                        -110f, -50f, 50f, 110f) * AldeRen.Res.W;
                    v2Ro[i, j].Y = AldeRen.RanHlp.Flt(
                        -110f, -50f, 50f, 110f) * AldeRen.Res.W;


                    v2BreakRo[i, j].X = AldeRen.RanHlp.Flt(
                        -25f, -10f, 10f, 25f) * AldeRen.Res.W;
                    v2BreakRo[i, j].Y = AldeRen.RanHlp.Flt(
                        -25f, -10f, 10f, 25f) * AldeRen.Res.W;
                }
            }
        }

        /// <summary>
        /// 描画
        /// </summary>
        public void Draw()
        {
            // The factor 10 sets the phase scale. With fLongMovParam at 1.5, each group's spawn
            // window lasts 0.15 of accumulated TElps.
            fTimes += AldeRen.MovTimeHlp.TElps * 10f;

            // Movement runs before drawing, so a bullet placed this frame is drawn at its moved
            // position.
            Round();

            for (int i = 0; i < intGroupCount; i++)
            {
                DrawBullet(i);
            }

        }

        /// <summary>
        /// 弾道制御
        /// </summary>
        void Round()
        {
            // Only groups 0 to 3 are driven here, and group i's phases begin at 1.5*i on the
            // fTimes scale. Example for i = 2: spawn and short push while fTimes is between 3.0
            // and 4.5, spread between 4.5 and 9.0, drift after 9.0. The comparisons are strict, so
            // on a frame where fTimes lands exactly on a boundary the group does nothing.
            for (int i = 0; i < 4; i++)
            {
                if (fTimes > fLongMovParam * (i + 0) && 
                    fTimes < fLongMovParam * (i + 1))
                {
                    // InitBullet runs first so that bullets placed this frame get their original
                    // position recorded and are pushed in the same call.
                    InitBullet(i);
                    MoveBulletShort(i);
                }
                else if (fTimes > fLongMovParam * (i + 1) && 
                        fTimes < fLongMovParam * (i + 1) + 4.5f)
                {
                    MoveBulletLong(i);
                }
                else if(fTimes > fLongMovParam * (i + 1) + 4.5f)
                {
                    MoveBulletLongLong(i);
                }
            }
        }

        /// <summary>
        /// 弾生成
        /// </summary>
        void InitBullet(int intGroupNum)
        {
            // The boss position on the first call of the window becomes the reference point for
            // measuring how far the boss has travelled.
            if (v2StartPos[intGroupNum] == Vector2.Zero)
            {
                v2StartPos[intGroupNum] = Game1.BossPtc.PBoss;
            }


                // Group 0 fills while boss Y increases: bullet i is placed at the boss once Y has
                // grown by more than i * itv. Example: after 4 units of travel, 4 exceeds 0, 1.3,
                // 2.6 and 3.9, so bullets 0 to 3 exist. A slot is filled only while empty, so
                // bullets already laid keep their positions.
                if (intGroupNum == 0)
                {
                    for (int i = 0; i < intBulletCount; i++)
                    {
                        if (Game1.BossPtc.PBoss.Y - v2StartPos[intGroupNum].Y > i * itv)
                        {
                            if (v2Pos[intGroupNum, i] == Vector2.Zero)
                            {
                                v2Pos[intGroupNum, i] = Game1.BossPtc.PBoss;
                            }
                        }

                        // Group 0 also empties group 4 and clears its start point, so that group's
                        // bullets vanish while group 0 is spawning.
                        v2Pos[4, i] = Vector2.Zero;
                        v2PosOriginal[4, i] = Vector2.Zero;

                    }

                    if (v2StartPos[intGroupCount / 2] != Vector2.Zero)
                    {
                        v2StartPos[intGroupCount / 2] = Vector2.Zero;
                    }
                }
                else if (intGroupNum == 1)
                {

                    // Group 1 uses the same rule on increasing X and empties group 5.
                    for (int i = 0; i < intBulletCount; i++)
                    {
                        if (Game1.BossPtc.PBoss.X - v2StartPos[intGroupNum].X > i * itv)
                        {
                            if (v2Pos[intGroupNum, i] == Vector2.Zero)
                            {
                                v2Pos[intGroupNum, i] = Game1.BossPtc.PBoss;
                            }
                        }

                        v2Pos[5, i] = Vector2.Zero;
                        v2PosOriginal[5, i] = Vector2.Zero;
                    }

                    if (v2StartPos[intGroupCount / 2 + 1] != Vector2.Zero)
                    {
                        v2StartPos[intGroupCount / 2 + 1] = Vector2.Zero;
                    }
                }
                else if (intGroupNum == 2)
                {
                    // Group 2 measures travel as start Y minus boss Y, so it fills while Y
                    // decreases, and it empties group 6.
                    for (int i = 0; i < intBulletCount; i++)
                    {
                        if (v2StartPos[intGroupNum].Y - Game1.BossPtc.PBoss.Y > i * itv)
                        {
                            if (v2Pos[intGroupNum, i] == Vector2.Zero)
                            {
                                v2Pos[intGroupNum, i] = Game1.BossPtc.PBoss;
                            }
                        }

                        v2Pos[6, i] = Vector2.Zero;
                        v2PosOriginal[6, i] = Vector2.Zero;
                    }

                    if (v2StartPos[intGroupCount / 2 + 2] != Vector2.Zero)
                    {
                        v2StartPos[intGroupCount / 2 + 2] = Vector2.Zero;
                    }
                }
                else if (intGroupNum == 3)
                {

                    // Group 3 fills while X decreases and empties group 7.
                    for (int i = 0; i < intBulletCount; i++)
                    {
                        if (v2StartPos[intGroupNum].X - Game1.BossPtc.PBoss.X > i * itv)
                        {
                            if (v2Pos[intGroupNum, i] == Vector2.Zero)
                            {
                                v2Pos[intGroupNum, i] = Game1.BossPtc.PBoss;
                            }
                        }

                        v2Pos[7, i] = Vector2.Zero;
                        v2PosOriginal[7, i] = Vector2.Zero;
                    }

                    if (v2StartPos[intGroupCount / 2 + 3] != Vector2.Zero)
                    {
                        v2StartPos[intGroupCount / 2 + 3] = Vector2.Zero;
                    }
                }
                else if (intGroupNum == 4)
                {

                    // Groups 4 to 7 repeat the rules of groups 0 to 3 in the same order. Each one
                    // empties the group four places below it.
                    for (int i = 0; i < intBulletCount; i++)
                    {
                        if (Game1.BossPtc.PBoss.Y - v2StartPos[intGroupNum].Y > i * itv)
                        {
                            if (v2Pos[intGroupNum, i] == Vector2.Zero)
                            {
                                v2Pos[intGroupNum, i] = Game1.BossPtc.PBoss;
                            }
                        }

                        v2Pos[0, i] = Vector2.Zero;
                        v2PosOriginal[0, i] = Vector2.Zero;
                    }

                    if (v2StartPos[0] != Vector2.Zero)
                    {
                        v2StartPos[0] = Vector2.Zero;
                    }
                }
                else if (intGroupNum == 5)
                {
                    for (int i = 0; i < intBulletCount; i++)
                    {
                        if (Game1.BossPtc.PBoss.X - v2StartPos[intGroupNum].X > i * itv)
                        {
                            if (v2Pos[intGroupNum, i] == Vector2.Zero)
                            {
                                v2Pos[intGroupNum, i] = Game1.BossPtc.PBoss;
                            }
                        }

                        v2Pos[1, i] = Vector2.Zero;
                        v2PosOriginal[1, i] = Vector2.Zero;
                    }

                    if (v2StartPos[1] != Vector2.Zero)
                    {
                        v2StartPos[1] = Vector2.Zero;
                    }
                }
                else if (intGroupNum == 6)
                {
                    for (int i = 0; i < intBulletCount; i++)
                    {
                        if (v2StartPos[intGroupNum].Y - Game1.BossPtc.PBoss.Y > i * itv)
                        {
                            if (v2Pos[intGroupNum, i] == Vector2.Zero)
                            {
                                v2Pos[intGroupNum, i] = Game1.BossPtc.PBoss;
                            }
                        }

                        v2Pos[2, i] = Vector2.Zero;
                        v2PosOriginal[2, i] = Vector2.Zero;
                    }

                    if (v2StartPos[2] != Vector2.Zero)
                    {
                        v2StartPos[2] = Vector2.Zero;
                    }
                }
                else if (intGroupNum == 7)
                {
                    for (int i = 0; i < intBulletCount; i++)
                    {
                        if (v2StartPos[intGroupNum].X - Game1.BossPtc.PBoss.X > i * itv)
                        {
                            if (v2Pos[intGroupNum, i] == Vector2.Zero)
                            {
                                v2Pos[intGroupNum, i] = Game1.BossPtc.PBoss;
                            }
                        }

                        v2Pos[3, i] = Vector2.Zero;
                        v2PosOriginal[3, i] = Vector2.Zero;
                    }

                    if (v2StartPos[3] != Vector2.Zero)
                    {
                        v2StartPos[3] = Vector2.Zero;
                    }
                }
            
        }

        /// <summary>
        /// 中
        /// </summary>
        void MoveBulletShort(int intGroupNum)
        {
            // Moves each placed bullet by v2Ro * TElps * 4 until it has travelled 40 units in X
            // from its placement point. Y moves alongside but is stopped only by the X cap.
            // Example: v2Ro.X = 80 with TElps = 1/60 gives about 5.33 per call. The check runs
            // before the step, so the bullet stops after 8 calls, at about 42.7.
            for (int i = 0; i < intBulletCount; i++)
            {
                if (v2Pos[intGroupNum, i] != Vector2.Zero)
                {

                    // The placement position is recorded only once, the first time the bullet is
                    // seen, which is marked by Zero.
                    if (v2PosOriginal[intGroupNum, i] == Vector2.Zero)
                    {
                        v2PosOriginal[intGroupNum, i] = 
                            v2Pos[intGroupNum, i];
                    }

                    if (v2Ro[intGroupNum, i].X >= 0)
                    {
                        if (v2Pos[intGroupNum, i].X - 
                            v2PosOriginal[intGroupNum, i].X < 40f)
                        {
                            v2Pos[intGroupNum, i].X +=
                            v2Ro[intGroupNum, i].X * AldeRen.MovTimeHlp.TElps * fShortMovParam;
                            v2Pos[intGroupNum, i].Y +=
                                v2Ro[intGroupNum, i].Y * AldeRen.MovTimeHlp.TElps * fShortMovParam;
                        }
                    }
                    else
                    {
                        // For a negative X direction the displacement is negative, so the cap is
                        // mirrored to -40.
                        if (v2Pos[intGroupNum, i].X -
                            v2PosOriginal[intGroupNum, i].X > -40f)
                        {
                            v2Pos[intGroupNum, i].X +=
                            v2Ro[intGroupNum, i].X * AldeRen.MovTimeHlp.TElps * fShortMovParam;

                            v2Pos[intGroupNum, i].Y +=
                                v2Ro[intGroupNum, i].Y * AldeRen.MovTimeHlp.TElps * fShortMovParam;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 小
        /// </summary>
        void MoveBulletLong(int intGroupNum)
        {
            // Starts at bullet 1, so bullet 0 is never spread or drawn. A bullet moves by v2Ro *
            // Cfg.ItvPlus * 1.5 per call, with no TElps factor, while it is inside its own box.
            // The step that takes it out leaves it frozen for the rest of this phase.
            for (int i = 1; i < intBulletCount; i++)
            {
                // Skips empty slots, bullets with X outside -20 to 500, and bullets with Y at or
                // below -20.
                if (v2Pos[intGroupNum, i] != Vector2.Zero &&
                    v2Pos[intGroupNum, i].X > -20f && v2Pos[intGroupNum, i].X < 500f &&
                    v2Pos[intGroupNum, i].Y > -20f && v2Pos[intGroupNum, i].X < 500f)
                {
                    if (v2Pos[intGroupNum, i].X < intMaxX + v2MaxOutPos[intGroupNum, i].X &&
                        v2Pos[intGroupNum, i].Y < intMaxY + v2MaxOutPos[intGroupNum, i].Y &&
                        v2Pos[intGroupNum, i].X > intMinX - v2MaxOutPos[intGroupNum, i].X &&
                        v2Pos[intGroupNum, i].Y > intMinY - v2MaxOutPos[intGroupNum, i].Y
                        )
                    {
                        v2Pos[intGroupNum, i].X +=
                        v2Ro[intGroupNum, i].X * Cfg.ItvPlus * fLongMovParam;

                        v2Pos[intGroupNum, i].Y +=
                            v2Ro[intGroupNum, i].Y * Cfg.ItvPlus * fLongMovParam;
                    }
                }
            }
        }


        /// <summary>
        /// 大
        /// </summary>
        void MoveBulletLongLong(int intGroupNum)
        {
            // Waits until the shared fBreakDelayTime reaches 4.8, counted in TElps. Each group in
            // this phase adds TElps on its own call, so with several groups here in one frame the
            // wait ends sooner. After the wait, every group in the phase drifts by v2BreakRo *
            // TElps * 1.5 per call, with only the visibility bounds and no box.
            if (fBreakDelayTime < fBreakDelayTimeLimit)
            {
                fBreakDelayTime += AldeRen.MovTimeHlp.TElps;
            }
            else
            {
                for (int i = 0; i < intBulletCount; i++)
                {
                    if (v2Pos[intGroupNum, i] != Vector2.Zero &&
                        v2Pos[intGroupNum, i].X > -20f && v2Pos[intGroupNum, i].X < 500f &&
                        v2Pos[intGroupNum, i].Y > -20f && v2Pos[intGroupNum, i].X < 500f)
                    {
                        v2Pos[intGroupNum, i].X +=
                        v2BreakRo[intGroupNum, i].X * AldeRen.MovTimeHlp.TElps * fLongMovParam;

                        v2Pos[intGroupNum, i].Y +=
                            v2BreakRo[intGroupNum, i].Y * AldeRen.MovTimeHlp.TElps * fLongMovParam;
                    }
                }
            }
        }

        /// <summary>
        /// 弾道描画
        /// </summary>
        void DrawBullet(int intGroupNum)
        {
            // Draws from bullet 1 using the same visibility bounds as the movement filters, so
            // bullets outside them are neither moved nor drawn.
            for (int i = 1; i < intBulletCount; i++)
            {
                if (v2Pos[intGroupNum, i] != Vector2.Zero &&
                    v2Pos[intGroupNum, i].X > -20f && v2Pos[intGroupNum, i].X < 500f &&
                    v2Pos[intGroupNum, i].Y > -20f && v2Pos[intGroupNum, i].X < 500f)
                {
                    DrawBullets(v2Pos[intGroupNum, i]);
                }
            }
        }

        /// <summary>
        /// 弾道描画メソッド
        /// </summary>
        void DrawBullets(Vector2 v2Pos)
        {
            // Every group uses the same sprite call and the sprite batch Game1.sbBltA, and the
            // position is passed unchanged.
            Game1.Ctt.cShot.DrawBig紫(v2Pos, Game1.sbBltA);
        }
    }
}
