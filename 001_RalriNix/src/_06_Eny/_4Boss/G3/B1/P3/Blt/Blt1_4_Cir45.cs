/*
 * Fires five rings of 45 spinning bullets from the enemy, one ring every 0.03 time units, and each
 * ring moves through four speed phases as it ages. Draw runs the launch clock and passes each due
 * ring to Draw_Sub1. Draw_Sub1 advances that ring's age and delay timers to choose spd1 through
 * spd4. MovBullet moves, spins, draws and hit-checks a single bullet along its fixed direction.
 * Pos.X of 9999 means a slot is not yet launched, and cells flagged in IsStorm are left out. Init
 * rerolls sprite variants and spin rates and clears the timers.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G3.B1.P3.Blt
{
    //--------------------------------------------------
    public class Blt1_4_Cir45
    {
        float fTimes;

        const int BGNum = 5;
        const int BNum = 45;

        /// <summary>
        /// Ring i becomes due once fTimes exceeds i * 0.03; ring 3, for example, needs more than
        /// 0.09.
        /// </summary>
        const float itv = 0.03f;

        float spd1;
        float spd2;
        float spd3;
        float spd4;

        /// <summary>
        /// A ring younger than 0.6 by fBGTimes is still in its first phase, moving at spd1.
        /// </summary>
        const float f慢速1 = 0.6f;
        /// <summary>
        /// Added to fDelayLmt to end the spd3 phase, and also used as the age test for spd4.
        /// </summary>
        const float f慢速2 = 0.7f;

        const float roPrmMin = 12.0f;
        const float roPrmMax = 24.0f;

        //--------------------------------------------------
        public Vector2[,] Pos = new Vector2[BGNum, BNum];
        /// <summary>
        /// Set from outside; a true cell stays skipped until Init allocates a fresh array.
        /// </summary>
        public bool[,] IsStorm = new bool[BGNum, BNum];
        //--------------------------------------------------
        float[] fBGTimes = new float[BGNum];
        /// <summary>
        /// Starts counting once a ring leaves its first phase, at 1.5 times the elapsed time.
        /// </summary>
        float[] fDelay = new float[BGNum];
        /// <summary>
        /// End of each ring's spd2 phase on fDelay, rising from 0.80 for ring 0 to 0.88 for ring 4.
        /// </summary>
        float[] fDelayLmt = new float[BGNum];

        bool[] isPlaySE = new bool[BGNum];
        //--------------------------------------------------
        int[,] bType = new int[BGNum, BNum];
        float[,] ro = new float[BGNum, BNum];
        float[,] roPrm = new float[BGNum, BNum];
        //--------------------------------------------------
        public Blt1_4_Cir45()
        {
            spd1 = Spd.B190;
            spd2 = Spd.B300;
            spd3 = Spd.B320;
            spd4 = Spd.B350;
        }
        //--------------------------------------------------
        public void Init()
        {
            fTimes = 0;

            // The array is replaced, not cleared, so any outside reference to the old IsStorm must
            // be re-read after Init.
            IsStorm = new bool[BGNum, BNum];

            for (int i = 0; i < BGNum; i++)
            {
                fBGTimes[i] = 0;
                fDelay[i] = 0;
                fDelayLmt[i] = 0.80f + 0.02f * i;

                for (int j = 0; j < BNum; j++)
                {
                    // X = 9999 marks the slot as waiting; Draw_Sub1 puts it at the enemy when its
                    // ring first comes due.
                    Pos[i, j].X = 9999;
                }
            }

            Init_NewBltType();
            isPlaySE = new bool[BGNum];
        }

        void Init_NewBltType()
        {
            int i = 0;

            for (; i < BGNum; i++)
            {
                int j = 0;

                for (; j < BNum; j++)
                {
                    // A random sprite variant and a spin rate between 12 and 24 per Cfg.ItvPlus
                    // are chosen for each bullet.
                    bType[i, j] = RanHlp.Int(Game1.Ctt.Blt2.T2_Blue.Count - 1);
                    ro[i, j] = 0;
                    roPrm[i, j] = RanHlp.Flt(roPrmMin, roPrmMax);
                }
            }

        }

        //--------------------------------------------------
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // Zero HP freezes only the launch clock; rings already started keep their own timers
            // running.
            if (!_isHp0)
                fTimes += MovTimeHlp.TElps;

            for (int i = 0; i < BGNum; i++)
            {
                // Rings come due in order, so stopping at the first one not yet due skips only
                // rings that are also not due.
                if (fTimes > i * itv)
                {
                    Draw_Sub1(i, _enyPos);

                    if (!isPlaySE[i])
                    {
                        // The flag makes the shot sound play once per ring, on its first due
                        // frame.
                        isPlaySE[i] = true;
                        Game1.SE.PlaySE_EnyShot1(0.20f);
                    }
                }
                else
                {
                    return;
                }
            }
        }

        //--------------------------------------------------
        void Draw_Sub1(int i, Vector2 _enyPos)
        {
            fBGTimes[i] += MovTimeHlp.TElps;

            //--------------
            if (fBGTimes[i] < f慢速1)
            {
                for (int j = 0; j < BNum; j++)
                {
                    if (IsStorm[i, j])
                        continue;

                    // A newly due bullet is only positioned this frame, so it is first drawn and
                    // checked on the next one.
                    if (Pos[i, j].X == 9999)
                    {
                        Pos[i, j] = _enyPos;
                    }
                    else
                    {
                        MovBullet(i, j, spd1);
                    }
                }
            }

            //--------------
            else
            {
                // Example for ring 2 (limit 0.84): spd2 lasts about 0.56 units after the first
                // phase ends, spd3 until fDelay reaches 1.54, then spd4.
                fDelay[i] += MovTimeHlp.TElps * 1.5f;

                if (fDelay[i] < fDelayLmt[i])
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        if (IsStorm[i, j])
                            continue;

                        MovBullet(i, j, spd2);
                    }
                }
                else if (fBGTimes[i] >= f慢速1 && fDelay[i] < fDelayLmt[i] + f慢速2)
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        if (IsStorm[i, j])
                            continue;

                        MovBullet(i, j, spd3);
                    }
                }
                else if (fBGTimes[i] >= f慢速2)
                {
                    // The age test always holds by the time fDelay passes fDelayLmt + 0.7, since
                    // the ring is then at least about 1.6 old.
                    for (int j = 0; j < BNum; j++)
                    {
                        if (IsStorm[i, j])
                            continue;

                        MovBullet(i, j, spd4);
                    }
                }
            }

        }

        //--------------------------------------------------
        void MovBullet(int i, int j, float _spd)
        {
            // Bullet j moves along entry j of c0045, scaled by the phase speed and Cfg.ItvPlus.
            Pos[i, j].X += (Cir.c0045.x[j] * _spd) * Cfg.ItvPlus;
            Pos[i, j].Y += (Cir.c0045.y[j] * _spd) * Cfg.ItvPlus;

            // Spin only changes the drawn rotation, not the path.
            ro[i, j] += (roPrm[i, j] * Cfg.ItvPlus);
            Game1.Ctt.Blt2.DrawT2_Red(Pos[i, j], bType[i, j], ro[i, j], Game1.sbBltNM);
            // The hit check uses the same position that was just drawn.
            Game1.coll._04x04_ForBraver(Pos[i, j]);
        }
    }
}
