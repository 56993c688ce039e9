/*
 * Same particle burst as PtcBoss1, but with no hp input, and it loops. Time advances on every Draw
 * call while IsOver is false, and lifetime and shrink use Cfg.ItvPlus / Res.W in place of
 * MovTimeHlp.TElps. Once every slot has fallen due and the last particle is no longer drawable,
 * Init resets all slots, so emission starts again from slot 0.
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
    public class PtcBoss2
    {
        public bool IsOver = false;
        const float spd0 = 10;
        public AldeRen.OTT ottIsHp0 = new OTT(1);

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

        public PtcBoss2()
        {}
        public PtcBoss2(int _count)
        {
            count = _count;
        }

        Color c1 = new Color(255, 255, 255, 255);
        /// <summary>
        /// Also called from Draw to restart the cycle. It reallocates every array, so all slot
        /// state from the previous cycle is discarded.
        /// </summary>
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
        public void Draw(Vector2 _p)
        {
            if (IsOver) return;

            fTime += MovTimeHlp.TElps;
            for (int e = 0; e < count; e++)
            {
                // This is checked before the due test, so it acts only when the loop reaches the
                // last slot, that is, when all earlier slots are due. An unspawned last slot still
                // has fTimes 0 and scale of at least 0.9, so the reset waits until that particle
                // has spawned and expired. After Init, fTime is 0 and the due test below returns.
                if (e == count-1)   if (!(fTimes[e] < fTimesLmt 
                                    && listScale[e] >= scaleDrawLmt)) Init();

                if (fTime > itv * e)
                {
                    if (listBgPos[e].X != 9999)
                    {
                        if (fTimes[e] < fTimesLmt && listScale[e] >= scaleDrawLmt)
                        {
                            listBgPos[e].X += Cir.c0360.cir[ranCir360[e]].X * Cfg.ItvPlus * spd0;
                            listBgPos[e].Y += Cir.c0360.cir[ranCir360[e]].Y * Cfg.ItvPlus * spd0;
                            // Lifetime and shrink both advance by Cfg.ItvPlus / Res.W per frame,
                            // so their speed follows those values, not MovTimeHlp.TElps.
                            fTimes[e] += Cfg.ItvPlus / Res.W;
                            listScale[e]
                                -= Cfg.ItvPlus / Res.W * scaleDecPrm;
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

        public void Draw_Sub(Vector2 _p,float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(
                Game1.sbBltA, _p, _scale, c1);
        }
        private void IsOverChk(float _hp)
        {
            if (_hp <= 0) if (ottIsHp0.Update(Cfg.ItvPlus))
                    IsOver = true;

            if (listBgPos[listBgPos.Length - 1].X != 9999) IsOver = true;
        }
    }
}
