/*
 * Fires a ten-bullet arrow at the player. After a 0.5 delay every bullet gets a mover on the same
 * line from the enemy to the player. The bullets then join one after another, so they trail along
 * that line with shrinking size. Each frame Draw waits on fTime, creates all movers once, advances
 * the chain of start timers in Draw_ItvChk, and then moves, draws and collision-checks each
 * started bullet in Draw_Draw. Init must run before Draw to reset the flags and clear the movers.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using AldeRen.Ptp;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType3
{
    public class BltType3_Arrow_Blt
    {
        /// <summary>
        /// Set from the HP flag each frame; once true, Draw returns at once until Init.
        /// </summary>
        public bool IsOver;
        //=

        float fTime;

        /// <summary>
        /// Delay before the arrow fires, compared with fTime, which is summed from
        /// MovTimeHlp.TElps.
        /// </summary>
        const float itv = 0.5f;

        public Module m0;
        public Module m1;
        public Module m2;
        public Module m3;
        public Module m4;
        public Module m5;
        public Module m6;
        public Module m7;
        public Module m8;
        public Module m9;

        //==

        const float itvLmt = 0.024f;//th 不会通过Cfg设定

        const int isPlaySEPrm = 1;
        /// <summary>
        /// Passed by ref to ChkSE when the movers are created; Init resets it.
        /// </summary>
        bool isPlaySE;

        /// <summary>
        /// Scales for m0 to m9 in order, from 1.0 down to 0.4, so the tip is largest.
        /// </summary>
        float[] scale = new float[10];//==


        public BltType3_Arrow_Blt()
        {
            m0 = new Module(); scale[0] = 1.0f;
            m1 = new Module(); scale[1] = 0.9f;
            m2 = new Module(); scale[2] = 0.8f;
            m3 = new Module(); scale[3] = 0.75f;
            m4 = new Module(); scale[4] = 0.7f;
            m5 = new Module(); scale[5] = 0.65f;
            m6 = new Module(); scale[6] = 0.6f;
            m7 = new Module(); scale[7] = 0.55f;
            m8 = new Module(); scale[8] = 0.5f;
            m9 = new Module(); scale[9] = 0.4f;
        }

        //== 初始化

        public void Init()
        {
            IsOver = false;
            fTime = 0;
            isPlaySE = false;
            m0.Init();
            m1.Init();
            m2.Init();
            m3.Init();
            m4.Init();
            m5.Init();
            m6.Init();
            m7.Init();
            m8.Init();
            m9.Init();
        }

        //== 绘制

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;
            IsOver = _isHp0;
            // (9999, 9999) marks no valid enemy position; nothing advances on such a frame, not
            // even fTime.
            if (_enyPos.X ==9999 && _enyPos.Y == 9999) return;

            // fTime is reset only in Init, so once it passes itv this block runs every frame.
            fTime += MovTimeHlp.TElps;
            if (fTime > itv)
            {
                // All ten movers share one start and the player position read on this frame; the
                // null check on m0 keeps this, and the sound, to a single time per Init.
                if (m0.ptp == null)
                {
                    Game1.SE.ChkSE(ref isPlaySE);
                    m0.ptp = new PtpOneTime(_enyPos, Game1.Braver.PReal);
                    m1.ptp = new PtpOneTime(_enyPos, Game1.Braver.PReal);
                    m2.ptp = new PtpOneTime(_enyPos, Game1.Braver.PReal);
                    m3.ptp = new PtpOneTime(_enyPos, Game1.Braver.PReal);
                    m4.ptp = new PtpOneTime(_enyPos, Game1.Braver.PReal);
                    m5.ptp = new PtpOneTime(_enyPos, Game1.Braver.PReal);
                    m6.ptp = new PtpOneTime(_enyPos, Game1.Braver.PReal);
                    m7.ptp = new PtpOneTime(_enyPos, Game1.Braver.PReal);
                    m8.ptp = new PtpOneTime(_enyPos, Game1.Braver.PReal);
                    m9.ptp = new PtpOneTime(_enyPos, Game1.Braver.PReal);
                }
                Draw_ItvChk();
                Draw_Draw();
            }
        }

        /// <summary>
        /// Each module's itv grows only after that module has begun, and the next module begins
        /// once that itv passes itvLmt. Because itv only grows, an isBegin stays true once set.
        /// Example: m1 begins when m0.itv &gt; 0.024, and m2 begins when m1.itv, counted from m1's
        /// start, also passes 0.024, and so on up to m9.
        /// </summary>
        void Draw_ItvChk()
        {
            m0.itv += Cfg.ItvPlus / Res.W;
            if (m0.itv > itvLmt) m1.isBegin = true;
            if (m1.isBegin)
            {
                m1.itv += Cfg.ItvPlus / Res.W;
                m2.isBegin = m1.itv > itvLmt;
            }
            if (m2.isBegin)
            {
                m2.itv += Cfg.ItvPlus / Res.W;
                m3.isBegin = m2.itv > itvLmt;
            }
            if (m3.isBegin)
            {
                m3.itv += Cfg.ItvPlus / Res.W;
                m4.isBegin = m3.itv > itvLmt;
            }
            if (m4.isBegin)
            {
                m4.itv += Cfg.ItvPlus / Res.W;
                m5.isBegin = m4.itv > itvLmt;
            }
            if (m5.isBegin)
            {
                m5.itv += Cfg.ItvPlus / Res.W;
                m6.isBegin = m5.itv > itvLmt;
            }
            if (m6.isBegin)
            {
                m6.itv += Cfg.ItvPlus / Res.W;
                m7.isBegin = m6.itv > itvLmt;
            }
            if (m7.isBegin)
            {
                m7.itv += Cfg.ItvPlus / Res.W;
                m8.isBegin = m7.itv > itvLmt;
            }
            if (m8.isBegin)
            {
                m8.itv += Cfg.ItvPlus / Res.W;
                m9.isBegin = m8.itv > itvLmt;
            }
            if (m9.isBegin)
            {
                m9.itv += Cfg.ItvPlus / Res.W;
            }
        }

        /// <summary>
        /// A bullet that has not begun keeps its mover at the start point, so it lines up behind
        /// the earlier bullets when it is released.
        /// </summary>
        void Draw_Draw()
        {
            if (m0.isBegin) Draw_Draw_Sub(m0.ptp, scale[0]);
            if (m1.isBegin) Draw_Draw_Sub(m1.ptp, scale[1]);
            if (m2.isBegin) Draw_Draw_Sub(m2.ptp, scale[2]);
            if (m3.isBegin) Draw_Draw_Sub(m3.ptp, scale[3]);
            if (m4.isBegin) Draw_Draw_Sub(m4.ptp, scale[4]);
            if (m5.isBegin) Draw_Draw_Sub(m5.ptp, scale[5]);
            if (m6.isBegin) Draw_Draw_Sub(m6.ptp, scale[6]);
            if (m7.isBegin) Draw_Draw_Sub(m7.ptp, scale[7]);
            if (m8.isBegin) Draw_Draw_Sub(m8.ptp, scale[8]);
            if (m9.isBegin) Draw_Draw_Sub(m9.ptp, scale[9]);
        }

        void Draw_Draw_Sub(PtpOneTime _ptp, float _scale)
        {
            // The bullet moves before it is drawn and checked, so the position drawn this frame is
            // the one tested for collision.
            _ptp.Update_always(Spd.B400, Cfg.ItvPlus);
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _ptp.RealPos, _scale);
            Game1.coll._04x04_ForBraver(_ptp.RealPos);
        }

        //==

        public class Module
        {
            /// <summary>
            /// isBegin gates movement; itv is this module's time since it began, and it is used to
            /// release the next module.
            /// </summary>
            public bool isBegin;
            public Vector2 pos;
            public PtpOneTime ptp;
            public float itv;

            //=

            public void Init()
            {
                isBegin = false;
                pos = new Vector2(9999, 9999);
                ptp = null;
                itv = 0;
            }
        }
    }
}
