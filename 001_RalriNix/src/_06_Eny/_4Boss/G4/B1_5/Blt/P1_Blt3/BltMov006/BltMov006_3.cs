/*
 * Fires a staggered wave of 26 multi-way emitters, each created with 5 as its fourth constructor
 * argument. Per-slot random spawn offsets and spin rates are drawn once in the constructor and
 * survive Init. Init must precede Draw: it allocates the emitter array, resets the timer and
 * angles, and marks the target unset. Draw then creates, spins and draws every slot whose start
 * time has passed.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt3.BltMov006
{
    using Microsoft.Xna.Framework;

    using RalriNix._04_PtpHlp_Blt;

    using AldeRen;

    public class BltMov006_3
    {
        private const int Angel = 5;
        private const int BNum = 26;
        private const int BltCount = 11;
        private const float BltItv = 0.025f;

        private const float bltRoPrm_Min = 35f;
        private const float bltRoPrm_Max = 45f;

        private float spd;
        private float tempX;
        private float tempY;

        private float fTimes;
        private Vector2[] ranPosAmend;
        private float[]   bltRoPrm;
        private float[] bltRo = new float[BNum];
        private Vector2 edPos;

        public BltMov03_MultiWays[] listBltMov;

        public BltMov006_3()
        {
            this.ranPosAmend = new Vector2[BNum];
            this.bltRoPrm    = new float[BNum];

            for (int c = 0; c < this.ranPosAmend.Length; c++)
            {
                this.tempX = RanHlp.Flt(-3, 3);
                this.tempY = RanHlp.Flt(-3, 3);
                this.ranPosAmend[c] = new Vector2(tempX, tempY) * Res.W;
                this.bltRoPrm[c]    = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Init(float _spd)
        {
            this.fTimes = 0f;
            this.spd    = _spd;
            edPos = new Vector2(9999f, 9999f);
            this.listBltMov = new BltMov03_MultiWays[BNum];
            for (int c = 0; c < BNum; this.bltRo[c] = 0f, c++) ;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Only this line moves the timer, so a call with _isHp0 true creates no new emitter.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;

            for (int c = 0; c < this.listBltMov.Length; c++)
            {
                // Slot c starts when fTimes passes c * 0.025. Because later slots always have
                // higher thresholds, returning at the first slot that is not due skips nothing
                // that should run.
                if (fTimes > c * BltItv)
                {
                    if (this.listBltMov[c] == null)
                    {
                        // The target is read only at the first spawn after Init. Later spawns in
                        // the same round keep it even if Res.ScrCenter changes.
                        if (this.edPos.X == 9999f) this.edPos = Res.ScrCenter;
                        this.listBltMov[c] = 
                        new BltMov03_MultiWays
                        ( 
                            _enyPos + ranPosAmend[c], 
                            edPos, 
                            spd, 
                            Angel,
                            BltCount
                         );
                    }
                    // bltRo[c] holds the total spin since Init, not a per-frame step. Init zeroes
                    // it, and each call adds the helper's factor times the slot's multiplier drawn
                    // from 35 to 45.
                    bltRo[c] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * this.bltRoPrm[c];
		            // The emitter receives the accumulated angle every call, so slots started at
		            // different times carry different angles.
		            this.listBltMov[c].Draw(bltRo[c]);
                }
                else return;
            }
        }
    }
}
