/*
 * Emits particles from a moving point. They are released one at a time at a fixed spacing, and
 * each flies off in a random whole-degree direction while shrinking. The emitter sets IsOver once
 * the last particle has been released.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_6
{
    public class EN_RedPtc
    {
        const float fTimesLmt = 1.2f;
        float itv = 0.07f;
        const float spd0 = 10f;
        const float scaleDecPrm = 0.5f;
        const float scaleDrawLmt = 0.02f;
        int count = 1000;

        public bool IsOver = false;
        float fTime = 0f;
        /// <summary>
        /// A particle whose X is 9999 has not been released yet.
        /// </summary>
        Vector2[] listBgPos;
        float[] fTimes;
        float[] listScale;
        int[] ranCir360;
        Color c1 = new Color(255, 255, 255, 255);
        public OTT ottIsHp0 = new OTT(1f);

        public EN_RedPtc() { }
        public EN_RedPtc(int _count) { count = _count; }

        public void Init()
        {
            IsOver = false;
            ottIsHp0.Init();

            listBgPos = new Vector2[count];
            fTimes = new float[count];
            ranCir360 = new int[count];
            listScale = new float[count];

            fTime = 0f;
            for (int i = 0; i < listBgPos.Length; i++)
            {
                listBgPos[i] = new Vector2(9999, 9999);
                listScale[i] = RanHlp.Flt(0.4f, 0.45f);

                fTimes[i] = 0f;
            }
        }


        public void Draw(Vector2 _p)
        {
            if (IsOver == true) return;
            else
            {
                fTime += MovTimeHlp.TElps;

                for (int i = 0; i < count; i++)
                {
                    // Particle i is released once fTime exceeds 0.07 × i, so with 100 particles
                    // the last one leaves after fTime passes 6.93. The return at the first
                    // unreleased particle means IsOverChk is reached only after all particles are
                    // out.
                    if (fTime > itv * i)
                    {
                        if (listBgPos[i].X == 9999)
                        {
                            listBgPos[i] = _p;
                            ranCir360[i] = RanHlp.Int(0, 360);
                        }
                        else
                        {
                            // Scale drops by 0.5 per unit of age, so a particle starting at 0.4
                            // falls below 0.02 at age 0.76, before the 1.2 age limit. Particles
                            // that fail this test are skipped but stay in the arrays.
                            if (fTimes[i] < fTimesLmt && listScale[i] >= scaleDrawLmt)
                            {
                                listBgPos[i].X += Cir.c0360.cir[ranCir360[i]].X * Cfg.ItvPlus * spd0;
                                listBgPos[i].Y += Cir.c0360.cir[ranCir360[i]].Y * Cfg.ItvPlus * spd0;
                                fTimes[i] += Cfg.ItvPlus / Res.W;

                                listScale[i] -= Cfg.ItvPlus / Res.W * scaleDecPrm;

                                Draw_Sub(listBgPos[i], listScale[i]);
                            }
                        }
                    }
                    else return;
                }
                IsOverChk(1);
            }
        }
        public void Draw_Sub(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c1);
        }

        /// <summary>
        /// Called with 1, so the hp branch does not fire from Draw. IsOver is set by the second
        /// check in the same call that releases the last particle; after that Draw returns at once,
        /// and particles still in flight are no longer drawn.
        /// </summary>
        void IsOverChk(float _hp)
        {
            if (_hp <= 0f) if (ottIsHp0.Update(Cfg.ItvPlus) == true) IsOver = true;
            if (listBgPos[listBgPos.Length - 1].X != 9999) IsOver = true;
        }
    }
}
