/*
 * Releases a wave of white balls that fly from the enemy position toward directions fixed when the
 * object is built. It uses the same release clock, four-ring trails and per-ball Model2 state as
 * the red homing wave. Draw runs once per frame after Init. It releases balls by time, creates
 * each ball's four paths on its first live frame, advances them, and draws every ring with a hit
 * check. The targets in RanDest are indexed like listM and survive Init, so a replayed wave sends
 * each ball the same way as before.
 */
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Blt._2_光弹
{
    /// <summary>
    /// Random fireball: like Blt2 but aimed at fixed random far points, white, with no sound.
    /// </summary>
    public class Blt3
    {
        /// <summary>
        /// Cleared by Init; once set, Draw does nothing.
        /// </summary>
        public bool IsOver;
        private float fTime;
        private float itv = 0.8f;
        /// <summary>
        /// The constructor replaces this default, and Draw scales it by Res.W before handing it to
        /// each path.
        /// </summary>
        private float spd = 600f;

        private const float itv1 = 0.032f;
        private const float itv2 = 0.064f;
        private const float itv3 = 0.096f;
        private const float itv4 = 0.128f;
        private const float itv5 = 0.16000001f;
        public Model2[] listM;

        Color c = new Color(255, 255, 255, 255);

        private Vector2[] RanDest;
        public Blt3(int _bltCount, float _itv, float _spd)
        {
            itv = _itv;
            spd = _spd;
            listM = new Model2[_bltCount];
            // One target per ball, so RanDest[i] always belongs to listM[i].
            RanDest = new Vector2[_bltCount];
            for (int i = 0; i < listM.Length; i++)
            {
                listM[i] = new Model2();
                // A point 10000 units from screen centre at a random whole degree, so the ball
                // always flies off screen. It is drawn once per wave, not per Init.
                RanDest[i]=  Res.ScrCenter
                    + 10000 * Cir.c0360.cir[RanHlp.Int(0, 359)];
            }
        }
        /// <summary>
        /// Resets the release clock and every ball, but leaves RanDest as it is.
        /// </summary>
        public void Init()
        {
            IsOver = false;
            fTime = 0;
            for (int i = 0; i < listM.Length; i++) listM[i].Init();
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            // Timing works as in Blt2; the boss-death freeze only affects the release clock, not
            // each ball's own trail clock.
            if (_isHp0 == false) fTime += Cfg.ItvPlus / Res.W;

            for (int i = 0; i < listM.Length; i++)
            {
                // Ball i goes once fTime exceeds i * itv, and the first ball still waiting ends
                // the loop. With itv 0.5 and four balls, the last one leaves once the clock passes
                // 1.5.
                if (fTime > i * itv)
                {
                    // Balls with IsStorm0 set stop moving and drawing, and so stop being checked
                    // for hits.
                    if (!listM[i].IsStorm0)
                    {
                        if (listM[i].p0 == null)
                        {
                            // All four rings get the same start, the enemy position on this frame,
                            // and the same fixed target.
                            listM[i].p0 = new PtpOneTime(_enyPos, RanDest[i]);
                            listM[i].p1 = new PtpOneTime(_enyPos, RanDest[i]);
                            listM[i].p2 = new PtpOneTime(_enyPos, RanDest[i]);
                            listM[i].p3 = new PtpOneTime(_enyPos, RanDest[i]);
                        }

                        //(*****) (new PtpOneTime()).Update_Always
                        listM[i].fTime += Cfg.ItvPlus / Res.W;
                        // Trail rings start 0.032 s apart, as in Blt2.
                        listM[i].p0.Update_always(spd * Res.W, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
                        // Each later ring waits for the ball's clock to pass its own itv, so with
                        // 0.02 per frame ring 3 first moves on frame 5.
                        if (listM[i].fTime > listM[i].itv1) listM[i].p1.Update_always(spd * Res.W, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
                        if (listM[i].fTime > listM[i].itv2) listM[i].p2.Update_always(spd * Res.W, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);
                        if (listM[i].fTime > listM[i].itv3) listM[i].p3.Update_always(spd * Res.W, Game1.Braver.Bomb.IsBegin, Cfg.eBombType);

                        // Scales run 1.0, 0.8, 0.7 and 0.6 from head to tail.
                        if (listM[i].p0 != null) Draw_Blt_2(listM[i].p0.RealPos, listM[i].scale1);
                        if (listM[i].p1 != null) Draw_Blt_2(listM[i].p1.RealPos, listM[i].scale2);
                        if (listM[i].p2 != null) Draw_Blt_2(listM[i].p2.RealPos, listM[i].scale3);
                        if (listM[i].p3 != null) Draw_Blt_2(listM[i].p3.RealPos, listM[i].scale4);
                    }
                }
                else
                    return;
            }
        }

        private void Draw_Blt_2(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c);
            // Two draws instead of three make it dimmer than the red balls.
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c);
            // Each ring's position goes to the player collision check, so the trail can hit as
            // well as the head.
            Game1.coll._04x04_ForBraver(_p);
        }
        /// <summary>
        /// Plays the shot sound at most once per ball, until Init clears isPlaySE.
        /// </summary>
        private void PlaySE(int i)
        {
            if (listM[i].isPlaySE == false)
            {
                listM[i].isPlaySE = true;
                Game1.SE.PlaySE_EnyShot1(0.1f);
            }
        }

        /// <summary>
        /// Per-ball state: its clock, sound flag, a path and IsStorm flag per ring, and the trail
        /// spacing and scales.
        /// </summary>
        public class Model2
        {
            public float fTime;
            public bool isPlaySE;

            public PtpOneTime p0;
            public bool IsStorm0;

            public PtpOneTime p1;
            public bool IsStorm1;

            public PtpOneTime p2;
            public bool IsStorm2;

            public PtpOneTime p3;
            public bool IsStorm3;

            public float scale1 = 1.0f;
            public float scale2 = 0.8f;
            public float itv1 = 0.032f;
            public float scale3 = 0.7f;
            public float itv2 = 0.064f;
            public float scale4 = 0.6f;
            public float itv3 = 0.096f;

            public Model2() { }

            /// <summary>
            /// Clearing the paths makes Draw rebuild them from the enemy position on the ball's
            /// next first live frame.
            /// </summary>
            public void Init()
            {
                fTime = 0;
                isPlaySE = false;

                p0 = null;
                IsStorm0 = false;

                p1 = null;
                IsStorm1 = false;

                p2 = null;
                IsStorm2 = false;

                p3 = null;
                IsStorm3 = false;
            }
        }
    }
}
