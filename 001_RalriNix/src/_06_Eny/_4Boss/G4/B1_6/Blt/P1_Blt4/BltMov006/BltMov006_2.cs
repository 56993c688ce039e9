/*
 * Creates up to 26 BltMov03_MultiWays objects in turn. Slot i is built when fTimes first exceeds i
 * * 0.025 and is drawn every frame after that with its own spin. It differs from BltMov006_1 only
 * in passing an Angel of 6. Each object starts at the enemy position plus a fixed random offset
 * and aims at a target that is shared until the next Init. Init must run before Draw, because it
 * allocates listBltMov.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Blt.P1_Blt4.BltMov006
{
    public class BltMov006_2
    {
        private const Int32 Angel = 6;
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
        /// The random offsets and spin factors are fixed at construction and kept across Init
        /// calls.
        /// </summary>
        public BltMov006_2()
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
            // An X of 9999 means the target is unset. It becomes Res.ScrCenter when the first
            // object is created.
            edPos = new Vector2(9999, 9999);
            listBltMov = new BltMov03_MultiWays[BNum];
            for (Int32 i = 0; i < BNum; i++)
            {
                bltRo[i] = 0;
            }
        }

        public void Draw(Vector2 _enyPos, Boolean _isHp0)
        {
            // No new objects are created while _isHp0 is true, because the clock stops.
            if (_isHp0 == false) fTimes += Cfg.ItvPlus / Res.W;
            // Slots fill in index order, so the first slot not yet due ends the loop.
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
                    bltRo[i] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)
                         * bltRoPrm[i];

                    listBltMov[i].Draw(bltRo[i]);
                }
                else { return; }
            }
        }
    }
}
