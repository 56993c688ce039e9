/*
 * Emits up to count dark particles from a given point, one for every 0.07 of accumulated elapsed
 * time. Each flies in a random direction from Cir.c0360 while shrinking. The effect ends when the
 * last slot spawns or when ottIsHp0 fires after hp falls to 0. Init must run before Draw, since
 * both Draw and IsOverChk index the arrays it allocates.
 */
using ContentSys;
using AldeRen;
using RalriNix;
using RalriNix._00_Hlp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace RalriNix._043_FA.Ptc
{
    public class PtcBoss1
    {
        public bool IsOver = false;
        const float spd0 = 10;
        public AldeRen.OTT ottIsHp0=new OTT(1);

        float itv = 0.07f;
        float fTime = 0;
        Vector2[] listBgPos;
        int count = 1000;
        float[] fTimes;
        float[] listScale;
        const float fTimesLmt = 1;
        int[] ranCir360;
        const float scaleDecPrm = 3;
        const float scaleDrawLmt = 0.6f;

        public PtcBoss1()
        {}
        public PtcBoss1(int _count)
        {
            count = _count;
        }

        Color c1 = new Color(255, 255, 255, 255);
        public void Init()
        {
            IsOver = false;
            ottIsHp0.Init();

            listBgPos = new Vector2[count];
            fTimes = new float[count];
            ranCir360 = new int[count];
            listScale = new float[count];
            fTime = 0;
            for (int c = 0; c < listBgPos.Length; c++)
            {
                listBgPos[c] = new Vector2(9999, 9999);
                listScale[c] = RanHlp.Flt(0.9f, 1f);
                fTimes[c] = 0;
            }
        }
        public void Draw(Vector2 _p, float _hp)
        {
            if (IsOver) return;
            IsOverChk(_hp);
            
            // Time advances only while hp is above 0, so at hp 0 no further particles are
            // released.
            if(_hp>0)fTime += MovTimeHlp.TElps;
            for (int e = 0; e < count; e++)
            {
                // Slot e falls due once fTime exceeds 0.07 * e. Slots fall due in index order, so
                // the first one not yet due ends the loop; with fTime 0.3, slots 0 to 4 are due.
                if (fTime > itv * e)
                {
                    if (listBgPos[e].X != 9999)
                    {
                        // Scale starts between 0.9 and 1 and loses 3 per second of TElps, so it
                        // falls below 0.6 after about 0.1 to 0.13 seconds, long before fTimes
                        // reaches 1. The check comes before the decrement, so the last drawn scale
                        // can be slightly under 0.6.
                        if (fTimes[e] < fTimesLmt && listScale[e] >= scaleDrawLmt)
                        {
                            listBgPos[e].X += Cir.c0360.cir[ranCir360[e]].X * Cfg.ItvPlus*spd0;
                            listBgPos[e].Y += Cir.c0360.cir[ranCir360[e]].Y * Cfg.ItvPlus * spd0;
                            fTimes[e] += MovTimeHlp.TElps;
                            listScale[e]
                                -= MovTimeHlp.TElps * scaleDecPrm;
                            Draw_Sub(listBgPos[e], listScale[e]);
                        }
                    }
                    else
                    {
                        listBgPos[e] = _p;
                        ranCir360[e] = RanHlp.Int(0, 360);
                    }
                }
                else
                {
                    return;
                }
            }
        }

        private void Draw_Sub(Vector2 _p,float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(
                Game1.sbBltA, _p, _scale, c1);
        }
        private void IsOverChk(float _hp)
        {
            if (_hp <= 0) if (ottIsHp0.Update(Cfg.ItvPlus))
                    IsOver = true;

            // Ends the effect as soon as the last slot spawns, which also stops drawing particles
            // still in flight. Indexing Length - 1 needs count to be at least 1.
            if (listBgPos[listBgPos.Length - 1].X != 9999) IsOver = true;
        }
    }
}
