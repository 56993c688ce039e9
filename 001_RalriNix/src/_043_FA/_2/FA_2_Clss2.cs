/*
 * Emits a trail of fading particles at a moving point. While HP is above zero, a clock releases
 * one particle every 0.07 units in index order. Each released particle drifts in a random
 * direction from where the point was at release and shrinks until it is culled. Once HP reaches
 * zero, releases stop, and IsOver is set when ottIsHp0.Update returns true, after which Draw
 * returns at once.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._043_FA._2
{
    //底部粒子
    public class FA2C_底部粒子
    {
        const float spd0 = 10f;
        public bool IsOver;
        private float fTime;
        private Vector2[] listBgPos;
        private float[] fTimes;
        private float[] listScale;
        const float fTimesLmt = 1f;

        private int[] ranCir360;

        const float scaleDecPrm = 3f;
        const float scaleDrawLmt = 0.6f;

        public OTT ottIsHp0 = new OTT(1f);

        float itv = 0.07f;

        int count = 100;

        Color c1 = new Color(200, 200, 200, 200);

        public FA2C_底部粒子() { }
        public FA2C_底部粒子(int _count) { this.count = _count; }

        public void Init()
        {
            this.IsOver = false;

            this.ottIsHp0.Init();

            this.listBgPos = new Vector2[this.count];
            this.fTimes = new float[this.count];
            this.ranCir360 = new int[this.count];
            this.listScale = new float[this.count];

            this.fTime = 0;

            for (int i = 0; i < this.listBgPos.Length; i++)
            {
                // An X of 9999 marks a particle not yet released; Init must run before Draw
                // because it allocates the arrays.
                this.listBgPos[i] = new Vector2(9999f, 9999f);
                this.listScale[i] = RanHlp.Flt(0.9f, 1f);
                this.fTimes[i] = 0f;
            }
        }

        public void Draw(Vector2 _p, float _hp)
        {
            if (this.IsOver) return;
            if (_hp <= 0) if (this.ottIsHp0.Update(Cfg.ItvPlus)) this.IsOver = true;

            if (_hp > 0) this.fTime += Cfg.ItvPlus / Res.W;


            for (int i = 0; i < this.count; i++)
            {
                // Particle i is released once fTime > 0.07 * i (particle 10 after 0.7), and the
                // loop stops at the first particle not yet due.
                if (this.fTime > this.itv * i)
                {
                    if (this.listBgPos[i].X != 9999f)
                    {
                        // Starting scale (0.9 to 1.0) falls by 3 per TElps unit, so it reaches the
                        // 0.6 floor after 0.1 to about 0.13, well before the age limit of 1. A
                        // culled particle is never reused until Init.
                        if (this.fTimes[i] < fTimesLmt && this.listScale[i] >= scaleDrawLmt)
                        {
                            this.listBgPos[i].X += Cir.c0360.cir[this.ranCir360[i]].X * Cfg.ItvPlus * spd0 / Res.W;
                            this.listBgPos[i].Y += Cir.c0360.cir[this.ranCir360[i]].Y * Cfg.ItvPlus * spd0 / Res.W;
                            this.fTimes[i] += MovTimeHlp.TElps;
                            this.listScale[i] -= MovTimeHlp.TElps * scaleDecPrm;
                            Draw_Sub(this.listBgPos[i], this.listScale[i]);
                        }
                    }
                    else
                    {
                        // A particle is placed on release and first drawn on the next call.
                        this.listBgPos[i] = _p;
                        this.ranCir360[i] = RanHlp.Int(0, 360);
                    }
                }
                else break;
            }
        }

        public void Draw_Sub(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbNM, _p, _scale, this.c1);
        }
    }
}
