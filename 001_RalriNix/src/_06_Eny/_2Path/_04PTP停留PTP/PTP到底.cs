/*
 * Moves one enemy in a straight line from a start point to an end point as a single-segment
 * PathBase path. The constructors create the enemy through the base FA1 or FA2 helpers, reset the
 * path state and pass speed, delay and score to BaseInit, and then add one mover to Path1 with a
 * delay of 0. Update and Draw_HPCheck hand off to the base class.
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
    public class PTP到底:PathBase
    {
        /*
        (_pBg) - (_pEd)
        ***********************
        *            
        ***********************
        */

        public PTP到底(FA1C _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _overDelay, int _score)
        {
            base.BaseCreateFA1(_fa, Vector2.Zero);
            Init(_spd, _overDelay, _score);

            makePath(_pBg, _pEd);
        }
        public PTP到底(FA2 _fa, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _hp, float _overDelay, int _score)
        {
            base.BaseCreateFA2(_fa, _hp, Vector2.Zero);
            Init(_spd, _overDelay, _score);

            makePath(_pBg, _pEd);
        }

        private void makePath(Vector2 _pBg, Vector2 _pEd)
        {
            Path1.Add(new Ptp.PtpOneTime(_pBg, _pEd), 0);
        }

        private void Init(Vector2 _spd, float _overDelay, int _score)
        {
            // Clears the reach flag and re-inits every segment already in Path1 before BaseInit
            // takes the speed, delay and score.
            for (int Count = 0; Count < Path1.Count; ++Count)
            {
                Path1.IsReach[Count] = false;
                Path1.Ptp[Count].Init();
            }
            base.BaseInit(_spd,_overDelay,_score);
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
