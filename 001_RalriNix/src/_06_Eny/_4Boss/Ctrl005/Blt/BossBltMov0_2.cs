/*
 * Drives a twin spiral pattern of 12 arms spaced evenly on a 3600-step table, each arm releasing
 * 25 bullets in turn; set 1 rotates one way and set 2 the other. Each bullet's timer grows every
 * unpaused frame and serves as its step length, so bullets speed up while their heading keeps
 * turning. Init must run before Draw, which is called each frame with the emitter position.
 * IsLastSend becomes true 0.5 of elapsed time after the final bullet launches, and IsOver becomes
 * true once that bullet passes the Chk350 screen test.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.Ctrl005.Blt
{
    public class BossBltMov0_2
    {
        public bool IsOver;
        public bool IsLastSend;
        /// <summary>
        /// Private latch set when the final bullet launches; the public IsLastSend waits until
        /// isLastSendPrm passes isLastSendPrmLmt.
        /// </summary>
        private bool isLastSend;
        public float isLastSendPrm = 0;
        public float isLastSendPrmLmt =0.5f;

        const float itv = 0.9f;
        const float fSpdPrm = 14f;
        const int spdRoPrm = 440;

        const int BgNum = 12;
        /// <summary>
        /// Arm spacing in table steps: 12 × 300 = 3600, one full turn.
        /// </summary>
        const int intPerRadius = 300;

        const int BNum = 25;
        private float[,] fTimes1 = new float[BgNum, BNum];
        private float[,] fRo1 = new float[BgNum, BNum];
        public Vector2[,] v2BPos1 = new Vector2[BgNum, BNum];
        private Vector2[,] v2PosAmend1 = new Vector2[BgNum, BNum];
        public bool[,] IsStorm1;
        private float[,] fTimes2 = new float[BgNum, BNum];
        private float[,] fRo2 = new float[BgNum, BNum];
        public Vector2[,] v2BPos2 = new Vector2[BgNum, BNum];
        private Vector2[,] v2PosAmend2 = new Vector2[BgNum, BNum];
        public bool[,] IsStorm2;

        private int intTempRo;
        private float fTempRo;
        private Vector2 v2Temp;

        public void Init()
        {
            IsOver = false;
            IsLastSend = false;

            isLastSend = false;
            isLastSendPrm = 0;
            IsStorm1 = new bool[BgNum, BNum];
            IsStorm2 = new bool[BgNum, BNum];
            for (int i = 0; i < BgNum; i++)
            {
                for (int j = 0; j < BNum; j++)
                {
                    fTimes1[i, j] = 0;
                    // Arm i starts at step i × 300, e.g. arm 4 at 1200.
                    fRo1[i, j] = i * intPerRadius;
                    // Only X is set to the 9999 sentinel; Y is overwritten when the origin is
                    // captured.
                    v2BPos1[i, j].X = 9999;
                    v2PosAmend1[i, j].X = RanHlp.Flt(-3f, 3f) * Res.W;
                    v2PosAmend1[i, j].Y = RanHlp.Flt(-3f, 3f) * Res.W;
                    fTimes2[i, j] = 0;
                    fRo2[i, j] = i * intPerRadius;
                    v2BPos2[i, j].X = 9999;
                    v2PosAmend2[i, j].X = RanHlp.Flt(-3f, 3f) * Res.W;
                    v2PosAmend2[i, j].Y = RanHlp.Flt(-3f, 3f) * Res.W;
                }
            }
        }

        public void Draw(Vector2 _pos, bool _isHp0)
        {
            if (IsOver) return;

            for (int i = 0; i < BgNum; i++)
            {
                for (int j = 0; j < BNum; j++)
                {
                    // Bullet j of an arm is released once that arm's first bullet timer reaches j ×
                    // 0.9, e.g. bullet 3 is released at 2.7.
                    if (fTimes1[i, 0] >= j * itv)
                    {
                        if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                        {
                            // fTimes grows by ItvPlus / Res.W × 14 per frame and is then used as
                            // the step length, so bullets accelerate.
                            fTimes1[i, j] += Cfg.ItvPlus / Res.W * fSpdPrm;
                        }
                        // A stormed bullet's timer still advances, but the bullet is no longer
                        // rotated, moved, drawn or hit-tested.
                        if (IsStorm1[i,j]) { }
                        else DrawBlt1(i, j, _pos, _isHp0);

                        if (!_isHp0 && !Cfg.IsStatus_BraverCollided)
                        {
                            fTimes2[i, j] += Cfg.ItvPlus / Res.W * fSpdPrm;
                        }
                        if (IsStorm2[i,j]) { }
                            else DrawBlt2(i, j, _pos, _isHp0);
                    }
                }
            }

            // Bullet 24 of the last arm in set 1 is the final one released, so its position
            // decides when the pattern is done.
            v2Temp = v2BPos1[BgNum - 1, BNum - 1];
            if (v2Temp.X != 9999)
            {
                isLastSend = true;

                if (IsOutScr.Chk350(v2Temp)) IsOver = true;
            }

            if (isLastSend)
            {
                isLastSendPrm += MovTimeHlp.TElps;
                if (isLastSendPrm > isLastSendPrmLmt)
                    IsLastSend = true;
            }
        }

        private void DrawBlt1(int _Bg, int _B, Vector2 _pos, bool _isHp0)
        {
            // Rotation advances on every drawn frame, even while HP is zero, by the bomb-aware
            // rate × 440, and wraps to 0 at 3600.
            fRo1[_Bg, _B] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * spdRoPrm;
            if (fRo1[_Bg, _B] >= 3600) fRo1[_Bg, _B] = 0;
            intTempRo = System.Convert.ToInt32(fRo1[_Bg, _B]);
            // Convert.ToInt32 rounds, so 3599.6 becomes 3600; mapping that to 0 keeps the index
            // within 0–3599.
            if (intTempRo == 3600) intTempRo = 0;

            if (v2BPos1[_Bg, _B].X == 9999)
            {
                v2BPos1[_Bg, _B].X = _pos.X;
                v2BPos1[_Bg, _B].Y = _pos.Y;
            }

            // Positions accumulate: each frame adds heading × timer × ItvPlus.
            v2BPos1[_Bg, _B].X += Cir.c3600.x[intTempRo] * fTimes1[_Bg, _B] * Cfg.ItvPlus;
            v2BPos1[_Bg, _B].Y += Cir.c3600.y[intTempRo] * fTimes1[_Bg, _B] * Cfg.ItvPlus;

            // Off-screen bullets keep moving but are not drawn or hit-tested.
            if (IsOutScr.Chk030(v2BPos1[_Bg, _B])) return;

            fTempRo = -(Cir.c3600.ro[intTempRo] + Cir.c0360.ro[90]);
            DrawBlt(v2BPos1[_Bg, _B], fTempRo);
        }
        private void DrawBlt2(int _Bg, int _B, Vector2 _pos, bool _isHp0)
        {
            // Set 2 turns the opposite way; at or below 0 it restarts at 3600, which the check
            // below turns into index 0.
            fRo2[_Bg, _B] -= MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * spdRoPrm;
            if (fRo2[_Bg, _B] <= 0) fRo2[_Bg, _B] = 3600;
            intTempRo = System.Convert.ToInt32(fRo2[_Bg, _B]);
            if (intTempRo == 3600) intTempRo = 0;

            if (v2BPos2[_Bg, _B].X == 9999)
            {
                v2BPos2[_Bg, _B].X = _pos.X;
                v2BPos2[_Bg, _B].Y = _pos.Y;
            }

            v2BPos2[_Bg, _B].X += Cir.c3600.x[intTempRo] * fTimes2[_Bg, _B] * Cfg.ItvPlus;
            v2BPos2[_Bg, _B].Y += Cir.c3600.y[intTempRo] * fTimes2[_Bg, _B] * Cfg.ItvPlus;

            if (IsOutScr.Chk030(v2BPos2[_Bg, _B])) return;

            fTempRo = -(Cir.c3600.ro[intTempRo] + Cir.c0360.ro[90]);
            DrawBlt(v2BPos2[_Bg, _B], fTempRo);
        }
        private void DrawBlt(Vector2 _pos,float fRo)
        {
            Game1.Ctt.c.draw菱形紫(_pos, fRo, Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_pos);
        }

    }

}
