/*
 * Emits a stream of particles from a moving point. Each Draw releases one more particle for every
 * 70 ms of elapsed time, at the given position and in a random direction. It then moves, ages,
 * shrinks and draws each live particle. Init allocates the per-particle arrays and must run before
 * Draw. The emitter marks itself over once its last particle has spawned.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_8
{
    public class EN_RedPtc
    {
        private float itv = 70 / 1000f;
        /// <summary>
        /// Default particle count. The int constructor overrides it before Init sizes the arrays.
        /// </summary>
        private int count = 1000;

        private Color c1 = new Color(255, 255, 255, 255);
        public bool IsOver;

        private float fTime;
        private Vector2[] listBgPos;
        private float[] fTimes;
        private float[] listScale;

        private const float spd0 = 10;
        private const float fTimesLmt = 1.2f;

        public EN_RedPtc() { }
        public EN_RedPtc(int _count) { count = _count; }

        public OTT ottIsHp0 = new OTT(1);



        private int[] ranCir360;
        private const float scaleDecPrm = 0.5f;
        private const float scaleDrawLmt = 0.020f;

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
                // An X of 9999 marks a slot that hasn't spawned yet.
                listBgPos[c] = new Vector2(9999, 9999);
                // Starting scale falls between 0.400 and 0.450. Draw shows how long that lasts.
                listScale[c] = RanHlp.Flt(0.400f, 0.450f);
                fTimes[c] = 0;
            }
        }

        public void Draw(Vector2 _p)
        {
            if (IsOver) return;

            fTime += MovTimeHlp.TElps;

            for (int d = 0; d < count; d++)
            {
                // Particle d becomes due after d × 70 ms. The first particle not yet due ends the
                // call, which also skips IsOverChk.
                if (fTime > itv * d)
                {
                    if (listBgPos[d].X != 9999)
                    {
                        // Scale drops 0.5 per unit of age, so a start of 0.40 to 0.45 reaches
                        // 0.020 at an age of 0.76 to 0.86. That is before the 1.2 limit, so the
                        // scale check is what ends a particle. It then stays in place, undrawn.
                        if (fTimes[d] < fTimesLmt && listScale[d] >= scaleDrawLmt)
                        {
                            listBgPos[d].X += Cir.c0360.cir[ranCir360[d]].X * Cfg.ItvPlus * spd0;
                            listBgPos[d].Y += Cir.c0360.cir[ranCir360[d]].Y * Cfg.ItvPlus * spd0;

                            fTimes[d] += Cfg.ItvPlus / Res.W;
                            listScale[d] -= (Cfg.ItvPlus / Res.W) * scaleDecPrm;

                            Draw_Sub(listBgPos[d], listScale[d]);
                        }
                    }
                    else
                    {
                        // A newly spawned particle gets its position and direction here but is
                        // first drawn on the next call.
                        listBgPos[d] = _p;
                        ranCir360[d] = RanHlp.Int(0, 360);
                    }
                }
                else return;
            }
            IsOverChk(1);
        }

        public void Draw_Sub(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c1);
        }

        private void IsOverChk(float _hp)
        {
            if (_hp <= 0)
                if (ottIsHp0.Update(Cfg.ItvPlus))
                    IsOver = true;

            // Set as soon as the last slot spawns. Draw then returns at once, so particles still
            // in flight stop drawing.
            if (listBgPos[listBgPos.Length - 1].X != 9999)
                IsOver = true;
        }
    }
}
