/*
 * Emits a looping stream of shrinking particles from a given point, launching one slot every 0.07
 * seconds of elapsed time. Init allocates count slots, gives each a random scale and marks it
 * unlaunched with an X of 9999. Draw runs once per frame and launches, moves, shrinks and draws
 * the slots. Once the last slot has faded, Draw calls Init itself, which restarts the whole cycle.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_2
{
    public class EN_Ptc
    {
        /// <summary>
        /// Distance per unit of Cfg.ItvPlus that a particle moves along its random direction.
        /// </summary>
        const float spd0 = 10f;
        public bool IsOver = false;
        float fTime = 0;

        Vector2[] listBgPos = null;
        float[] fTimes = null;
        float[] listScale = null;
        const float fTimesLmt = 1;
        /// <summary>
        /// While hp is zero or below, IsOverChk sets IsOver on the first call where
        /// Update(Cfg.ItvPlus) returns true.
        /// </summary>
        public OTT ottIsHp0 = new OTT(1);
        float itv = 0.07f;
        int[] ranCir360 = null;

        /// <summary>
        /// Scale drops by 3 per unit of MovTimeHlp.TElps, and a slot is drawn only while its scale
        /// stays at or above 0.6. A start of 0.9 to 1 therefore reaches the limit after 0.1 to
        /// about 0.13, long before the slot's age reaches 1.
        /// </summary>
        const float scaleDecPrm = 3;
        const float scaleDrawLmt = 0.6f;

        int count = 1000;
        Color c1 = new Color(255, 255, 255, 255);
        public EN_Ptc() { }
        public EN_Ptc(int _count) { count = _count; }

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
                listScale[c] = RanHlp.Flt(0.9f, 1);
                fTimes[c] = 0;
            }
        }

        public void Draw(Vector2 _p)
        {
            if (IsOver)
                return;

            fTime += MovTimeHlp.TElps;

            for (int d = 0; d < count; d++)
            {
                // The last slot decides the restart. When it is no longer alive, Init resets every
                // slot and fTime to 0, and the check below then returns at once for this slot.
                if (d == count - 1)
                    if (!(fTimes[d] < 1 && listScale[d] >= scaleDrawLmt))
                        Init();

                // Slot d is due at 0.07 * d, so with count 1000 the last slot is due at 69.93.
                // Slots fall due in index order, so the first slot that is not due ends the whole
                // pass.
                if (fTime > itv * d)
                {
                    if (listBgPos[d].X != 9999)
                    {
                        if (fTimes[d] < 1 && listScale[d] >= scaleDrawLmt)
                        {
                            listBgPos[d].X += Cir.c0360.cir[ranCir360[d]].X * Cfg.ItvPlus * spd0;
                            listBgPos[d].Y += Cir.c0360.cir[ranCir360[d]].Y * Cfg.ItvPlus * spd0;
                            fTimes[d] += MovTimeHlp.TElps;
                            listScale[d] -= MovTimeHlp.TElps * scaleDecPrm;

                            Draw_Sub(listBgPos[d], listScale[d]);
                        }
                    }
                    else
                    {
                        // The first due frame only seeds the position and the direction index.
                        // Movement starts on the next frame.
                        listBgPos[d] = _p;
                        ranCir360[d] = RanHlp.Int(0, 360);
                    }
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
            if (_hp <= 0)
            {
                if (ottIsHp0.Update(Cfg.ItvPlus))
                    IsOver = true;
            }

            // IsOver is also set as soon as the last slot has been launched, whatever the hp.
            if (listBgPos[listBgPos.Length - 1].X != 9999)
                IsOver = true;
        }
    }
}
