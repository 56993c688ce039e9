/*
 * Builds a ring in which each of 24 directions gets a pair of red elliptical bullets. The two
 * bullets start at opposite points of a small circle around the enemy and travel to a shared point
 * on a large circle, so their paths cross. Nine waves are released one after another. Init fills
 * the circle tables and random values and clears the point-to-point helpers. Draw builds a wave's
 * helpers on its first due frame, then on later frames updates, spins, draws and collision-tests
 * both bullets.
 */
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._13_360度圈弹每两束围成X
{
    public class Blt
    {
        private float spd;

        public const int BltNum = 9;
        public const int RoundNum = 24;

        private float fTimes;
        /// <summary>
        /// Delay between waves: wave i is due once fTimes exceeds i * 0.05.
        /// </summary>
        private const float BltItv = 0.05f;

        public bool[,] IsStorm1;

        private const float PosAmend_Min = -3f;
        private const float PosAmend_Max = 3f;

        private const float bltRoPrm_Min = 35f;
        private const float bltRoPrm_Max = 45f;

        private Vector2[] smallRounds = new Vector2[RoundNum];
        private Vector2[] bigRounds = new Vector2[RoundNum];
        /// <summary>
        /// The radii are computed from Res.W when the object is constructed, not in Init.
        /// </summary>
        private float radiusSmall = 16f * Res.W;
        private float radiusBig = 220f * Res.W;

        private Vector2[] sttPos1 = new Vector2[RoundNum];
        private Vector2[] sttPos2 = new Vector2[RoundNum];
        private Vector2[] destPos = new Vector2[RoundNum];

        /// <summary>
        /// An entry stays null until its cell's first due frame; after that there is one helper per
        /// bullet of the pair.
        /// </summary>
        public PtpOneTime[,] ListPtpHlp1 = new PtpOneTime[BltNum, RoundNum];
        public PtpOneTime[,] ListPtpHlp2 = new PtpOneTime[BltNum, RoundNum];
        
        private Vector2[,] listPosAmend = new Vector2[BltNum, RoundNum];
        private float[,] ro = new float[BltNum, RoundNum];
        private float[,] ranRoSpd = new float[BltNum, RoundNum];

        public void Init(float _spd)
        {
            #region Init
            for (int i = 0; i < RoundNum; i++)
            {
                this.smallRounds[i] = new Vector2(Cir.c0024.x[i], Cir.c0024.y[i]) * this.radiusSmall;
                this.bigRounds[i] = new Vector2(Cir.c0024.x[i], Cir.c0024.y[i]) * this.radiusBig;
                this.destPos[i] = this.bigRounds[i];
                // (i + 90) % 24 equals (i + 18) % 24 and (i + 270) % 24 equals (i + 6) % 24, so
                // the two starts are twelve steps apart. For i = 0 the pair starts at
                // smallRounds[18] and smallRounds[6], and both head for bigRounds[0].
                this.sttPos1[i] = this.smallRounds[(i + 90) % 24]; this.sttPos2[i] = this.smallRounds[(i + 270) % 24];
            }
            for (int i = 0; i < BltNum; i++)
                for (int j = 0; j < RoundNum; j++)
                {
                    ranRoSpd[i, j] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
                    // The same random offset, ±3 times Res.W, is added to both starts and to the
                    // destination, so it shifts the whole pair.
                    listPosAmend[i, j] = new Vector2(RanHlp.Flt(PosAmend_Min, PosAmend_Max), RanHlp.Flt(PosAmend_Min, PosAmend_Max)) * Res.W;
                }
            IsStorm1 = new bool[BltNum, RoundNum];
            this.fTimes = 0.0f;

            this.spd = _spd;
            for (int i = 0; i < BltNum; i++)
                for (int j = 0; j < RoundNum; j++)
                {
                    ro[i, j] = 0.0f;
                    // Clearing the helpers makes Draw rebuild each cell from the enemy position at
                    // that wave's release.
                    ListPtpHlp1[i, j] = null;
                    ListPtpHlp2[i, j] = null;
                }
            #endregion
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // The wave clock only advances while _isHp0 is false.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W;
            for (int i = 0; i < BltNum; i++)
            {
                if (fTimes > i * BltItv)
                {
                    // IsStorm1 gates both bullets of a pair together.
                    for (int j = 0; j < RoundNum; j++) if (!IsStorm1[i, j])
                        {
                            if (ListPtpHlp1[i, j] != null)
                            {
                                // The spin grows by the helper's per-second factor times the
                                // cell's random rate of 35–45.
                                ro[i, j] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * ranRoSpd[i, j];
                                ListPtpHlp1[i, j].Update_always(spd, Cfg.ItvPlus);
                                ListPtpHlp2[i, j].Update_always(spd, Cfg.ItvPlus);
                                Game1.Ctt.c.drawpicModel(Game1.sbBltA, ListPtpHlp1[i, j].RealPos, Game1.Ctt.cShot.Pic_BltElps_Red, ro[i, j]);
                                Game1.coll._04x04_ForBraver(ListPtpHlp1[i, j].RealPos);
                                Game1.Ctt.c.drawpicModel(Game1.sbBltA, ListPtpHlp2[i, j].RealPos, Game1.Ctt.cShot.Pic_BltElps_Red, ro[i, j]);
                                Game1.coll._04x04_ForBraver(ListPtpHlp2[i, j].RealPos);
                            }
                            else
                            {
                                // A cell's path is fixed from the enemy position at creation; its
                                // helpers are built on this frame and first drawn on the next.
                                sttPos1Temp.X = _enyPos.X + sttPos1[j].X + listPosAmend[i, j].X;
                                sttPos1Temp.Y = _enyPos.Y + sttPos1[j].Y + listPosAmend[i, j].Y;

                                sttPos2Temp.X = _enyPos.X + sttPos2[j].X + listPosAmend[i, j].X;
                                sttPos2Temp.Y = _enyPos.Y + sttPos2[j].Y + listPosAmend[i, j].Y;

                                destPosTemp.X = _enyPos.X + destPos[j].X + listPosAmend[i, j].X;
                                destPosTemp.Y = _enyPos.Y + destPos[j].Y + listPosAmend[i, j].Y;

                                // Vector2 is a struct, so the constructor receives copies and the
                                // temp fields can be reused for every cell.
                                ListPtpHlp1[i, j] = new PtpOneTime(sttPos1Temp, destPosTemp);
                                ListPtpHlp2[i, j] = new PtpOneTime(sttPos2Temp, destPosTemp);
                            }
                        }
                }
                else
                {
                    // Waves are due in index order, so the first wave not yet due ends the frame.
                    return;
                }
            }
        }
        private Vector2 sttPos1Temp = new Vector2();
        private Vector2 sttPos2Temp = new Vector2();
        private Vector2 destPosTemp = new Vector2();
    }
}
