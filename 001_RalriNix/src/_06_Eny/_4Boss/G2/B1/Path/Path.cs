/*
 * Builds the boss's route from straight segments: a three-segment approach followed by six passes
 * around one closed 15-segment loop. Both constructors create the enemy through the base class,
 * set the speed and end delay through BaseInit, and then add the segments. Update and Draw_HPCheck
 * only call BaseUpdate and Draw.
 */
#region using

using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using RalriNix._06_Eny._2Path;
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;

#endregion

namespace RalriNix._06_Eny._4Boss.G2.B1.Path
{
    public class Path : PathBase
    {
        /// <summary>
        /// Scratch endpoints that every makePath_Sub call reuses.
        /// </summary>
        private Vector2 posBG;
        private Vector2 posED;

        public Path(FA1C _fa,  Vector2 _spd, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA1(_fa, _amend);

            Init(_spd, _overDelay);

            makePath(_amend);
        }

        public Path(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA2(_fa, _hp, _amend);

            Init(_spd, _overDelay);

            makePath(_amend);
        }


        /// <summary>
        /// Adds 3 + 6 × 15 = 93 segments in total. The third approach segment ends at (369, 44),
        /// where each loop begins, and only the (351, 124) to (318, 140) leg passes a nonzero
        /// delay, 3.
        /// </summary>
        void makePath(Vector2 _xAmend)
        {
            makePath_Sub(157, -39, 276, 23, 0, _xAmend);
            makePath_Sub(276, 23, 316, 31, 0, _xAmend);
            makePath_Sub(316, 31, 369, 44, 0, _xAmend);
            for (int c = 0; c < 6; c++)
            {
                makePath_Sub(369, 44, 405, 59, 0, _xAmend);
                makePath_Sub(405, 59, 439, 77, 0, _xAmend);
                makePath_Sub(439, 77, 419, 99, 0, _xAmend);
                makePath_Sub(419, 99, 393, 103, 0, _xAmend);
                makePath_Sub(393, 103, 351, 124, 0, _xAmend);
                makePath_Sub(351, 124, 318, 140, 3, _xAmend);
                makePath_Sub(318, 140, 288, 141, 0, _xAmend);
                makePath_Sub(288, 141, 280, 125, 0, _xAmend);
                makePath_Sub(280, 125, 299, 106, 0, _xAmend);
                makePath_Sub(299, 106, 302, 87, 0, _xAmend);
                makePath_Sub(302, 87, 337, 75, 0, _xAmend);
                makePath_Sub(337, 75, 291, 60, 0, _xAmend);
                makePath_Sub(291, 60, 316, 53, 0, _xAmend);
                makePath_Sub(316, 53, 342, 55, 0, _xAmend);
                // This segment ends at (369, 44), where the next loop starts, so the end and
                // the next start match.
                makePath_Sub(342, 55, 369, 44, 0, _xAmend);
            }
        }
        void makePath_Sub(float _x1, float _y1, float _x2, float _y2, float _delay, Vector2 _v2Amend)
        {
            // Layout coordinates are scaled by Res.W and Res.H, and then the amend is added
            // unscaled to both axes. For example, (157, -39) becomes (157·Res.W, -39·Res.H) +
            // amend.
            posBG =new Vector2(_x1 * Res.W, _y1 * Res.H)+_v2Amend;
            posED = new Vector2(_x2 * Res.W, _y2 * Res.H) + _v2Amend;
            Path1.Add(new PtpOneTime(posBG,posED),_delay);
        }

        void Init(Vector2 _spd, float _overDelay)
        {
            BaseInit(_spd, _overDelay);
        }



        public void Update()
        {
            BaseUpdate();
        }

        public void Draw_HPCheck(EBrkType _type)
        {
            Draw(_type);
        }
    }
}
