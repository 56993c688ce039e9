/*
 * Drives a staggered volley of up to 26 BltMov03_MultiWays emitters. The constructor fixes a
 * random start offset and a rotation-rate multiplier for each slot. Init resets the timer, speed,
 * target and slots. Each Draw call advances the timer, builds any emitter whose start time has
 * passed, then spins and draws it. Init must run before the first Draw, because listBltMov stays
 * null until Init allocates it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3.BltMov006
{
    public class BltMov006_1
    {
        private const int Angel = 8;
        private const int BNum = 26;
        private const int BltCount = 11;
        private const float BltItv = 0.025f;
        private const float bltRoPrm_Min = 35, bltRoPrm_Max = 45;

        private float[] bltRo = new float[BNum];
        private float spd;
        private float tempX, tempY;
        private float fTimes;
        private Vector2[] ranPosAmend;
        private float[] bltRoPrm;
        private Vector2 edPos;
        public BltMov03_MultiWays[] listBltMov;

        public BltMov006_1()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];

            for (int i = 0; i < ranPosAmend.Length; i++)
            {
                // Offsets and multipliers are drawn here, once per instance, and not in Init, so
                // every restart reuses the same spread, scaled by Res.W.
                tempX = AldeRen.RanHlp.Flt(-3, 3);
                tempY = AldeRen.RanHlp.Flt(-3, 3);
                ranPosAmend[i] = new Vector2(tempX, tempY) * AldeRen.Res.W;
                bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Init(float _spd)
        {
            fTimes = 0;
            spd = _spd;
            edPos = new Vector2(9999, 9999);
            listBltMov = new BltMov03_MultiWays[BNum];

            for (int i = 0; i < BNum; i++) bltRo[i] = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if(!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;
            
            for (int i = 0; i < listBltMov.Length; i++)
            {
                // Slot i starts once fTimes exceeds i × 0.025, so slot 4 starts after 0.1. A later
                // slot cannot be due before an earlier one, so the loop returns at the first slot
                // that isn't due.
                if (fTimes > i * BltItv)
                {
                    if (listBltMov[i] == null)
                    {
                        if (edPos.X == 9999) edPos = AldeRen.Res.ScrCenter;
                        listBltMov[i] = new BltMov03_MultiWays(_enyPos + ranPosAmend[i], edPos, spd, Angel, BltCount);
                    }

                    // The slot's rotation grows each frame by the rate from
                    // MovFctPerSec_RoSpd_EnyBlt, given the bomb state, times that slot's own
                    // multiplier.
                    bltRo[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];
                    listBltMov[i].Draw(bltRo[i]);
                }
                else return;
            }
        }
    }
}
