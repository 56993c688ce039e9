/*
 * Path1 builds the boss's movement path. Each constructor creates the enemy from an FA1C or FA2,
 * runs the base setup with speed and over-delay, then passes a fixed list of waypoints to
 * up.makePath_sub2. Update and Draw_HPCheck pass straight through to PathBase.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;

using AldeRen;
using RalriNix;
using RalriNix._06_Eny._2Path;

using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using RalriNix._06_Eny._4Boss.G4.B1_4;
using File = System.IO.File;

namespace RalriNix._06_Eny._4Boss.G4.G4B1_4.Path
{
    public class Path1 : PathBase
    {
        /// <summary>
        /// Used by Init.InitPrm. It creates the enemy at Vector2.Zero and passes no amend to the
        /// path.
        /// </summary>
        public Path1(FA1C _fa, Vector2 _spd, float _overDelay)
        {
            BaseCreateFA1(_fa, Vector2.Zero);
            Init(_spd, _overDelay);
            makePath(Vector2.Zero);
        }

        public Path1(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        private void Init(Vector2 _spd, float _overDelay)
        {
            BaseInit(_spd, _overDelay);
        }

        public void Update()
        {
            BaseUpdate();
        }

        public void Draw_HPCheck(EBrkType _type)
        {
            Draw( _type);
        }

        /// <summary>
        /// t1 and t2 must stay the same length, one t2 entry per waypoint, and every t2 entry is 0
        /// here.
        /// </summary>
        private void makePath(Vector2 _xAmend)
        {
            List<Vector2> t1 = new List<Vector2>();
            List<float> t2 = new List<float>();

            t1.Add(new Vector2(400, -220)); t2.Add(0);
            t1.Add(new Vector2(585, -140)); t2.Add(0);

            // These two points get a y jitter from RanHlp.Flt(-10, 10), so each new path differs
            // slightly around y = −140.
            t1.Add(new Vector2(375, -140 + RanHlp.Flt(-10,10))); t2.Add(0);
            t1.Add(new Vector2(425, -140+ RanHlp.Flt(-10, 10))); t2.Add(0);

            t1.Add(new Vector2(435, -220)); t2.Add(0);

            // This repeats the previous point exactly, so the path ends with two identical
            // waypoints at (435, −220).
            t1.Add(new Vector2(435, -220)); t2.Add(0);

            up.makePath_sub2(t1, t2, _xAmend);
        }

    }
}
