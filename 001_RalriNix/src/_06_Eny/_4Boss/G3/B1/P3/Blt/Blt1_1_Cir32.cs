/*
 * Fires five rings of 32 spinning bullets from the boss, 0.03 time units apart, and each ring
 * changes speed over its own lifetime. Draw advances a launch clock and hands every ring that is
 * due to Draw_Sub1. Draw_Sub1 keeps that ring's own timers and picks one of four speeds. MovBullet
 * then moves one bullet along its fixed direction, spins its sprite, draws it and registers a hit
 * check. A slot with Pos.X equal to 9999 has not been launched, and IsStorm cells are skipped.
 * Init rerolls each bullet's sprite variant and spin rate and resets the timers for another
 * volley.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G3.B1.P3.Blt
{
    //--------------------------------------------------
    public class Blt1_1_Cir32
    {
        float fTimes;

        const int BGNum = 5;
        const int BNum = 32;

        /// <summary>
        /// Ring i launches once fTimes exceeds i * 0.03, so ring 4 waits until fTimes is past 0.12.
        /// </summary>
        const float itv = 0.03f;

        float spd1;
        float spd2;
        float spd3;
        float spd4;

        /// <summary>
        /// While a ring's age in fBGTimes is below 0.6, it is in the first phase and moves at spd1.
        /// </summary>
        const float f慢速1 = 0.6f;
        /// <summary>
        /// Extra span on fDelay that the spd3 phase lasts beyond fDelayLmt; it is also the age test
        /// for spd4.
        /// </summary>
        const float f慢速2 = 0.7f;

        const float roPrmMin = 12.0f;
        const float roPrmMax = 24.0f;
        //--------------------------------------------------
        public Vector2[,] Pos = new Vector2[BGNum, BNum];
        /// <summary>
        /// Set from outside; a true cell is not moved, drawn or checked again until Init allocates
        /// a fresh array.
        /// </summary>
        public bool[,] IsStorm = new bool[BGNum, BNum];
        //--------------------------------------------------
        float[] fBGTimes = new float[BGNum];
        /// <summary>
        /// Per-ring clock that starts once the first phase ends and runs 1.5 times faster than
        /// elapsed time.
        /// </summary>
        float[] fDelay = new float[BGNum];
        /// <summary>
        /// Per-ring end of the spd2 phase on fDelay: 0.80 for ring 0 up to 0.88 for ring 4, so
        /// later rings hold spd2 slightly longer.
        /// </summary>
        float[] fDelayLmt = new float[BGNum];

        bool[] isPlaySE = new bool[BGNum];
        //--------------------------------------------------
        int[,] bType = new int[BGNum, BNum];
        float[,] ro = new float[BGNum, BNum];
        float[,] roPrm = new float[BGNum, BNum];
        //--------------------------------------------------
        public Blt1_1_Cir32()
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

            // A new array replaces the old one, so outside code holding the previous IsStorm
            // reference must read the field again after Init.
            IsStorm = new bool[BGNum, BNum];

            for (int i = 0; i < BGNum; i++)
            {
                fBGTimes[i] = 0;
                fDelay[i] = 0;
                fDelayLmt[i] = 0.80f + 0.02f * i;

                for (int j = 0; j < BNum; j++)
                {
                    // X = 9999 marks the slot unlaunched; Draw_Sub1 places it at the boss on its
                    // first due frame.
                    Pos[i, j].X = 9999;
                }
            }

            Init_NewBltType( );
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
                    // Each bullet gets a random sprite variant and a random spin rate between 12
                    // and 24 per Cfg.ItvPlus.
                    bType[i, j] = RanHlp.Int(Game1.Ctt.Blt2.T2_Blue.Count - 1);
                    ro[i, j] = 0;
                    roPrm[i, j] = RanHlp.Flt(roPrmMin, roPrmMax);
                }
            }
           
        }

        //--------------------------------------------------
        public void Draw(Vector2 _enyPos,bool _isHp0)
        {
            // The launch clock stops while HP is zero, but rings already launched keep aging and
            // moving in Draw_Sub1.
            if (!_isHp0)
                fTimes += MovTimeHlp.TElps;

            for ( int i=0; i<BGNum;i ++)
            {
                // Rings come due in index order, so the first ring that is not yet due ends the
                // whole loop.
                if (fTimes > i * itv)
                {
                    Draw_Sub1(i, _enyPos);

                    if (!isPlaySE[i])
                    {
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
        void Draw_Sub1(int i, Vector2 _bossPos)
        {
            fBGTimes[i] += MovTimeHlp.TElps;

            //--------------
            if (fBGTimes[i] < f慢速1)
            {
                for (int j = 0; j < BNum; j++)
                {
                    if (IsStorm[i, j])
                        continue;

                    // On its first frame a bullet is only placed at the boss; it is not moved,
                    // drawn or checked until the next frame.
                    if (Pos[i,j].X == 9999)
                    {
                        Pos[i,j] = _bossPos;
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
                // Example for ring 0: fDelay passes 0.80 about 0.53 units after the first phase
                // ends (age near 1.13), spd3 then runs until fDelay reaches 1.50 (age near 1.6),
                // and spd4 follows.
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
                    // Once fDelay passes fDelayLmt + 0.7 the ring is at least about 1.6 old, so
                    // this branch holds from then on.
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
            // Bullet j follows table entry j of c0032, scaled by the speed of the current phase
            // and by Cfg.ItvPlus.
            Pos[i, j].X += (Cir.c0032.x[j] * _spd) * Cfg.ItvPlus;
            Pos[i, j].Y += (Cir.c0032.y[j] * _spd) * Cfg.ItvPlus;

            // Spin accumulates separately from movement and only affects the drawn rotation.
            ro[i, j] += (roPrm[i, j] * Cfg.ItvPlus);
            Game1.Ctt.Blt2.DrawT2_Red(Pos[i, j], bType[i, j], ro[i, j], Game1.sbBltNM);
            // The hit check uses the same moved position that was just drawn.
            Game1.coll._04x04_ForBraver(Pos[i, j]);
        }
    }
}
