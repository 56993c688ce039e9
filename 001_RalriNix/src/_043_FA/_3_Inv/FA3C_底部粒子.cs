/*
 * Emits a one-shot burst of up to count particles (100 by default) from a moving point, much as
 * FA2C_底部粒子 does. Here there is only a SpriteBatch draw path, c1 is fainter, and every timer, move
 * and shrink step is scaled by Cfg.ItvPlus / Res.W. Slots start in turn as fTime passes itv times
 * their index and move in a random direction. They stop drawing once their age reaches fTimesLmt
 * or their scale drops below scaleDrawLmt. Init must run before Draw.
 */
using Microsoft.Xna.Framework;
using ContentSys.FA;
using Microsoft.Xna.Framework.Input;
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._043_FA._3_Inv
{
    public class FA3C_底部粒子
    {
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
        Color c1 = new Color(15, 15, 15, 15);

        public FA3C_底部粒子()
        { }
        public FA3C_底部粒子(int _count)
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
                listBgPos[i] = new Vector2(9999, 9999);
                listScale[i] = RanHlp.Flt(0.9f, 1f);
                fTimes[i] = 0;
            }
        }
        public void Draw(SpriteBatch _sb, Vector2 _p, float _hp)
        {
            if (IsOver) return;
            // At HP zero or below, the timer stops, so no new slots start. ottIsHp0 meanwhile
            // counts toward setting IsOver, after which Draw returns at once.
            if (_hp <= 0f)
                if (ottIsHp0.Update(Cfg.ItvPlus))
                    IsOver = true;
            if (_hp > 0f)
                fTime += Cfg.ItvPlus / Res.W;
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
                                    listBgPos[i].X += Cir.c0360.cir[ranCir360[i]].X * Cfg.ItvPlus * spd0 / Res.W;
                                    listBgPos[i].Y += Cir.c0360.cir[ranCir360[i]].Y * Cfg.ItvPlus * spd0 / Res.W;
                                    fTimes[i] += Cfg.ItvPlus / Res.W;
                                    // Each call shrinks the scale by three times the age step. A
                                    // particle starting at 0.9 therefore stops drawing once its
                                    // age has grown by about 0.1.
                                    listScale[i] -= Cfg.ItvPlus / Res.W * scaleDecPrm;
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
        public void Draw_Sub(SpriteBatch _sb, Vector2 _p, float _scale)
        {

            Game1.Ctt.c.DrawDarkPtc(_sb, _p, _scale, c1);
        }
    }
}
