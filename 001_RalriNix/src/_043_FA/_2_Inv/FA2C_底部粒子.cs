/*
 * Emits a one-shot burst of particles from a moving point. Up to count slots (100 by default)
 * start in turn as an internal timer passes itv times the slot index, and each takes the point's
 * current position and a random direction. A started particle moves, ages and shrinks on each
 * call, and is drawn in c1 until its age reaches fTimesLmt or its scale falls below scaleDrawLmt.
 * Slots are never reused. Init must run before Draw, because it allocates the arrays.
 */
using Microsoft.Xna.Framework;
using ContentSys.FA;
using Microsoft.Xna.Framework.Input;
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._043_FA._2_Inv
{
    public class FA2C_底部粒子
    {
        /// <summary>
        /// Counts while HP is zero or below. When its Update reports true, IsOver is set and
        /// drawing stops until Init.
        /// </summary>
        public OTT ottIsHp0 = new OTT(1f);
        const float spd0 = 10f;
        float itv = 0.07f;
        float fTime;
        Vector2[] listBgPos;
        float[] fTimes;
        float[] listScale;
        public bool IsOver;

        const float fTimesLmt = 1f;
        int[] ranCir360;
        const float scaleDecPrm = 3;
        const float scaleDrawLmt = 0.6f;

        int count = 100;
        Color c1 = new Color(80, 80, 80, 80);

        public FA2C_底部粒子()
        { }
        public FA2C_底部粒子(int _count)
        {
            count = _count;
        }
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
                // 9999 in X marks a slot that has not started.
                listBgPos[i] = new Vector2(9999, 9999);
                listScale[i] = RanHlp.Flt(0.9f, 1f);
                fTimes[i] = 0;
            }
        }        
        public void Draw(Vector2 _p, float _hp)
        {
            if (IsOver) return;
            if (_hp <= 0f)
                if (ottIsHp0.Update(Cfg.ItvPlus))
                    IsOver = true;
            // The timer runs only while _hp is above zero, so no new slots start after that while
            // started ones keep moving.
            if (_hp > 0f)
                fTime += Cfg.ItvPlus / Res.W;
            for (int i = 0; i < count; i++)
            {
                // Thresholds rise with i, so the first slot not yet due ends the loop. With itv
                // 0.07, slot 10 waits until fTime passes 0.7, and slot 99 until 6.93.
                if (fTime > itv * i)
                {
                    if (listBgPos[i].X != 9999)
                    {
                        if (fTimes[i] < fTimesLmt)

                            if (listScale[i] >= scaleDrawLmt)
                            {
                                {
                                    listBgPos[i].X += Cir.c0360.cir[ranCir360[i]].X * Cfg.ItvPlus * spd0 / Res.W;
                                    listBgPos[i].Y += Cir.c0360.cir[ranCir360[i]].Y * Cfg.ItvPlus * spd0 / Res.W;
                                    fTimes[i] += MovTimeHlp.TElps;
                                    // Scale is checked before it shrinks, so the last drawn size
                                    // can dip just under 0.6. Starting from 0.9 and shrinking at 3
                                    // per unit, that point comes after about 0.1 of summed TElps.
                                    listScale[i] -= MovTimeHlp.TElps * scaleDecPrm;
                                    Draw_Sub(listBgPos[i], listScale[i]);
                                }
                            }
                    }
                    else
                    {
                        listBgPos[i] = _p;
                        ranCir360[i] = RanHlp.Int(0, 360);
                    }
                }
                else return;
            }
        }
        /// <summary>
        /// Unlike the overload above, this one advances fTime by MovTimeHlp.TElps whatever _hp is,
        /// never sets IsOver, and moves particles without dividing by Res.W.
        /// </summary>
        public void Draw(SpriteBatch _sb, Vector2 _p, float _hp)
        {
            if (IsOver) return;
            fTime += MovTimeHlp.TElps;
            for (int i = 0; i < count; i++)
            {
                if (fTime > itv * i)
                {
                    if (listBgPos[i].X != 9999)
                    {
                        if (fTimes[i] < fTimesLmt)

                            if (listScale[i] >= scaleDrawLmt)
                            {
                                {
                                    listBgPos[i].X += Cir.c0360.cir[ranCir360[i]].X * Cfg.ItvPlus * spd0;
                                    listBgPos[i].Y += Cir.c0360.cir[ranCir360[i]].Y * Cfg.ItvPlus * spd0;
                                    fTimes[i] += MovTimeHlp.TElps;
                                    listScale[i] -= MovTimeHlp.TElps * scaleDecPrm;
                                    Draw_Sub(_sb, listBgPos[i], listScale[i]);
                                }
                            }
                    }
                    else
                    {
                        listBgPos[i] = _p;
                        ranCir360[i] = RanHlp.Int(0, 360);
                    }
                }
                else return;
            }
        }
        public void Draw_Sub(Vector2 _p, float _scale)
        {

            // Draws through Game1.sbNM; the other Draw_Sub uses the batch it is given.
            Game1.Ctt.c.DrawDarkPtc(Game1.sbNM, _p, _scale, c1);
        }
        public void Draw_Sub(SpriteBatch _sb, Vector2 _p, float _scale)
        {

            Game1.Ctt.c.DrawDarkPtc(_sb, _p, _scale, c1);
        }
    }
}
