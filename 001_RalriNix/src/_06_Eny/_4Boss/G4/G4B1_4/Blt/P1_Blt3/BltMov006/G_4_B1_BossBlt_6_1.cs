/*
 * Three near-identical spawners, which differ only in the Angel value (8, 6 or 5) they pass on,
 * release 26 BltMov03_MultiWays emitters one after another and spin each one. The constructor
 * rolls a fixed position offset and spin factor for each emitter. Init resets the clock, the spin
 * angles and the emitter slots. Draw is called every frame: it advances the clock, creates each
 * emitter whose start time has passed, then adds to that emitter's spin and draws it. Init must
 * run before the first Draw.
 */
using RalriNix._04_PtpHlp_Blt;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Blt.P1_Blt3.BltMov006
{
    #region class BltMov006_1
    public class BltMov006_1
    {
        /// <summary>
        /// Passed unchanged to each emitter's constructor, together with BltCount; this value is
        /// the only difference from the sibling classes.
        /// </summary>
        const int Angel = 8;
        const int BNum = 26;
        const int BltCount = 11;
        /// <summary>
        /// Emitter c starts once fTimes exceeds c * 0.025, so emitter 0 starts on the first
        /// advancing frame and emitter 25 waits until fTimes passes 0.625.
        /// </summary>
        const float BltItv = 0.025f;//バレットインターバル
        /// <summary>
        /// Each emitter's spin multiplier is drawn once from this range, so neighbouring emitters
        /// turn at slightly different rates.
        /// </summary>
        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;

        /// <summary>
        /// tempX and tempY are only scratch values for the constructor's random rolls.
        /// </summary>
        float spd;
        float tempX;
        float tempY;
        float fTimes;
        Vector2[] ranPosAmend;
        float[] bltRoPrm;        
        /// <summary>
        /// Running spin angle per emitter; Draw adds to it every frame and passes the total to the
        /// emitter.
        /// </summary>
        float[] bltRo = new float[BNum];
        /// <summary>
        /// Holds 9999 as a sentinel until the first emitter is created, when it becomes the screen
        /// centre.
        /// </summary>
        Vector2 edPos;
        public BltMov03_MultiWays[] listBltMov;

        #region public
        /// <summary>
        /// The offsets and spin factors are rolled here, not in Init, so one instance keeps the
        /// same scatter every time it is re-initialised.
        /// </summary>
        public BltMov006_1()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];

            for (int c = 0; c < ranPosAmend.Length; c++)
            {
                tempX = RanHlp.Flt(-3, 3);
                tempY = RanHlp.Flt(-3, 3);
                // Each axis lies in [-3, 3] scaled by Res.W; for example, rolls of 1.5 and -2 give
                // (1.5 * Res.W, -2 * Res.W).
                ranPosAmend[c] = new Vector2(tempX, tempY) * Res.W;
                bltRoPrm[c] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        /// <summary>
        /// Replaces listBltMov with 26 null slots, so every emitter is rebuilt on later Draw calls;
        /// before the first Init, listBltMov is null and Draw cannot run.
        /// </summary>
        public void Init(float _spd)
        {
            fTimes = 0;
            spd = _spd;
            edPos = new Vector2(9999, 9999);
            listBltMov = new BltMov03_MultiWays[BNum];
            for (int c = 0; c < BNum; c++) bltRo[c] = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // While _isHp0 is true the clock freezes, so no new emitter starts, but emitters that
            // already exist still spin and draw.
            if (_isHp0 == false) fTimes += (Cfg.ItvPlus / Res.W);

            for (int c = 0; c < listBltMov.Length; c++)
            {
                // Start thresholds rise with c, so the first slot that is not yet due means no
                // later slot is due either; the early return relies on this.
                if (fTimes > c * BltItv)
                {
                    if (listBltMov[c] == null)
                    {
                        if (edPos.X == 9999) edPos = Res.ScrCenter;
                        // _enyPos is read only at creation, so an emitter keeps its start point
                        // after the enemy moves.
                        listBltMov[c] = new BltMov03_MultiWays(_enyPos + ranPosAmend[c], edPos, spd, Angel, BltCount);
                    }

                    // The helper's factor depends on the bomb state and type; it is scaled by this
                    // emitter's own random multiplier.
                    bltRo[c] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt
                        (Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[c];

                    listBltMov[c].Draw(bltRo[c]);

                }
                else
                {
                    return;
                }
            }
        }
        #endregion
    }
    #endregion

    #region class BltMov006_2
    /// <summary>
    /// Same flow as BltMov006_1; only Angel differs.
    /// </summary>
    public class BltMov006_2
    {
        const int Angel = 6;
        const int BNum = 26;
        const int BltCount = 11;
        const float BltItv = 0.025f;//バレットインターバル
        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;

        float spd;
        float tempX;
        float tempY;
        float fTimes;
        Vector2[] ranPosAmend;
        float[] bltRoPrm;
        float[] bltRo = new float[BNum];
        Vector2 edPos;
        public BltMov03_MultiWays[] listBltMov;

        #region public
        public BltMov006_2()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];

            for (int c = 0; c < ranPosAmend.Length; c++)
            {
                tempX = RanHlp.Flt(-3, 3);
                tempY = RanHlp.Flt(-3, 3);
                ranPosAmend[c] = new Vector2(tempX, tempY) * Res.W;
                bltRoPrm[c] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Init(float _spd)
        {
            fTimes = 0;
            spd = _spd;
            edPos = new Vector2(9999, 9999);
            listBltMov = new BltMov03_MultiWays[BNum];
            for (int c = 0; c < BNum; c++) bltRo[c] = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (_isHp0 == false) fTimes += (Cfg.ItvPlus / Res.W);

            for (int c = 0; c < listBltMov.Length; c++)
            {
                if (fTimes > c * BltItv)
                {
                    if (listBltMov[c] == null)
                    {
                        if (edPos.X == 9999) edPos = Res.ScrCenter;
                        listBltMov[c] = new BltMov03_MultiWays(_enyPos + ranPosAmend[c], edPos, spd, Angel, BltCount);
                    }

                    // The spin grows by the bomb-dependent factor times this emitter's multiplier,
                    // and the emitter is redrawn with the total.
                    bltRo[c] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt
                        (Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[c];

                    listBltMov[c].Draw(bltRo[c]);

                }
                else
                {
                    return;
                }
            }
        }
        #endregion
    }
    #endregion

    #region class BltMov006_3
    /// <summary>
    /// Same flow as BltMov006_1; only Angel differs.
    /// </summary>
    public class BltMov006_3
    {
        const int Angel = 5;
        const int BNum = 26;
        const int BltCount = 11;
        const float BltItv = 0.025f;//バレットインターバル
        const float bltRoPrm_Min = 35;
        const float bltRoPrm_Max = 45;

        float spd;
        float tempX;
        float tempY;
        float fTimes;
        Vector2[] ranPosAmend;
        float[] bltRoPrm;
        float[] bltRo = new float[BNum];
        Vector2 edPos;
        public BltMov03_MultiWays[] listBltMov;

        #region public
        public BltMov006_3()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];

            for (int c = 0; c < ranPosAmend.Length; c++)
            {
                tempX = RanHlp.Flt(-3, 3);
                tempY = RanHlp.Flt(-3, 3);
                ranPosAmend[c] = new Vector2(tempX, tempY) * Res.W;
                bltRoPrm[c] = RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Init(float _spd)
        {
            fTimes = 0;
            spd = _spd;
            edPos = new Vector2(9999, 9999);
            listBltMov = new BltMov03_MultiWays[BNum];
            for (int c = 0; c < BNum; c++) bltRo[c] = 0;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (_isHp0 == false) fTimes += (Cfg.ItvPlus / Res.W);

            for (int c = 0; c < listBltMov.Length; c++)
            {
                if (fTimes > c * BltItv)
                {
                    if (listBltMov[c] == null)
                    {
                        if (edPos.X == 9999) edPos = Res.ScrCenter;
                        // The emitter starts at the current enemy position plus this slot's fixed
                        // offset, with the screen centre as its end point.
                        listBltMov[c] = new BltMov03_MultiWays(_enyPos + ranPosAmend[c], edPos, spd, Angel, BltCount);
                    }

                    bltRo[c] += MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt
                        (Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[c];

                    listBltMov[c].Draw(bltRo[c]);

                }
                else
                {
                    return;
                }
            }
        }
        #endregion
    }
    #endregion
}
