/*
 * Fires a volley of six bullets (BNum) upward from the Braver. The bullets launch one after
 * another, and each drifts sideways by its own random offset. Their on-screen positions go into
 * Pos, with a per-bullet IsColl flag. Draw runs live play from the J key and the player's current
 * position, while Draw_Sample does the same from a given position with no input check. Both move
 * and draw each active bullet through Draw_Sub or Draw_Sub_Sample, so calling either one also
 * advances the volley. The fSoundDelay throttle stops the shot sound from playing on every launch.
 */
namespace RalriNix._01_Braver.Blt
{
    using RalriNix._00_Hlp;
    using AldeRen;
    using Microsoft.Xna.Framework;
    using System;

    public class _1Way
    {
        /// <summary>
        /// Travel rate. Each Draw_Sub call adds spdPrmY times elapsed time to a bullet's bltTimes,
        /// and that value drives both its rise and its sideways drift.
        /// </summary>
        private const float spdPrmY = 3000f;
        public const int BNum = 6;
        private bool isMakeSound = false;
        private Vector2 bltPosTemp = default(Vector2);
        private const float fSoundDelayLmt = 0.025f;
        /// <summary>
        /// Last drawn position of each bullet. It starts at (-9999, -9999) so an unfired bullet
        /// sits off-screen, and it keeps its last value while IsColl is set.
        /// </summary>
        public Vector2[] Pos;
        /// <summary>
        /// While a bullet's flag is true it is neither drawn nor has its Pos updated. The flag is
        /// cleared when that bullet leaves the top of the screen.
        /// </summary>
        public bool[] IsColl;
        private float prmX = 0.02f * Res.W;
        /// <summary>
        /// Per-bullet horizontal drift factor, multiplied by bltTimes and prmX. It is first filled
        /// in Init, then refilled from a narrower range each time a bullet is recycled.
        /// </summary>
        private float[] xOffset = new float[BNum];
        private float[] bltTimes = new float[BNum];
        private bool[] isDraw = new bool[BNum];
        /// <summary>
        /// Launch point of each bullet. An X of 9999 marks a recycled bullet that takes the
        /// Braver's position again on its next launch.
        /// </summary>
        private Vector2[] bltPos = new Vector2[BNum];
        private float y;
        /// <summary>
        /// Time built up toward the next shot sound. Starting at the limit lets the first launch
        /// sound at once.
        /// </summary>
        private float fSoundDelay = fSoundDelayLmt;

        public _1Way(float _prmX, bool _isMakeSound)
        {
            Init(_prmX, _isMakeSound);
        }

        private void Init(float _prmX, bool _isMakeSound)
        {
            isMakeSound = _isMakeSound;
            fSoundDelay = fSoundDelayLmt;

            // Initial drift comes from RanHlp.Flt(-6, -5) scaled by Res.W. Recycled bullets later
            // use RanHlp.Flt(-2, -1.7f).
            for (int i = 0; i < xOffset.Length; i++) xOffset[i] = RanHlp.Flt(-6, -5) * Res.W;

            Pos = new Vector2[BNum];
            IsColl = new bool[BNum];
            for (int i = 0; i < Pos.Length; i++)
            {
                Pos[i].X = -9999;
                Pos[i].Y = -9999;
                IsColl[i] = false;
            }
            prmX = _prmX;
        }

        public void Draw()
        {
            if (!isDraw[0])
            {
                if (InputChk.IsJ && BraverCollChk.IsDrawBraverBlt)
                {
                    isDraw[0] = true;

                    // The delay grows by one frame's elapsed time per launch only. With the 0.025
                    // limit and a TElps of 0.0167, the first launch after a reset sounds (0.0417 >
                    // 0.025, then set to 0), the next stays silent (0.0167), and the one after
                    // sounds (0.0334).
                    fSoundDelay += MovTimeHlp.TElps;
                    if (isMakeSound)
                        if (fSoundDelay > fSoundDelayLmt)
                        {
                            // The sound plays only while the Braver's Y exceeds 130 * Res.H, but
                            // the delay is reset either way.
                            if(Game1.Braver.PReal.Y > 130 * Res.H)
                            Game1.SE.PlaySE_BraverShot();
                            fSoundDelay = 0;
                        }
                }
                else
                {                        //这样做是为了松开J了，会屏蔽掉SE。
                    if (isMakeSound)
                        fSoundDelay = fSoundDelayLmt;
                }
            }

            if (isDraw[0])
            {
                if (bltPos[0].X == 9999)
                    if (InputChk.IsJ)
                        bltPos[0] = Game1.Braver.PReal;
                Draw_Sub(0);
            }

            for (int i = 1; i < BNum; i++)
            {
                // Bullet i is released once bullet 0's bltTimes passes 50 * i * Res.W. With Res.W
                // 1 and a TElps of 1/60, bltTimes grows 50 per call, so the bullets follow each
                // other about one frame apart. When bullet 0 is recycled its bltTimes returns to
                // 0, so bullets already in flight keep going but none starts again until bullet 0
                // climbs again.
                if (bltTimes[0] > 50 * i * Res.W) isDraw[i] = true;
                if (isDraw[i])
                {
                    if (bltPos[i].X == 9999)
                        if (InputChk.IsJ)
                            bltPos[i] = Game1.Braver.PReal;
                    Draw_Sub(i);
                }
            }
        }

        public void Draw_Sample(Vector2 _pBraver)
        {
            if (!isDraw[0])
            {
                isDraw[0] = true;

                fSoundDelay += MovTimeHlp.TElps;
                if (isMakeSound)
                    if (fSoundDelay > fSoundDelayLmt)
                    {
                        // Sample mode still checks the live Braver position for the sound, not
                        // _pBraver.
                        if (Game1.Braver.PReal.Y > 130 * Res.H)
                            Game1.SE.PlaySE_BraverShot();
                        fSoundDelay = 0;
                    }
            }

            if (isDraw[0])
            {
                // Here the launch point comes from _pBraver with no key check.
                if (bltPos[0].X == 9999)
                    bltPos[0] = _pBraver;
                this.Draw_Sub_Sample(0, _pBraver);
            }

            for (int i = 1; i < BNum; i++)
            {
                if (bltTimes[0] > 50 * i * Res.W) isDraw[i] = true;
                if (isDraw[i])
                {
                    if (bltPos[i].X == 9999)
                        bltPos[i] = _pBraver;
                    this.Draw_Sub_Sample(i, _pBraver);
                }
            }
        }

        private void Draw_Sub(int _i)
        {
            bltTimes[_i] += spdPrmY * MovTimeHlp.TElps;
            // X drifts in a straight line with travel: start X plus bltTimes * xOffset * prmX. Y
            // rises by bltTimes * Res.W.
            bltPosTemp.X = bltPos[_i].X + (bltTimes[_i] * xOffset[_i] * prmX);
            bltPosTemp.Y = bltPos[_i].Y - bltTimes[_i] * Res.W;

            // Once the bullet passes 10 * Res.H above the top edge it is recycled. Its timer is
            // cleared, it is marked undrawn, its launch point is set to the 9999 marker, a new
            // drift is rolled and its collision flag is cleared.
            if (bltPosTemp.Y < -10 * Res.H)
            {
                bltTimes[_i] = 0;
                isDraw[_i] = false;
                bltPos[_i].X = 9999;
                xOffset[_i] = RanHlp.Flt(-2, -1.7f) * Res.W;
                IsColl[_i] = false;
            }

            if (!IsColl[_i])
            {
                // The value passed to DrawBraverBlt is the vertical distance from the Braver,
                // scaled by Res.W.
                y = Math.Abs(bltPosTemp.Y - Game1.Braver.PReal.Y) * Res.W;
                Game1.Ctt.cBraver4.DrawBraverBlt(Game1.sbBltA, bltPosTemp, y);
                Pos[_i] = bltPosTemp;
            }
        }

        private void Draw_Sub_Sample(int _i, Vector2 _pBraver)
        {
            bltTimes[_i] += spdPrmY * MovTimeHlp.TElps;
            bltPosTemp.X = bltPos[_i].X + (bltTimes[_i] * xOffset[_i] * prmX);
            bltPosTemp.Y = bltPos[_i].Y - bltTimes[_i] * Res.W;

            if(bltPosTemp.Y < -10 * Res.H)
            {
                bltTimes[_i] = 0;
                isDraw[_i] = false;
                bltPos[_i].X = 9999;
                xOffset[_i] = RanHlp.Flt(-2, -1.7f) * Res.W;
                IsColl[_i] = false;
            }

            if(!IsColl[_i])
            {
                y = Math.Abs(bltPosTemp.Y - _pBraver.Y) * Res.W;
                Game1.Ctt.cBraver4.DrawBraverBlt(Game1.sbBltA, bltPosTemp, y);
                Pos[_i] = bltPosTemp;
            }
        }
    }
}
