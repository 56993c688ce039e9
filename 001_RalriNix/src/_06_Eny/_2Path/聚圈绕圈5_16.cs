/*
 * Gives an enemy a path that first moves straight inward along one direction of a 16-entry circle
 * table, from radius r1 to radius r2 around Center. It then steps around the r2 circle through the
 * next 15 table entries. makePath builds the inward segment and makePath_Sub chains the rest, each
 * segment starting at the previous one's EdPos, all held in a fresh Path4. Init clears Path1,
 * Path2, Path3 and Path4_2 before BaseInit, and it runs before Path4 is built.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Microsoft.Xna.Framework.Input;


using AldeRen;
using AldeRen.Ptp;
using PathSys;

namespace RalriNix._06_Eny._2Path
{
    public class 聚圈绕圈5_16 : PathBase
    {
        public Vector2 Center;

        /// <summary>
        /// There is one field per segment, so each next segment can read the previous one's EdPos.
        /// </summary>
        PtpOneTime p00, p01, p02, p03, p04, p05, p06, p07, p08, p09, p10, p11, p12, p13, p14, p15;

        /// <summary>
        /// Wraps an index of 16 back to 0. It only handles a single step past the end, which is all
        /// that one increment in makePath_Sub can produce.
        /// </summary>
        void c1(ref int _cirnum) { if (_cirnum > 15) _cirnum = 0; }
        Vector2[] cir { get { return Cir.c0016.cir; } }

        /// <summary>
        /// Returns a new OTT(0) on every read, so each Add gets its own instance.
        /// </summary>
        OTT ot { get { return new OTT(0); } }

        public float r1 = 100;
        public float r2 = 50;

        #region KONS

        public 聚圈绕圈5_16(_043_FA._1.FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, Vector2 _center, float _r, float _r2, int _cirNum, int _score)
        {
            // The FA1 constructor hands Vector2.Zero to the base helper, whereas the FA2
            // constructor passes _amend.
            BaseCreateFA1(_fa, Vector2.Zero);
            Center = _center;
            r1 = _r;
            r2 = _r2;
            Init(_spd, _overDelay, _score);
            makePath(_amend, _cirNum);
        }

        public 聚圈绕圈5_16(_043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, Vector2 _center, float _r, float _r2, int _cirNum, int _score)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Center = _center;
            r1 = _r;
            r2 = _r2;
            Init(_spd, _overDelay, _score);
            makePath(_amend, _cirNum);
        }

        #endregion

        void makePath(Vector2 _amend, int _cirNum)
        {
            this.Path4 = new Path_Type4();

            // Both points share table direction _cirNum, so the first segment is purely radial.
            // With r1 100, r2 50, Center (200, 200) and entry (1, 0), it runs from (300, 200) to
            // (250, 200).
            var pp0 = Cir.c0016.cir[_cirNum] * r1 + Center;
            var pp1 = Cir.c0016.cir[_cirNum] * r2 + Center;
            p00 = new PtpOneTime(pp0, pp1);
            Path4.Add(p00, ot);
            makePath_Sub(_cirNum);
        }

        void makePath_Sub(int _cirNum)
        {
            // Starting from _cirNum 14, the fifteen steps visit entries 15, 0, 1, …, 13, ending
            // one entry short of the start.
            var i = _cirNum; i++; c1(ref i); p01 = new PtpOneTime(p00.EdPos, cir[i] * r2 + Center);
            Path4.Add(p01, ot);
            i++; c1(ref i); p02 = new PtpOneTime(p01.EdPos, cir[i] * r2 + Center);
            Path4.Add(p02, ot);
            i++; c1(ref i); p03 = new PtpOneTime(p02.EdPos, cir[i] * r2 + Center);
            Path4.Add(p03, ot);
            i++; c1(ref i); p04 = new PtpOneTime(p03.EdPos, cir[i] * r2 + Center);
            Path4.Add(p04, ot);
            i++; c1(ref i); p05 = new PtpOneTime(p04.EdPos, cir[i] * r2 + Center);
            Path4.Add(p05, ot);
            i++; c1(ref i); p06 = new PtpOneTime(p05.EdPos, cir[i] * r2 + Center);
            Path4.Add(p06, ot);
            i++; c1(ref i); p07 = new PtpOneTime(p06.EdPos, cir[i] * r2 + Center);
            Path4.Add(p07, ot);
            i++; c1(ref i); p08 = new PtpOneTime(p07.EdPos, cir[i] * r2 + Center);
            Path4.Add(p08, ot);
            i++; c1(ref i); p09 = new PtpOneTime(p08.EdPos, cir[i] * r2 + Center);
            Path4.Add(p09, ot);
            i++; c1(ref i); p10 = new PtpOneTime(p09.EdPos, cir[i] * r2 + Center);
            Path4.Add(p10, ot);
            i++; c1(ref i); p11 = new PtpOneTime(p10.EdPos, cir[i] * r2 + Center);
            Path4.Add(p11, ot);
            i++; c1(ref i); p12 = new PtpOneTime(p11.EdPos, cir[i] * r2 + Center);
            Path4.Add(p12, ot);
            i++; c1(ref i); p13 = new PtpOneTime(p12.EdPos, cir[i] * r2 + Center);
            Path4.Add(p13, ot);
            i++; c1(ref i); p14 = new PtpOneTime(p13.EdPos, cir[i] * r2 + Center);
            Path4.Add(p14, ot);
            i++; c1(ref i); p15 = new PtpOneTime(p14.EdPos, cir[i] * r2 + Center);
            Path4.Add(p15, ot);
        }

        void Init(Vector2 _spd, float _overDelay, int _score)
        {
            Path1 = null;
            Path2 = null;
            Path3 = null;
            Path4_2 = null;

            BaseInit(_spd, _overDelay, _score);
        }

        #region UPDATE

        public void Update()
        {
            BaseUpdate();
        }

        #endregion

        #region DRAW

        public void Draw_HPCheck(EBrkType _type) { Draw(_type); }

        #endregion

    }
}
