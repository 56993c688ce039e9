/*
 * Three mutable structs that step a sprite-sheet animation. Each one adds elapsed time to a timer
 * and advances one frame once the timer passes the interval, then wraps to frame 0 after the last
 * frame and repositions the source rectangle. StctFrameAnime3 and StctFrmAnime2 read frame
 * positions from parallel X/Y arrays. StctFrmAnime1 computes positions from a start point and the
 * frame size. Because they are structs, Update must be called on the stored field or array
 * element; calling it on a copy leaves the stored value unchanged.
 */
using Microsoft.Xna.Framework;

namespace ContentSys.FA
{
    public struct StctFrameAnime3
    {
        private float itv;
        public float Timer;
        public int W, H;
        public int CrtFrm;
        public int[] PosX, PosY;
        public Rectangle CrtRec;
        public int FrmCount;

        /// <summary>
        /// PosX must be non-empty because index 0 is read here. PosY needs at least as many
        /// entries, because FrmCount is taken from PosX alone.
        /// </summary>
        public StctFrameAnime3(float _itv, int[] _posX, int[] _posY, int _w, int _h)
        {
            this.itv = _itv;
            this.Timer = 0;
            this.CrtFrm = 0;
            this.FrmCount = _posX.Length;
            this.PosX = _posX; this.PosY = _posY;
            this.CrtRec = new Rectangle(this.PosX[0], this.PosY[0], _w, _h);
            this.W = _w; this.H = _h;
        }

        /// <summary>
        /// A call advances at most one frame, and the timer is reset to 0, dropping any excess
        /// time. With itv 25 and calls of 16, the timer reads 16 and then 32, so frames change
        /// every 32 rather than every 25.
        /// </summary>
        public void Update(float _time)
        {
            Timer += _time;
            if (Timer > itv)
            {
                CrtFrm++;
                Timer = 0;
            }
            // Checked after the increment so CrtFrm stays in 0..FrmCount-1 before it indexes the
            // arrays.
            if (CrtFrm > FrmCount - 1)
            {
                CrtFrm = 0;
                Timer = 0;
            }
            CrtRec.X = PosX[CrtFrm];
            CrtRec.Y = PosY[CrtFrm];
        }
    }

    public struct StctFrmAnime1
    {
        private float itv;
        public float Timer;
        public int FrmCount;
        private int sttPosX;
        private int sttPosY;
        public int CrtFrm;
        public Rectangle RecRect;
        public int W; public int H;

        private EFrmAnimeUpdateType updateType;
        /// <summary>
        /// RecRect stays empty until the first Update.
        /// </summary>
        public StctFrmAnime1(float _itv, int _frmCount, int _sttX, int _sttY, int _w, int _h, EFrmAnimeUpdateType _updateType)
        {
            this.itv = _itv;
            this.Timer = 0;
            this.FrmCount = _frmCount;
            this.sttPosX = _sttX;
            this.sttPosY = _sttY;
            this.CrtFrm = 0;
            this.RecRect = new Rectangle();
            this.W = _w; this.H = _h;

            this.updateType = _updateType;
        }

        public void Update(float _fTotalMilliSec)
        {
            Timer += _fTotalMilliSec;
            if (Timer > itv)
            {
                CrtFrm++;
                Timer = 0;
            }
            if (CrtFrm > FrmCount - 1)
            {
                CrtFrm = 0;
                Timer = 0;
            }


            // LToR steps across a row: with W 64 and start X 0, frame 3 gives X = 192.
            if (this.updateType == EFrmAnimeUpdateType.LToR)
            {
                this.RecRect.X = this.CrtFrm * this.W + sttPosX;
                this.RecRect.Y = sttPosY;
                this.RecRect.Width = this.W;
                this.RecRect.Height = this.H;
            }
            else if (this.updateType == EFrmAnimeUpdateType.RToL)
            {
                this.RecRect.X = sttPosX;
                this.RecRect.Y = this.CrtFrm * this.H + sttPosY;
                this.RecRect.Width = this.W;
                this.RecRect.Height = this.H;
            }
            else
            {
                // Any other update type always shows a single W by H rectangle at the texture
                // origin, whatever the frame.
                this.RecRect.X = 0;
                this.RecRect.Y = 0;
                this.RecRect.Width = this.W;
                this.RecRect.Height = this.H;
            }
        }

    }


    public struct StctFrmAnime2
    {
        /// <summary>
        /// Unlike the other two structs, itv is public here, so the speed can be changed after
        /// construction.
        /// </summary>
        public float itv;
        private float timer;
        public int W, H;
        public int CrtFrm;
        public int[] PosX, PosY;
        public Rectangle CrtRec;
        public int FrmCount;

        public StctFrmAnime2(float _itv, int[] _posX, int[] _posY, int _w, int _h)
        {
            this.itv = _itv;
            this.timer = 0;
            this.CrtFrm = 0;
            this.FrmCount = _posX.Length;
            this.PosX = _posX; this.PosY = _posY;
            this.CrtRec = new Rectangle(this.PosX[0], this.PosY[0], _w, _h);
            this.W = _w; this.H = _h;
        }

        public void Update(float _timeSpan)
        {
            timer += _timeSpan;
            if (timer > itv)
            {
                CrtFrm++;
                timer = 0;
            }
            if (CrtFrm > FrmCount - 1)
            {
                CrtFrm = 0;
                timer = 0;
            }
            CrtRec.X = PosX[CrtFrm];
            CrtRec.Y = PosY[CrtFrm];

        }
    }
}
