/*
 * Emits dark particles from a point. Slot i spawns once fTime passes 0.07 * i, then drifts in a
 * random direction while shrinking, and stops when its scale falls below 0.6 or its life reaches
 * 1. While hp is zero or below, no new slots spawn, and once ottIsHp0 fires, IsOver stops all
 * drawing. Init must run before Draw, because it allocates the arrays.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;

namespace RalriNix._043_FA._1_Inv
{
    public class FA1C_底部粒子
    {
        private const float spd0 = 10;

        public bool IsOver;
        public OTT ottIsHp0 = new OTT(1);
        private float fTime;
        private float itv = 0.07f;

        private int count = 100;
        private Vector2[] listBgPos;
        private float[] fTimes;
        private float[] listScale;
        private const float fTimesLmt = 1; 

        private int[] ranCir360;
        private const float scaleDecPrm = 3f;

        private const float scaleDrawLmt = 0.6f;

        private Color c1 = new Color(50, 50, 50, 50);

        public FA1C_底部粒子() { }
        public FA1C_底部粒子(int _count)
        {
            this.count = _count;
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
                // An X of 9999 marks a slot that has not spawned yet; Draw replaces it with the
                // emitter point on the first call where the slot is due.
                listBgPos[i] = new Vector2(9999, 9999);
                listScale[i] = RanHlp.Flt(0.9f, 1f);
                fTimes[i] = 0;
            }
        }

        public void Draw(Vector2 _p, float _hp)
        {
            if (IsOver) return;
            if (_hp<=0) if (ottIsHp0.Update(Cfg.ItvPlus)) IsOver = true;
            if (_hp > 0) fTime += Cfg.ItvPlus / Res.W;
            for (int i = 0; i < count; i++)
            {
                // Slots come due in index order, so the first slot that is not yet due ends the
                // loop. At an fTime of 0.5, slots 0 to 7 are due, since 0.07 * 7 = 0.49.
                if (fTime > itv * i)
                {
                    if (listBgPos[i].X != 9999)
                    {
                        // Scale is the limit that ends a particle first. Starting at 0.9 and
                        // losing 3 per unit of time, it drops below 0.6 after 0.1, long before
                        // fTimes reaches 1. A finished slot keeps its position, so it never spawns
                        // again until Init runs.
                        if (fTimes[i] < fTimesLmt && listScale[i] >= scaleDrawLmt)
                        {
                            listBgPos[i].X += Cir.c0360.cir[ranCir360[i]].X * Cfg.ItvPlus * spd0 / Res.W;
                            listBgPos[i].Y += Cir.c0360.cir[ranCir360[i]].Y * Cfg.ItvPlus * spd0 / Res.W;
                            fTimes[i] += MovTimeHlp.TElps;
                            listScale[i] -= MovTimeHlp.TElps * scaleDecPrm;
                            Draw_Sub(listBgPos[i], listScale[i]);
                        }
                    }
                    else
                    {
                        // A new particle starts at the current emitter point and is neither moved
                        // nor drawn until the next call.
                        listBgPos[i] = _p;
                        ranCir360[i] = RanHlp.Int(0, 360);
                    }
                }
                else { return; }
            }
        }

        /// <summary>
        /// Works like the other Draw but takes an explicit SpriteBatch. Here the emitter clock
        /// advances by MovTimeHlp.TElps, particle life advances by Cfg.ItvPlus / Res.W, and motion
        /// is not divided by Res.W.
        /// </summary>
        public void Draw(SpriteBatch _sb, Vector2 _p, float _hp)
        {
            if (IsOver) return;
            if (_hp <= 0f) if (ottIsHp0.Update(Cfg.ItvPlus)) IsOver = true;
            if (_hp > 0) fTime += MovTimeHlp.TElps;
            for (int i = 0; i < count; i++)
            {
                if (fTime > itv * i)
                {
                    if (listBgPos[i].X != 9999)
                    {
                        if (fTimes[i] < fTimesLmt && listScale[i] >= scaleDrawLmt)
                        {
                            listBgPos[i].X += Cir.c0360.cir[ranCir360[i]].X * Cfg.ItvPlus * spd0;
                            listBgPos[i].Y += Cir.c0360.cir[ranCir360[i]].Y * Cfg.ItvPlus * spd0;
                            fTimes[i] += Cfg.ItvPlus / Res.W;
                            listScale[i] -= Cfg.ItvPlus / Res.W * scaleDecPrm;
                            Draw_Sub(_sb, listBgPos[i], listScale[i]);
                        }
                    }
                    else
                    {
                        listBgPos[i] = _p;
                        ranCir360[i] = RanHlp.Int(0, 360);
                    }
                }
                else { return; }
            }
        }

        public void Draw_Sub(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbNM, _p, _scale,c1);
        }
        public void Draw_Sub(SpriteBatch _sb, Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(_sb, _p, _scale,c1);
        }
    }//c
}//ns
