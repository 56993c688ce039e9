/*
 * Emits dark particles from a moving point. While HP is above zero, one particle is released every
 * 0.07 of time; it starts at the position given at release, flies off in a random direction and
 * shrinks away. Init must run first to allocate the per-particle arrays. Drawing stops for good
 * once ottIsHp0 fires after HP reaches zero, or once the last particle is released.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1
{
    public class EN_RedPtc
    {
        public bool IsOver;
        public AldeRen.OTT ottIsHp0 = new AldeRen.OTT(1);
        
        float itv = 0.07f;

        float fTime;

        const float spd0 = 10;
        /// <summary>
        /// Default particle count; the int constructor replaces it.
        /// </summary>
        int count = 1000;

        Vector2[] listBgPos;
        float[] fTimes;
        float[] listScale;
        const float fTimesLmt = 1.2f;
        Color c1 = new Color(255, 255, 255, 255);
        int[] ranCir360;
        const float scaleDecPrm = 0.5f;
        const float scaleDrawLmt = 0.02f;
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
            fTime = 0;
            // An X of 9999 marks an unreleased particle. Each particle starts at a scale between
            // 0.4 and 0.45.
            for (int i = 0; i < listBgPos.Length; i++) { listBgPos[i] = new Vector2(9999, 9999); listScale[i] = AldeRen.RanHlp.Flt(0.4f, 0.45f); fTimes[i] = 0; }
        }
        public void Draw(Vector2 _p, float _hp)
        {
            if (IsOver) return;
            IsOverChk(_hp);
            // fTime only grows while HP is above zero, so no particle is released after death.
            if (_hp > 0) fTime += AldeRen.MovTimeHlp.TElps;
            for (int i = 0; i < count; i++)
            {
                // Example: particle 10 is released once fTime exceeds 0.7; the first one still
                // waiting ends the loop.
                if (fTime > itv * i)
                {
                    if (listBgPos[i].X != 9999)
                    {
                        // Scale shrinks by half of each age step. A 0.45 particle falls below 0.02
                        // at age 0.86 and a 0.4 one at 0.76, so with these constants the scale
                        // limit ends a particle before fTimesLmt does.
                        if (fTimes[i] < fTimesLmt && listScale[i] >= scaleDrawLmt)
                        {
                            listBgPos[i].X += AldeRen.Cir.c0360.cir[ranCir360[i]].X * Cfg.ItvPlus * spd0;
                            listBgPos[i].Y += AldeRen.Cir.c0360.cir[ranCir360[i]].Y * Cfg.ItvPlus * spd0;
                            fTimes[i] += Cfg.ItvPlus / AldeRen.Res.W;
                            listScale[i] -= Cfg.ItvPlus / AldeRen.Res.W * scaleDecPrm;
                            Draw_Sub(listBgPos[i], listScale[i]);
                        }
                    }
                    else { listBgPos[i] = _p; ranCir360[i] = AldeRen.RanHlp.Int(0, 360); }
                }
                else
                {
                    return;
                }
            }
        }
        public void Draw_Sub(Vector2 _p, float _scale)
        {
            Game1.Ctt.c.DrawDarkPtc(Game1.sbBltA, _p, _scale, c1);
        }
        private void IsOverChk(float _hp)
        {
            if (_hp <= 0) if (ottIsHp0.Update(Cfg.ItvPlus)) IsOver = true;
            // Filling the last slot ends the whole emitter, including particles still in flight.
            if (listBgPos[listBgPos.Length - 1].X != 9999) IsOver = true;
        }
    }
}
