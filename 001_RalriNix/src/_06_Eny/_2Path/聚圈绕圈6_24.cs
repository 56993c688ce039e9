/*
 * Builds a 24-segment path: one straight inward move along direction _cirNum of the Cir.c0024
 * table, from radius r1 to r2 about Center. It is followed by 23 steps around the r2 circle
 * through the next table entries. Segment objects are kept in fields so each new one can start at
 * the previous one's EdPos, and all of them go into a new Path4 in travel order. The constructors
 * store Center, r1 and r2 before makePath reads them; Init nulls Path1, Path2, Path3 and Path4_2
 * before BaseInit.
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
    public class 聚圈绕圈6_24 : PathBase
    {
        public Vector2 Center;

        /// <summary>
        /// Twenty-four fields: p00 for the radial move and p01 to p23 for the ring steps.
        /// </summary>
        PtpOneTime p00, p01, p02, p03, p04, p05, p06, p07, p08, p09, p10, p11, p12, p13, p14, p15, p16, p17, p18, p19, p20, p21, p22, p23;

        public float r1 = 100;
        public float r2 = 50;

        #region KONS

        public 聚圈绕圈6_24(_043_FA._1.FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, Vector2 _center, float _r, float _r2, int _cirNum, int _score)
        {
            // Unlike the FA2 constructor, this one gives the base helper Vector2.Zero instead of
            // _amend.
            BaseCreateFA1(_fa, Vector2.Zero);
            Center = _center;
            r1 = _r;
            r2 = _r2;
            Init(_spd, _overDelay, _score);
            makePath(_amend, _cirNum);
        }

        public 聚圈绕圈6_24(_043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, Vector2 _center, float _r, float _r2, int _cirNum, int _score)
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

            // The radial start and end use the same entry, and _cirNum must be 0 to 23 to index
            // the table. With r1 120, r2 60, Center (240, 160) and entry (0, 1), the move runs
            // from (240, 280) to (240, 220).
            var pp0 = Cir.c0024.cir[_cirNum] * r1 + Center;
            var pp1 = Cir.c0024.cir[_cirNum] * r2 + Center;
            p00 = new PtpOneTime(pp0, pp1);
            Path4.Add(p00, ot);
            makePath_Sub(_cirNum);
        }
        /// <summary>
        /// Only resets values above 23 to 0. That covers each single increment in makePath_Sub,
        /// since the index never moves more than one step past 23.
        /// </summary>
        void c1(ref int _cirnum) { if (_cirnum > 23) _cirnum = 0; }
        Vector2[] cir { get { return Cir.c0024.cir; } }
        /// <summary>
        /// A fresh OTT(0) is created on every access.
        /// </summary>
        OTT ot { get { return new OTT(0); } }

        void makePath_Sub(int _cirNum)
        {
            // Each step moves one entry forward and wraps. From _cirNum 20, the entries visited
            // are 21, 22, 23, 0, 1, …, 19, so the ring stops one entry before where it began.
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
            i++; c1(ref i); p16 = new PtpOneTime(p15.EdPos, cir[i] * r2 + Center);
            Path4.Add(p16, ot);
            i++; c1(ref i); p17 = new PtpOneTime(p16.EdPos, cir[i] * r2 + Center);
            Path4.Add(p17, ot);
            i++; c1(ref i); p18 = new PtpOneTime(p17.EdPos, cir[i] * r2 + Center);
            Path4.Add(p18, ot);
            i++; c1(ref i); p19 = new PtpOneTime(p18.EdPos, cir[i] * r2 + Center);
            Path4.Add(p19, ot);
            i++; c1(ref i); p20 = new PtpOneTime(p19.EdPos, cir[i] * r2 + Center);
            Path4.Add(p20, ot);
            i++; c1(ref i); p21 = new PtpOneTime(p20.EdPos, cir[i] * r2 + Center);
            Path4.Add(p21, ot);
            i++; c1(ref i); p22 = new PtpOneTime(p21.EdPos, cir[i] * r2 + Center);
            Path4.Add(p22, ot);
            // Last ring segment; it ends at entry _cirNum - 1, or at 23 when _cirNum is 0.
            i++; c1(ref i); p23 = new PtpOneTime(p22.EdPos, cir[i] * r2 + Center);
            Path4.Add(p23, ot);
        }

        /// <summary>
        /// Runs before makePath, so BaseInit is called before this class assigns its new Path4.
        /// </summary>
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
