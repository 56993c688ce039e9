/*
 * Classifies one point's position relative to another and derives integer angles in degrees on a 0
 * to 359 scale. Results pass through static scratch fields (q, ctAngle, angle) shared by every
 * caller.
 */
using Microsoft.Xna.Framework;
using System;

namespace AldeRen
{
    /// <summary>
    /// 象限
    /// </summary>
    public static class QuadrantHlp
    {
        static int ctAngle;
        /// <summary>
        /// 设置象限
        /// </summary>
        public static EQuadrant SetQuadrant(Vector2 _p, Vector2 _dest)
        {
            // When points share a row or column, the result is Q1, Q2, Q1 or Q3 in branch order.
            // Otherwise, smaller X with greater Y gives Q1, greater X with greater Y gives Q2,
            // greater X with smaller Y gives Q3, and smaller X with smaller Y gives Q4. Equal
            // points match no branch and return the previous quadrant, Q1 at first.
            if (_p.X < _dest.X && _p.Y == _dest.Y) q = EQuadrant.Q1;
            else if (_p.X > _dest.X && _p.Y == _dest.Y) q = EQuadrant.Q2;
            else if (_p.X == _dest.X && _p.Y > _dest.Y) q = EQuadrant.Q1;
            else if (_p.X == _dest.X && _p.Y < _dest.Y) q = EQuadrant.Q3;

            else if (_p.X < _dest.X && _p.Y > _dest.Y) q = EQuadrant.Q1;
            else if (_p.X > _dest.X && _p.Y > _dest.Y) q = EQuadrant.Q2;
            else if (_p.X > _dest.X && _p.Y < _dest.Y) q = EQuadrant.Q3;
            else if (_p.X < _dest.X && _p.Y < _dest.Y) q = EQuadrant.Q4;

            return q;
        }

        /// <summary>
        /// 设置角度
        /// </summary>
        public static int SetCenterAngle(EQuadrant _q, Vector2 _p, Vector2 _braverPos)
        {
            switch (_q)
            {
                case EQuadrant.Q1:
                    ctAngle = Get360Ro(_p, _braverPos);
                    break;
                case EQuadrant.Q2:
                    ctAngle = Get360Ro(_p, _braverPos);

                    // Get360Ro returns 0 to 90, so this is 359 minus it, and 30 becomes 329. The
                    // Q3 branch gives the same result.
                    ctAngle = Math.Abs(Math.Abs(ctAngle) - 359);
                    break;
                case EQuadrant.Q3:
                    ctAngle = Get360Ro(_p, _braverPos);

                    ctAngle = 359 - Math.Abs(ctAngle);
                    break;
                case EQuadrant.Q4:
                    ctAngle = Get360Ro(_p, _braverPos);
                    break;
                default:
                    ctAngle = Get360Ro(_p, _braverPos);
                    break;
            }

            return ctAngle;
        }

        
        static int angle;
        public static int SetAngleL(int angle_Base, int _adj)
        {
            // Adds _adj and wraps past 359. Base 100 with _adj 20 gives 120, base 350 gives 20 - 9
            // = 11, and base 339 gives 0.
            if (angle_Base < 359 - _adj)
            {
                angle = angle_Base + _adj;
            }
            else
            {
                angle = _adj - (359 - angle_Base);
            }
            return angle;
        }
        public static int SetAngleR(int angle_Base, int _adj)
        {
            // Subtracts _adj and wraps below 0. Base 10 with _adj 20 gives 349, and base 20 gives
            // 0.
            if (angle_Base - _adj < 0)
            {
                angle = 359 + angle_Base - _adj;
            }
            else
            {
                angle = angle_Base - _adj;
            }

            return angle;
        }

        public static int Get360Ro(Vector2 _pBg, Vector2 _pEd)
        {
            // Absolute offsets keep the result in 0 to 90 whatever the direction. Offsets of 10
            // and 10 give 45, and a purely vertical offset gives 0.
            return (int)(Math.Atan2(Math.Abs(_pEd.X - _pBg.X),
                Math.Abs(_pEd.Y - _pBg.Y)) * 180 / Math.PI);
        }
        public static int Get360Ro2(Vector2 _pBg, Vector2 _pEd)
        {
            // The signed form takes atan2 of the X and Y offsets, giving -180 to 180 truncated
            // toward zero. A target directly right gives 90, and one straight toward greater Y
            // gives 0.
            return (int)(Math.Atan2(-(_pBg.X - _pEd.X),
              _pEd.Y - _pBg.Y) * 180 / Math.PI);
        }


        static EQuadrant q = EQuadrant.Q1;
    }
}
