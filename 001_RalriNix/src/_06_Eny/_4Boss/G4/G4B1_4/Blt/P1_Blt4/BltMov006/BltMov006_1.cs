/*
 * Spawns 26 multi-way emitters one after another and keeps them drawing. Each emitter is built on
 * its first due frame at the enemy position plus a fixed random offset, aimed at the screen
 * centre, using the speed passed to Init, 8 ways and a count of 11. After that, Draw only updates
 * the emitter's spin angle and passes it to the emitter's Draw. Init must run before Draw because
 * it creates the emitter array.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt4.BltMov006
{
    public class BltMov006_1
    {
        // == Blt 1 ==

        #region Blt1 Param

        private const int Angel = 8; // 共8發射出 

        private const int BNum = 26;
        private const int BltCount = 11;
        private const float BltItv = 0.025f;
        private const float bltRoPrm_Min = 35;
        private const float bltRoPrm_Max = 45;

        private float spd = 0;
        /// <summary>
        /// Scratch values, used only while the constructor fills ranPosAmend.
        /// </summary>
        private float tempX = 0;
        private float tempY = 0;

        private float fTimes = 0;
        private Vector2[] ranPosAmend;
        private float[] bltRo = new float[BNum];
        private float[] bltRoPrm;

        private Vector2 edPos;
        #endregion

        public RalriNix._04_PtpHlp_Blt.BltMov03_MultiWays[] listBltMov;

        public BltMov006_1()
            : base()
        {
            #region Blt1

            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];
            for (int i = 0; i < ranPosAmend.Length; i++)
            {
                tempX = AldeRen.RanHlp.Flt(-3, 3);
                tempY = AldeRen.RanHlp.Flt(-3, 3);
                // Both axes are scaled by Res.W, giving an offset of up to 3 × Res.W either way.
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

            // An X of 9999 means the target is not set yet; Draw replaces it with the screen
            // centre on first use.
            edPos = new Vector2(9999f, 9999f);

            // The new array drops every emitter from the previous run.
            listBltMov = new RalriNix._04_PtpHlp_Blt.BltMov03_MultiWays[BNum];

            for (int i = 0; i < BNum; i++) bltRo[i] = 0;
            #endregion

        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < listBltMov.Length; i++)
            {

                // Emitter i starts once fTimes exceeds i × 0.025, so emitter 8 starts at 0.2. The
                // first emitter that is not due ends the loop.
                if (fTimes > i * BltItv)
                {

                    #region Blt1

                    
                    if (listBltMov[i] == null)
                    {
                        if (edPos.X == 9999f) edPos = AldeRen.Res.ScrCenter;

                        listBltMov[i] = new RalriNix._04_PtpHlp_Blt.BltMov03_MultiWays(_enyPos + ranPosAmend[i], edPos,
                                                spd, Angel, BltCount);

                    }
                    // Spin grows by the bomb-dependent per-frame factor times the emitter's 35–45
                    // multiplier.
                    bltRo[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin , Cfg.eBombType)
                        * bltRoPrm[i];
                    listBltMov[i].Draw(bltRo[i]);

                    #endregion

                }
                else
                {
                    return;
                }
            }
 
        }
    }
}
