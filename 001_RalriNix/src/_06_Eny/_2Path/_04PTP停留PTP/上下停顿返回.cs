/*
 * Moves one enemy from a start point to an end point and back again, as a two-segment PathBase
 * path. The first segment goes from _pBg to _pEd with a delay of 0, and the second goes from _pEd
 * back to _pBg with _overDelay as its delay argument. The score is written straight onto the enemy
 * object, and BaseInit gets only speed and delay. Update and Draw_HPCheck hand off to the base
 * class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._06_Eny._2Path;
using RalriNix._06_Eny._2Path._04PTP停留PTP;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;

namespace RalriNix._06_Eny._2Path._04PTP停留PTP
{
    public class 上下停顿返回LToR:PathBase
    {
         /*
         (上)(下) - (返回)
         *************************
         *        1      2
         *************************
         */

        public 上下停顿返回LToR(FA1C _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _overDelay, int _score)
        {
            base.BaseCreateFA1(_fa, Vector2.Zero);
            _fa.faCtrl.BaseScore = _score;
            Init(_spd, _overDelay);

            makePath(_pBg, _pEd, _overDelay);
        }
        public 上下停顿返回LToR(FA2 _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _hp, float _overDelay, int _score)
        {
            base.BaseCreateFA2(_fa, _hp, Vector2.Zero);
            _fa.BaseScore = _score;
            Init(_spd, _overDelay);

            makePath(_pBg, _pEd, _overDelay);
        }

        /// <summary>
        /// The segment order matters: the return segment is added second, so it is index 1 in
        /// Path1.
        /// </summary>
        private void makePath(Vector2 _pBg, Vector2 _pEd, float _overDelay)
        {
            Path1.Add(new Ptp.PtpOneTime(_pBg, _pEd), 0);
            Path1.Add(new Ptp.PtpOneTime(_pEd, _pBg), _overDelay);
        }

        private void Init(Vector2 _spd, float _overDelay)
        {
            // Resets the reach flag and mover of each segment already in Path1, then passes the
            // speed and delay to BaseInit.
            for (int Count = 0; Count < Path1.Count; ++Count)
            {
                Path1.IsReach[Count] = false;
                Path1.Ptp[Count].Init();
            }
            base.BaseInit(_spd, _overDelay);
        }

        public void Update()
        {
            base.BaseUpdate();
        }

        public void Draw_HPCheck(EBrkType _type) // Non-Single(vs P2)
        {
            Draw(_type);
        }
    }
}
