/*
 * Releases 26 BltMov03_MultiWays emitters one after another. Each is created the first time it
 * comes due, at the enemy position plus a fixed random offset, with the screen centre as its end
 * point, Angel 8 and BltCount 11, and it spins a little more on every Draw. The constructor rolls
 * each emitter's offset and spin multiplier once. Init sets the speed, clears the spins and
 * allocates an empty emitter array, so Init must run before Draw.
 */
using Microsoft.Xna.Framework;
using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt4.BltMov006
{
    public class BltMov006_1
    {
        private const int Angel = 8;
        private const int BNum = 26;
        private const int BltCount = 11;
        /// <summary>
        /// Emitter i comes due once fTimes exceeds i * 0.025, and fTimes grows by Cfg.ItvPlus /
        /// AldeRen.Res.W per frame, so the last emitter (25) waits until fTimes passes 0.625.
        /// </summary>
        private const float BltItv = 0.025f;
        private const float bltRoPrm_Min = 35;
        private const float bltRoPrm_Max = 45;
        public BltMov03_MultiWays[] listBltMov;

        private float spd;
        private float tempX, tempY;
        private float fTimes;

        private Vector2[] ranPosAmend;
        /// <summary>
        /// 三角形 旋轉 參數
        /// </summary>
        private float[] bltRoPrm;

        private float[] bltRo = new float[BNum];
        private Vector2 edPos;

        public BltMov006_1()
        {
            ranPosAmend = new Vector2[BNum];
            bltRoPrm = new float[BNum];
            for (int i = 0; i < ranPosAmend.Length; i++)
            {
                tempX = AldeRen.RanHlp.Flt(-3, 3);
                tempY = AldeRen.RanHlp.Flt(-3, 3);
                // Both axes are scaled by AldeRen.Res.W.
                ranPosAmend[i] = new Vector2(tempX, tempY) * AldeRen.Res.W;
                bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
            }
        }

        public void Init(float _spd)
        {
            fTimes = 0;
            spd = _spd;
            // 9999 marks the end point as unset. The first emitter created copies
            // AldeRen.Res.ScrCenter, and later emitters reuse that point until the next Init.
            edPos = new Vector2(9999f, 9999f);
            listBltMov = new BltMov03_MultiWays[BNum];

            for (int i = 0; i < BNum; i++) bltRo[i] = 0f;
        }

        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            // While _isHp0 holds, no new emitters appear, but the emitters already created keep
            // spinning and drawing.
            if (!_isHp0)
                fTimes += Cfg.ItvPlus / AldeRen.Res.W;

            for (int i = 0; i < listBltMov.Length; i++)
            {
                if (fTimes > i * BltItv)
                {
                    // A null slot means the emitter has not launched; Init replaces the whole
                    // array, so emitters from an earlier run are dropped.
                    if (listBltMov[i] == null)
                    {     // 歷史問題，一開始設定初始為null
                        if (edPos.X == 9999f) edPos = AldeRen.Res.ScrCenter;     // 設定終點
                        listBltMov[i] = new BltMov03_MultiWays(
                            _enyPos + ranPosAmend[i],
                            edPos,
                            spd,
                            Angel,
                            BltCount);
                    }

                    // The spin added each frame is the shared rotation factor times this emitter's
                    // 35–45 multiplier, and the running total goes to the emitter's Draw.
                    bltRo[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];
                    listBltMov[i].Draw(bltRo[i]);
                }
                else
                {
                    return;
                }
            }
        }
    }
}
