/*
 * Animates and draws eight groups of 240 bullets that are laid along the boss's path and then
 * spread at random velocities. Init clears every position and rolls per-bullet velocities. Each
 * Draw call advances fTimes, lets Round move the first four groups, and then draws all eight. In
 * Round, group i first gets a spawn window: InitBullet places bullets at the boss as it travels
 * and MoveBulletShort pushes them a short way. After that, MoveBulletLong moves them for good
 * inside a fixed box that each bullet's offset widens or narrows. A Vector2.Zero position marks an
 * empty bullet slot.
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
    /// 乱数弾
    /// </summary>
    public class Blt26_B
    {
        /// <summary>
        /// The arrays below are sized 8 by 240 by hand to match these two counts, so changing a
        /// count means resizing every array too.
        /// </summary>
        int intGroupCount = 8;
        int intBulletCount = 240;
        float fShortMovParam = 4f;
        /// <summary>
        /// fLongMovParam sets both the spawn window length on the fTimes scale and the speed factor
        /// of the long phase.
        /// </summary>
        float fLongMovParam = 1.5f;
        Color myColor = new Color(255, 255, 255, 255);
        /// <summary>
        /// Boss position when each group's spawn window began. Zero means not yet recorded.
        /// </summary>
        Vector2[] v2StartPos = new Vector2[8];

        /// <summary>
        /// Where each bullet stood when MoveBulletShort first saw it. The 40-unit X cap is measured
        /// from this point.
        /// </summary>
        Vector2[,] v2PosOriginal = new Vector2[8, 240];
        Vector2[,] v2Pos = new Vector2[8, 240];
        /// <summary>
        /// Per-bullet velocity in units per TElps, rolled in Init without screen scaling. The sign
        /// of its X picks the direction of the short-push cap.
        /// </summary>
        Vector2[,] v2Rotation = new Vector2[8, 240];
        int[,] intYPos = new int[8, 240];

        /// <summary>
        /// Per-bullet offset rolled by RanHlp.Int(-10, 10) once in the constructor and left alone
        /// by Init. A positive offset moves all four box edges outward and a negative one moves
        /// them inward.
        /// </summary>
        Vector2[,] v2MaxOutPos = new Vector2[8, 240];

        /// <summary>
        /// Fixed box, in unscaled units, that MoveBulletLong keeps bullets inside. Example: with an
        /// X offset of 5 a bullet moves while X is between 55 and 425; with -5, between 65 and 415.
        /// </summary>
        int intMaxX = 420;
        int intMinX = 60;
        int intMaxY = 420;
        int intMinY = 60;

        /// <summary>
        /// Boss travel needed per bullet in InitBullet: bullet i appears once the boss has moved
        /// more than i * 1.3 from the start point.
        /// </summary>
        float itv = 1.3f;

        /// <summary>
        /// Phase clock, advanced in Draw and reset in Init.
        /// </summary>
        float fTimes;

        /// <summary>
        /// Rolls the box offsets once. Init does not reset them, so they stay the same across
        /// restarts.
        /// </summary>
        public Blt26_B()
        {
            for (int i = 0; i < intGroupCount; i++)
            {
                for (int j = 0; j < intBulletCount; j++)
                {
                    intYPos[i, j] = AldeRen.RanHlp.Int(20, 35);

                    v2MaxOutPos[i, j].X = AldeRen.RanHlp.Int(-10, 10);
                    v2MaxOutPos[i, j].Y = AldeRen.RanHlp.Int(-10, 10);
                }
            }
        }

        /// <summary>
        /// イニシャライズ
        /// </summary>
        public void Init()
        {
            // Resetting the clock makes Round start again at group 0's spawn window.
            fTimes = 0f;

            for (int i = 0; i < intGroupCount; i++)
            {
                v2StartPos[i] = Vector2.Zero;

                for (int j = 0; j < intBulletCount; j++)
                {
                    v2PosOriginal[i, j] = Vector2.Zero;
                    // Zero marks the slot empty, so InitBullet can place the bullet again and
                    // MoveBulletShort records a fresh original position.
                    v2Pos[i, j] = Vector2.Zero;

                    // New velocities are rolled on every Init.
                    v2Rotation[i, j].X = AldeRen.RanHlp.Flt(
                        -110f, -50f, 50f, 110f);
                    v2Rotation[i, j].Y = AldeRen.RanHlp.Flt(
                        -110f, -50f, 50f, 110f);
                }
            }
        }

        /// <summary>
        /// 描画
        /// </summary>
        public void Draw()
        {
            // The factor 10 sets the phase scale. With fLongMovParam at 1.5, each spawn window
            // lasts 0.15 of accumulated TElps.
            fTimes += AldeRen.MovTimeHlp.TElps * 10f;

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
            // Group i spawns while fTimes is between 1.5*i and 1.5*(i+1). From then on,
            // MoveBulletLong moves it every frame, and there is no later drift phase. Example:
            // group 3 spawns between 4.5 and 6.0. A value exactly on a boundary matches neither
            // branch, so the group skips that frame.
            for (int i = 0; i < 4; i++)
            {
                if (fTimes > fLongMovParam * (i + 0) && fTimes < fLongMovParam * (i + 1))
                {
                    // InitBullet runs first so that bullets placed this frame are recorded and
                    // pushed in the same call.
                    InitBullet(i);
                    MoveBulletShort(i);
                }
                else if (fTimes > fLongMovParam * (i + 1))
                {
                    MoveBulletLong(i);
                }
            }
        }

        /// <summary>
        /// 弾生成
        /// </summary>
        void InitBullet(int intGroupNum)
        {
            // The first call in the window records the boss position as the reference for
            // measuring travel.
            if (v2StartPos[intGroupNum] == Vector2.Zero)
            {
                v2StartPos[intGroupNum] = Game1.BossPtc.PBoss;
            }

            // Group 0 fills while boss Y increases: bullet i is placed once Y has grown by more
            // than i * itv, so 4 units of travel give bullets 0 to 3. A slot is filled only while
            // empty, so earlier bullets keep their positions.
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

                    // Also empties group 4 and clears its start point, so that group's bullets
                    // vanish while group 0 spawns.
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

                // Group 1 applies the same rule to increasing X and empties group 5.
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
                // Group 2 measures travel as start Y minus boss Y, so it fills while Y decreases,
                // and it empties group 6.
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

                // Groups 4 to 7 repeat the rules of groups 0 to 3 in the same order, and each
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
            // Moves each placed bullet by v2Rotation * TElps * 4 until it has gone 40 units in X
            // from its placement point. Y moves alongside and is stopped only by the X cap.
            // Example: an X velocity of 80 with TElps = 1/60 gives about 5.33 per call, so the
            // bullet stops after 8 calls, at about 42.7.
            for (int i = 0; i < intBulletCount; i++)
            {
                if (v2Pos[intGroupNum, i] != Vector2.Zero)
                {

                    // The placement position is recorded only once, when the bullet is first seen.
                    if (v2PosOriginal[intGroupNum, i] == Vector2.Zero)
                    {
                        v2PosOriginal[intGroupNum, i] =
                            v2Pos[intGroupNum, i];
                    }

                    if (v2Rotation[intGroupNum, i].X >= 0)
                    {
                        if (v2Pos[intGroupNum, i].X -
                            v2PosOriginal[intGroupNum, i].X < 40f)
                        {
                            v2Pos[intGroupNum, i].X +=
                            v2Rotation[intGroupNum, i].X * AldeRen.MovTimeHlp.TElps * fShortMovParam;

                            v2Pos[intGroupNum, i].Y +=
                                v2Rotation[intGroupNum, i].Y * AldeRen.MovTimeHlp.TElps * fShortMovParam;
                        }
                    }
                    else
                    {
                        // For a negative X velocity the displacement is negative, so the cap is
                        // mirrored to -40.
                        if (v2Pos[intGroupNum, i].X -
                            v2PosOriginal[intGroupNum, i].X > -40f)
                        {
                            v2Pos[intGroupNum, i].X +=
                            v2Rotation[intGroupNum, i].X * AldeRen.MovTimeHlp.TElps * fShortMovParam;

                            v2Pos[intGroupNum, i].Y +=
                                v2Rotation[intGroupNum, i].Y * AldeRen.MovTimeHlp.TElps * fShortMovParam;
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
            // Starts at bullet 1, so bullet 0 is never moved here or drawn. Inside its box a
            // bullet moves by v2Rotation * TElps * 1.5. Example: an X velocity of 100 at TElps =
            // 1/60 gives 2.5 per call. The step that carries it past an edge leaves it frozen
            // there from then on.
            for (int i = 1; i < intBulletCount; i++)
            {
                // Skips empty slots, bullets with X outside -20 to 500, and bullets with Y at or
                // below -20.
                if (v2Pos[intGroupNum, i] != Vector2.Zero &&
                        v2Pos[intGroupNum, i].X > -20f && v2Pos[intGroupNum, i].X < 500f &&
                        v2Pos[intGroupNum, i].Y > -20f && v2Pos[intGroupNum, i].X < 500f)
                {
                    // The offset is added to the max edges and subtracted from the min edges, so
                    // each bullet stops at a slightly different border.
                    if (v2Pos[intGroupNum, i].X < intMaxX + v2MaxOutPos[intGroupNum, i].X &&
                        v2Pos[intGroupNum, i].Y < intMaxY + v2MaxOutPos[intGroupNum, i].Y &&
                        v2Pos[intGroupNum, i].X > intMinX - v2MaxOutPos[intGroupNum, i].X &&
                        v2Pos[intGroupNum, i].Y > intMinY - v2MaxOutPos[intGroupNum, i].Y
                        )
                    {
                        v2Pos[intGroupNum, i].X +=
                        v2Rotation[intGroupNum, i].X * AldeRen.MovTimeHlp.TElps * fLongMovParam;

                        v2Pos[intGroupNum, i].Y +=
                            v2Rotation[intGroupNum, i].Y * AldeRen.MovTimeHlp.TElps * fLongMovParam;
                    }
                }
            }
        }

        /// <summary>
        /// 弾道描画
        /// </summary>
        void DrawBullet(int intGroupNum)
        {
            // Draws from bullet 1 with the same visibility bounds as MoveBulletLong, so bullets
            // outside them are neither moved nor drawn.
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

        static Rectangle recCycleBullet =
            new Rectangle(0, 304, 24, 24);
        static Vector2 v2Cycle =
            new Vector2(12f, 12f);

        /// <summary>
        /// 弾道描画
        /// </summary>
        void DrawBullets(Vector2 v2Pos)
        {
            // Every group is drawn with the same sprite call on Game1.sbBltA at the bullet's
            // position.
            Game1.Ctt.cShot.DrawBig紫(v2Pos, Game1.sbBltA);
        }
    }
}
