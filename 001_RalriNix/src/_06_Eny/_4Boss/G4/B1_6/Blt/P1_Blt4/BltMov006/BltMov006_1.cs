/*
 * Creates up to 26 BltMov03_MultiWays objects, one after another: object i is built when fTimes
 * first exceeds i * 0.025, and from then on it is drawn every frame with a spin angle kept here.
 * Each object starts at the enemy position plus a fixed random offset and receives the shared
 * target point, the speed passed to Init, Angel and BltCount. Init must be called before Draw
 * because it allocates listBltMov.
 */
using System;
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt4.BltMov006
{
    public class BltMov006_1
    {
        private const Int32 Angel = 8;
        private const Int32 BNum = 26;
        private const Int32 BltCount = 11;
        private const Single BltItv = 0.025f;
        private Single tempX;
        private Single tempY;
        private Single fTimes = 0;
        private Vector2[] ranPosAmend;
        private Single spd;
        private float[] bltRo = new float[BNum];
        private float[] bltRoPrm;
        private const float bltRoPrm_Min = 35;
        private const float bltRoPrm_Max = 45;
        private Vector2 edPos;
        public BltMov03_MultiWays[] listBltMov;

        /// <summary>
        /// Offsets (up to 3 * Res.W on each axis) and spin factors (35 to 45) are rolled once here,
        /// so every Init reuses them.
        /// </summary>
        public BltMov006_1()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];
            for (Int32 i = 0; i < ranPosAmend.Length; i++)
            {
                tempX = RanHlp.Flt(-3f, 3f);
                tempY = RanHlp.Flt(-3f, 3f);
                ranPosAmend[i] = new Vector2(tempX, tempY) * Res.W;
                bltRoPrm[i] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Init(Single _spd)
        {
            fTimes = 0;
            spd = _spd;
            // An X of 9999 means no target yet. The first object created sets the target to
            // Res.ScrCenter, and later objects reuse that point until the next Init.
            edPos = new Vector2(9999, 9999);
            listBltMov = new BltMov03_MultiWays[BNum];
            for (Int32 i = 0; i < BNum; i++)
            {
                bltRo[i] = 0;
            }
        }

        public void Draw(Vector2 _enyPos, Boolean _isHp0)
        {
            // The clock stops while _isHp0 is true, but objects already created keep drawing.
            if (_isHp0 == false) fTimes += Cfg.ItvPlus / Res.W;
            for (Int32 i = 0; i < listBltMov.Length; i++)
            {
                if (fTimes > i * BltItv)
                {
                    if (listBltMov[i] == null)
                    {
                        if (edPos.X == 9999)
                            edPos = Res.ScrCenter;

                        listBltMov[i]
                            = new BltMov03_MultiWays(_enyPos + ranPosAmend[i],
                                edPos, spd,
                                Angel, BltCount);
                    }

                    // The spin grows by the bomb-dependent rate from MovTimeHlp times this slot's
                    // own factor.
                    bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)
                         * bltRoPrm[i];

                    listBltMov[i].Draw(bltRo[i]);
                }
                else { return; }
            }
        }
    }
}
