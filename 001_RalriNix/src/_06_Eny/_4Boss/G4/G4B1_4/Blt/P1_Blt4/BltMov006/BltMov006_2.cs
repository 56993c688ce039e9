/*
 * Same release scheme as BltMov006_1, but with 6 ways per emitter. The 26 BltMov03_MultiWays
 * emitters appear one per 0.025 of fTimes. Each is created at the enemy position plus a random
 * offset and aimed at the screen centre, then spun and drawn every frame. fTimes grows only while
 * the HP flag is false, and Init must come first because it sets the speed and creates the emitter
 * array.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt4.BltMov006
{
    public class BltMov006_2
    {
        // == Blt 1 ==

        #region Blt1 Param

        private const int Angel = 6;

        private const int BNum = 26;
        private const int BltCount = 11;
        private const float BltItv = 0.025f;
        private const float bltRoPrm_Min = 35;
        private const float bltRoPrm_Max = 45;

        private float spd = 0;
        private float tempX = 0;
        private float tempY = 0;

        private float fTimes = 0;
        /// <summary>
        /// Random spawn offset for each emitter, fixed in the constructor and kept across Init
        /// calls.
        /// </summary>
        private Vector2[] ranPosAmend;
        private float[] bltRo = new float[BNum];
        private float[] bltRoPrm;

        private Vector2 edPos;
        #endregion

        public RalriNix._04_PtpHlp_Blt.BltMov03_MultiWays[] listBltMov;

        public BltMov006_2()
            : base()
        {
            #region Blt1

            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];
            for (int i = 0; i < ranPosAmend.Length; i++)
            {
                tempX = AldeRen.RanHlp.Flt(-3, 3);
                tempY = AldeRen.RanHlp.Flt(-3, 3);
                // The x and y offsets each lie within ±3 × Res.W.
                ranPosAmend[i] = new Vector2(tempX, tempY) * AldeRen.Res.W;
                bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
            #endregion
        }

        public void Init(float _spd)
        {
            #region Blt 1


            fTimes = 0;

            spd = _spd;

            // The 9999 sentinel makes Draw resolve the target when the first emitter is built.
            edPos = new Vector2(9999f, 9999f);

            listBltMov = new RalriNix._04_PtpHlp_Blt.BltMov03_MultiWays[BNum];

            for (int i = 0; i < BNum; i++) bltRo[i] = 0;
            #endregion

        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < listBltMov.Length; i++)
            {

                if (fTimes > i * BltItv)
                {

                    #region Blt1


                    // An emitter is created only once, which fixes its start and target, so later
                    // enemy movement does not shift it.
                    if (listBltMov[i] == null)
                    {
                        if (edPos.X == 9999f) edPos = AldeRen.Res.ScrCenter;

                        listBltMov[i] = new RalriNix._04_PtpHlp_Blt.BltMov03_MultiWays(_enyPos + ranPosAmend[i], edPos,
                                                spd, Angel, BltCount);

                    }
                    bltRo[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin,Cfg.eBombType)
                        * bltRoPrm[i];
                    listBltMov[i].Draw(bltRo[i]);

                    #endregion

                }
                else
                {
                    // Thresholds rise with i, so no later emitter can be due either.
                    return;
                }
            }

        }
    }
}
