/*
 * Emits a stream of shrinking particles from a given point. Init sizes the per-particle arrays and
 * parks every particle at the 9999 sentinel. Each Draw call launches one more particle every itv
 * of accumulated time and moves the live ones outward in a fixed random direction while they
 * shrink. Once the last particle has faded, Draw restarts the whole stream through Init.
 */
using RalriNix;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_7
{
    public class EN_Ptc
    {
        /// <summary>
        /// Timer that IsOverChk ticks while hp is at or below zero; Init resets it.
        /// </summary>
        public AldeRen.OTT ottIsHp0 = new AldeRen.OTT(1f);
        float itv = 0.07f;
        /// <summary>
        /// Particle count; particle i launches when fTime passes itv*i, so with 1000 and 0.07 the
        /// last one starts once fTime exceeds 69.93.
        /// </summary>
        int count = 1000;
        public bool IsOver;

        public EN_Ptc() { }

        public EN_Ptc(int _count)
        {
            count = _count;
        }

        float fTime;
        Vector2[] listBgPos;
        float[] fTimes;
        float[] listScale;
        const float spd0 = 10f;
        const float fTimesLmt = 1.0f;
        int[] ranCir360;
        const float scaleDecPrm = 3.0f;
        const float scaleDrawLmt = 0.6f;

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
                listBgPos[i] = new Vector2(9999f, 9999f);
                // Start scale is 0.9 to 1.0 and shrinks at three times the age rate, so it drops
                // under scaleDrawLmt 0.6 after an age of about 0.1 to 0.13, well before fTimesLmt
                // 1.0; in practice the scale limit ends a particle.
                listScale[i] = RanHlp.Flt(0.9f, 1f);
                fTimes[i] = 0.0f;
            }
        }

        Color c1 = new Color(255, 255, 255, 255);
        public void Draw(Vector2 _p)
        {
            if (IsOver) return;
            fTime += MovTimeHlp.TElps;
            for (int i = 0; i < count; i++)
            {
                // Before the last particle launches it has age 0 and scale of at least 0.9, so
                // this restart only fires after it has launched and faded.
                if (i == count - 1) if (!(fTimes[i] < fTimesLmt && listScale[i] >= scaleDrawLmt)) Init();
                if (fTime > itv * i)
                {
                    if (listBgPos[i].X != 9999f)
                    {
                        if (fTimes[i] < fTimesLmt && listScale[i] >= scaleDrawLmt)
                        {
                            listBgPos[i].X += Cir.c0360.cir[ranCir360[i]].X * Cfg.ItvPlus * spd0;
                            listBgPos[i].Y += Cir.c0360.cir[ranCir360[i]].Y * Cfg.ItvPlus * spd0;
                            fTimes[i] += Cfg.ItvPlus / Res.W;
                            listScale[i] -= (Cfg.ItvPlus / Res.W) * scaleDecPrm;
                            Draw_Sub(listBgPos[i], listScale[i]);
                        }
                    }
                    else
                    {
                        // On its first active frame a particle is only placed and given its
                        // direction; it is moved and drawn from the next frame on.
                        listBgPos[i] = _p;
                        ranCir360[i] = RanHlp.Int(0, 360);
                    }
                }
                else { break; }
            }
        }

        public void Draw_Sub(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c1);
        }

        void IsOverChk(float _hp)
        {
            if (_hp <= 0f) if (ottIsHp0.Update(Cfg.ItvPlus)) IsOver = true;
            // IsOver is also set as soon as the last particle has been launched.
            if (listBgPos[listBgPos.Length - 1].X != 9999f) IsOver = true;
        }
    }
}
