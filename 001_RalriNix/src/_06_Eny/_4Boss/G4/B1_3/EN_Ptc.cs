/*
 * Emits a timed stream of dark particles from a given point and restarts the whole cycle once the
 * last one has faded. Init sizes every per-particle array to count and marks each slot unlaunched
 * with X = 9999. Each Draw call advances the shared clock fTime, launches the slots whose turn has
 * come, then moves, ages, shrinks and draws the live ones. Init must run before Draw, because the
 * arrays are created there.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix;
using AldeRen;
using ContentSys;
using PathSys;

namespace RalriNix._06_Eny._4Boss.G4.B1_3
{
    public class EN_Ptc
    {
        int count = 1000;

        /// <summary>
        /// Launch spacing: particle i launches once fTime exceeds itv * i, so particle 10 waits for
        /// 0.7 s. The loop stops at the first slot that is not yet due.
        /// </summary>
        float itv = 0.07f;//单位：s 
        public OTT ottIsHp0 = new OTT(1);

        const float spd0 = 0.01f * 1000;

        public Boolean IsOver;

        float fTime;

        Vector2[] listBgPos;
        float[] fTimes;
        float[] listScale;
        const float fTimesLmt = 1;

        int[] ranCir360;

        const float scaleDecPrm = 3;
        const float scaleDrawLmt = 0.6f;

        Color c1 = new Color(255, 255, 255, 255);


        public EN_Ptc() { }


        public EN_Ptc(int _count) { count = _count; }

        public void Init()
        {
            IsOver = false;
            ottIsHp0.Init();

            listBgPos = new Vector2[count];
            fTimes = new float[count];
            ranCir360 = new int[count];
            listScale = new float[count];

            fTime = 0;

            for (int i = 0; i < listBgPos.Length; i++)
            {
                listBgPos[i] = new Vector2(9999, 9999);
                listScale[i] = RanHlp.Flt(0.9f, 1);
                fTimes[i] = 0;
            }
        }

        public void Draw(Vector2 _p)
        {
            if (IsOver) return;

            fTime += MovTimeHlp.TElps;

            for (int i = 0; i < count; i++)
            {
                if (i == count - 1)
                {
                    // On the last slot only: once it has launched and faded, Init resets every
                    // particle and sets fTime to 0, so the itv check below fails and this frame
                    // ends.
                    if ((fTimes[i] < fTimesLmt) && (listScale[i] >= scaleDrawLmt)) { }
                    else Init();
                }

                if (fTime > (itv * i))
                {
                    if (listBgPos[i].X != 9999)
                    {
                        if ((fTimes[i] < fTimesLmt) && (listScale[i] >= scaleDrawLmt))
                        {
                            listBgPos[i].X = listBgPos[i].X + Cir.c0360.cir[ranCir360[i]].X * Cfg.ItvPlus * spd0; ;
                            listBgPos[i].Y = listBgPos[i].Y + Cir.c0360.cir[ranCir360[i]].Y * Cfg.ItvPlus * spd0; ;
                            fTimes[i] = fTimes[i] + Cfg.ItvPlus / Res.W;
                            // Scale falls three times as fast as age grows. From a start of 0.95
                            // it drops below 0.6 once age passes about 0.117, well before the age
                            // limit of 1. The particle is then hidden until the next Init.
                            listScale[i] = listScale[i] - Cfg.ItvPlus / Res.W * scaleDecPrm;
                            Draw_Sub(listBgPos[i], listScale[i]);
                        }
                    }
                    else
                    {
                        // The launch frame only places the particle and picks its direction; it is
                        // first drawn on the next call.
                        listBgPos[i] = _p;
                        ranCir360[i] = RanHlp.Int(0, 360);
                    }
                }
                else
                {
                    return;
                }
            }
        }

        public void Draw_Sub(Vector2 _p,float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c1);
        }

        void IsOverChk(float _hp)
        {
            if (_hp <= 0f) if (ottIsHp0.Update(Cfg.ItvPlus)) IsOver = true;
            // Also ends the effect as soon as the last particle has launched.
            if (listBgPos[listBgPos.Length - 1].X != 9999) IsOver = true;
        }
    }
}
