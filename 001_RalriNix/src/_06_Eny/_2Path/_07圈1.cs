/*
 * Moves an enemy in one straight segment from a point on a circle around Center inward to Center
 * itself. The start point is entry _cirNum of the Cir.c0016 table scaled by r, so _cirNum must
 * fall within that table's bounds. The constructors store Center and r before makePath reads them,
 * and makePath builds Path4 after BaseInit has run.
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
    public class _07圈1 : PathBase
    {
        public Vector2 Center;
        public float r = 100;

        #region KONS

        public _07圈1(_043_FA._1.FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, Vector2 _center, float _r, int _cirNum, int _score)
        {
            BaseCreateFA1(_fa, _amend);
            Center = _center;
            r = _r;
            Init(_spd, _overDelay, _score);
            makePath(_amend, _cirNum);
        }

        public _07圈1(_043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, Vector2 _center, float _r, int _cirNum, int _score)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Center = _center;
            r = _r;
            Init(_spd, _overDelay, _score);
            makePath(_amend, _cirNum);
        }

        #endregion

        void makePath(Vector2 _amend, int _cirNum)
        {
            // A table entry of (1, 0) with r 100 and Center (300, 200) gives a start of (400,
            // 200). The segment is initialised as soon as it is made.
            var pp0 = new PtpOneTime(Cir.c0016.cir[_cirNum] * r + Center, Center); pp0.Init();

            this.Path4 = new Path_Type4();
            this.Path4.Add(pp0, new OTT(0));
        }

        void Init(Vector2 _spd, float _overDelay, int _score)
        {
            Path1 = null;
            Path2 = null;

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
