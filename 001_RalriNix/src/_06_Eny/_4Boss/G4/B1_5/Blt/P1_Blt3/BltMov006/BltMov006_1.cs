/*
 * Launches up to 26 multi-way bullet emitters one after another. Each emitter starts at the enemy
 * position plus a random offset and spins at its own random rate. The constructor draws these
 * offsets and spin multipliers once per instance. Init resets the timer, the emitters and the spin
 * angles, and it must run before Draw, because Draw reads the emitter array that Init allocates.
 * Each Draw call advances the timer and creates slot c once the timer passes c times 0.025.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt3.BltMov006
{
    using Microsoft.Xna.Framework;

    using RalriNix._04_PtpHlp_Blt;

    using AldeRen;

    public class BltMov006_1
    {
        private const int Angel = 8;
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
        private float[] bltRoPrm;
        private float[] bltRo = new float[BNum];
        private Vector2 edPos;

        public BltMov03_MultiWays[] listBltMov;

        public BltMov006_1()
        {
            this.ranPosAmend = new Vector2[BNum];
            this.bltRoPrm = new float[BNum];

            for (int c = 0; c < this.ranPosAmend.Length; c++)
            {
                this.tempX = RanHlp.Flt(-3, 3);
                this.tempY = RanHlp.Flt(-3, 3);
                // Each offset component lies between -3 and 3 before scaling by Res.W. The offsets
                // are kept across Init calls, so every round reuses the same spawn pattern.
                this.ranPosAmend[c] = new Vector2(tempX, tempY) * Res.W;
                this.bltRoPrm[c] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Init(float _spd)
        {
            this.fTimes = 0f;
            this.spd    = _spd;
            // An X of 9999 marks the target as unset. Draw replaces it with Res.ScrCenter at the
            // first spawn, and later spawns in this round reuse that value.
            edPos       = new Vector2(9999f, 9999f);
            this.listBltMov = new BltMov03_MultiWays[BNum];
            for (int c = 0; c < BNum; this.bltRo[c] = 0f, c++) ;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus/Res.W;

            for (int c = 0; c < this.listBltMov.Length; c++)
            {
                if (fTimes > c * BltItv)
                {
                    if (this.listBltMov[c] == null)
                    {
                        if (this.edPos.X == 9999f) this.edPos = Res.ScrCenter;
                        this.listBltMov[c] = new BltMov03_MultiWays( _enyPos + ranPosAmend[c], edPos,  spd,  Angel,  BltCount);
                    }
                    bltRo[c] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt
                     (
                        Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * this.bltRoPrm[c];
                    this.listBltMov[c].Draw(bltRo[c]);
                }
                else return;
            }
        }
    }
}
