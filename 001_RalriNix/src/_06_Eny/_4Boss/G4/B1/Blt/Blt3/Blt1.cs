/*
 * Fires 58 groups of 32 bullets from an enemy position, starting the groups one after another and
 * running each group through a timed sequence of speeds. Draw advances a shared start clock and
 * calls Draw_Sub1 for each group that has started. Draw_Sub1 places unplaced bullets and picks the
 * speed for the group's current phase, and Draw_Sub1_MovBlt moves, rotates, draws and hit-checks
 * one bullet. Init must run before Draw, since it allocates the sound flags and sets every
 * position to the 9999 marker that means not yet placed.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt3
{
    public class Blt1
    {
        const int BgNum = 58;
        const int BNum = 32;

		/// <summary>
		/// Group i starts once fTimes exceeds i * 0.0319, so group 10 waits for fTimes to pass
		/// 0.319.
		/// </summary>
		const float itv = 0.0319f;



		const float spd1 = 155;
		const float spd2 = 205;
		const float spd3 = 255;
		const int spdMin = 10;

        const int isPlaySEPrm = 9;
        bool[] isPlaySE;

        const float BgTimesLmt1 = 0.35f;
        const float BgTimesLmt2 = 0.1f;
        public Vector2[,] V2Pos = new Vector2[BgNum , BNum];
        public bool[,] IsStorm = new bool[BgNum , BNum];

        public float fTimes;
        Vector2[] RanPosAmend = new Vector2[BgNum];
        float[] BgTimes = new float[BgNum];
        float[] fBGTimesDelay = new float[BgNum];
        float[] fBGTimesDelayLmt = new float[BgNum];

        float[,] bltRo = new float[BgNum , BNum];
        /// <summary>
        /// Per-bullet multiplier on the rotation step, drawn between 35 and 45 in the constructor,
        /// so Init keeps the same values.
        /// </summary>
        float [,] bltRoPrm;
        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;

        public Blt1()
        {
            bltRoPrm = new float[BgNum , BNum];
            for (int i = 0; i < BgNum; i++)
            {
                for (int j = 0; j < BNum; j++)
                    bltRoPrm[i , j] = AldeRen.RanHlp.Flt(bltRoPrm_Min , bltRoPrm_Max);
            }
        }

        public void Init()
        {
            isPlaySE = new bool[BgNum];
            IsStorm = new bool[BgNum , BNum];

            fTimes = 0;

            for (int i = 0; i < BgNum; i++)
            {
                BgTimes[i] = 0;
                fBGTimesDelay[i] = 0;
                // Later groups hold the slow phase longer: group 0 gets 0.25 and group 10 gets
                // 0.45.
                fBGTimesDelayLmt[i] = 0.25f + 0.02f * i;

                // Each group gets one fixed spawn offset, a random multiple of Res.W and Res.H,
                // and all 32 of its bullets appear at that same point.
                RanPosAmend[i].X = AldeRen.RanHlp.Int(-3 , 3) * AldeRen.Res.W;
                RanPosAmend[i].Y = AldeRen.RanHlp.Int(-3 , 3) * AldeRen.Res.H;

                for (int j = 0; j < BNum; j++)
                {
                    V2Pos[i , j].X = 9999;
                    bltRo[i , j] = 0;
                }
            }
        }

        public void Draw(Vector2 _enyPos , bool _isHp0)
        {
			// While _isHp0 is true, fTimes stops growing, so no further groups start, but groups
			// that have already started keep moving.
			if (!_isHp0)
				fTimes += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < BgNum; i++)
            {
                // The break makes groups start strictly in index order; group 0 starts on the
                // first frame that fTimes rises above 0.
                if (fTimes > i * itv)
                {
                    Game1.SE.ChkSE(i , isPlaySEPrm , ref isPlaySE);
                    Draw_Sub1(i , _enyPos);
                }
                else break;
            }
        }

        void Draw_Sub1(int i , Vector2 _enyPos)
        {
            // BgTimes advances only for started groups, so each group's phases count from that
            // group's own start.
            BgTimes[i] += AldeRen.MovTimeHlp.TElps;

            if (BgTimes[i] < BgTimesLmt1)
            {
                for (int j = 0; j < BNum; j++)
                {
                    // On a group's first call every bullet still holds the marker, so all are
                    // placed at once and none moves that frame; later calls move them at spd1.
                    if (V2Pos[i , j].X == 9999)
                    {
                        V2Pos[i , j] = _enyPos + RanPosAmend[i];
                    }
                    else Draw_Sub1_MovBlt(i , j , spd1);
                }
            }
            else
            {
                // After the first phase a second clock runs 1.5 times faster and selects the
                // speed: spdMin while it is below the group's limit, spd2 for the next 0.1, then
                // spd3 from then on. For group 0 the slow phase lasts about 0.25 / 1.5 ≈ 0.167 of
                // elapsed time.
                fBGTimesDelay[i] += AldeRen.MovTimeHlp.TElps * 1.5f;

                if (fBGTimesDelay[i] < fBGTimesDelayLmt[i])
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i , j , spdMin);
                    }
                }
                else if (BgTimes[i] >= BgTimesLmt1 && fBGTimesDelay[i] < fBGTimesDelayLmt[i] + BgTimesLmt2)
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i , j , spd2);
                    }
                }
                else if (BgTimes[i] >= BgTimesLmt2)
                {
                    for (int j = 0; j < BNum; j++)
                    {
                        Draw_Sub1_MovBlt(i , j , spd3);
                    }
                }
            }
        }

        void Draw_Sub1_MovBlt(int _i , int _j , float _spd)
        {
            // A flagged bullet is not moved, rotated, drawn or hit-checked, but Draw_Sub1 still
            // places it.
            if (!IsStorm[_i , _j])
            {
                V2Pos[_i , _j].X += AldeRen.Cir.c0032.x[_j] * Cfg.ItvPlus * _spd;
                V2Pos[_i , _j].Y += AldeRen.Cir.c0032.y[_j] * Cfg.ItvPlus * _spd;

                // Each frame's rotation step is multiplied by the bullet's own 35–45 factor, so
                // bullets in one group spin at slightly different rates.
                bltRo[_i , _j] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin , Cfg.eBombType) * bltRoPrm[_i , _j];

                Game1.Ctt.c.drawpicModel(
                  Game1.sbBltA ,
                  V2Pos[_i , _j] ,
                  Game1.Ctt.cShot.Pic_BltElps_Orange ,
                  bltRo[_i , _j]);

                Game1.coll._04x04_ForBraver(V2Pos[_i , _j]);
            }
        }
    }
}
