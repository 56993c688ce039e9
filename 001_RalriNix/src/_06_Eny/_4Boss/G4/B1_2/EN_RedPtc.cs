/*
 * Emits a burst of particles from a given point, one every 0.07 of elapsed time, each flying
 * outward in a random direction while shrinking. Init allocates and resets the per-particle arrays
 * and must run before Draw. Each Draw call advances the group clock, moves and draws particles
 * already placed, and places those whose start time has come. It marks the group over once the
 * last particle has been placed.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_2
{
    public class EN_RedPtc
    {
        #region Init

        float itv = 0.07f;
        int count = 1000;
        

        Color c1 = new Color(255, 255, 255, 255);

        public EN_RedPtc() { }
        public EN_RedPtc(int _count) { count = _count; }

        public void Init()
        {
            IsOver = false;

            ottIsHp0.Init();

            // Arrays are rebuilt on every Init with the current count. An X of 9999 in listBgPos
            // marks a particle not yet placed.
            listBgPos = new Vector2[count];
            fTimes = new float[count];
            ranCir360 = new int[count];
            listScale = new float[count];

            fTime = 0;
            for (int i = 0; i < listBgPos.Length; i++)
            {
                listBgPos[i] = new Vector2(9999f, 9999f);
                listScale[i] = RanHlp.Flt(0.4f, 0.450f);
                fTimes[i] = 0;
            }
        }

        #endregion

        const float spd0 = 10f;


        public bool IsOver;

        float fTime;
        Vector2[] listBgPos;
        float[] fTimes;

        float[] listScale;

        const float fTimesLmt = 1.2f;
        int[] ranCir360;
        const float scaleDecPrm = 0.5f;
        const float scaleDrawLmt = 0.02f;

        public OTT ottIsHp0 = new OTT(1f);
        public void Draw(Vector2 _p)
        {
            if (IsOver) return;

            fTime += MovTimeHlp.TElps;

            for (int i = 0; i < count; i++)
            {
                // Particle i becomes due once fTime exceeds 0.07·i; for example, at fTime 0.3
                // particles 0 to 4 are due. The loop returns at the first particle not yet due, so
                // IsOverChk runs only after all are due.
                if (fTime > itv * i)
                {
                    // A placed particle moves and draws until its age reaches 1.2 or its scale
                    // drops below 0.02. After that it is skipped but keeps its position, so it is
                    // never placed again.
                    if (listBgPos[i].X != 9999f)
                    {
                        if (fTimes[i] < fTimesLmt &&
                            listScale[i] >= scaleDrawLmt)
                        {
                            listBgPos[i].X += Cir.c0360.cir[ranCir360[i]].X * Cfg.ItvPlus * spd0;
                            listBgPos[i].Y += Cir.c0360.cir[ranCir360[i]].Y * Cfg.ItvPlus * spd0;
                            fTimes[i] += Cfg.ItvPlus / Res.W;
                            listScale[i] -= Cfg.ItvPlus / Res.W * scaleDecPrm;
                            Draw_Sub(listBgPos[i], listScale[i]);
                        }
                    }
                    else
                    {
                        // Placed at the current anchor on its first due frame; it is drawn from
                        // the next frame on.
                        listBgPos[i] = _p;
                        ranCir360[i] = RanHlp.Int(0, 360);
                    }
                }
                else return;
            }
            // Passing 1 keeps the HP branch from running, so the group ends only when the last
            // particle has been placed.
            IsOverChk(1);
        }

        public void Draw_Sub(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c1);
        }

        void IsOverChk(float _hp)
        {
            if (_hp <= 0)
                if (ottIsHp0.Update(Cfg.ItvPlus)) IsOver = true;
            
            if (listBgPos[listBgPos.Length - 1].X != 9999f) IsOver = true;
        }
    }
}
