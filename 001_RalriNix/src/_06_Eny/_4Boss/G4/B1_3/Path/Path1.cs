/*
 * Builds the boss's movement path. Each constructor creates the enemy from an FA1C or FA2
 * definition, applies speed and over delay, then passes a fixed list of seven waypoints to
 * up.makePath_sub2 with an offset, which is zero for the FA1C form. Update and Draw_HPCheck pass
 * straight through to the base class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._2Path;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Path {
    public class Path1:PathBase {
        public Path1(_043_FA._1.FA1C _fa, Vector2 _spd, float _overDelay) {

            BaseCreateFA1(_fa, Vector2.Zero);
            Init(_spd, _overDelay);

            makePath(Vector2.Zero);
        }
        public Path1(_043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend) {

            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);

            makePath(_amend);
        }
        void Init(Vector2 _spd, float _overDelay) {
            BaseInit(_spd, _overDelay);
        }
        public void Update() {
            BaseUpdate();
        }
        public void Draw_HPCheck(EBrkType _type) {
            Draw(_type);
        }
        void makePath(Vector2 _xAmend) {

            List<Vector2> list = new List<Vector2>();
            List<float> lSpd = new List<float>();

            // Every waypoint gets speed 0. The third to fifth points get a random Y offset from
            // RanHlp.Flt(-10, 10), so each new Path1 varies slightly, and the last two points are
            // identical.
            list.Add(new Vector2(400, -220));
            lSpd.Add(0);

            list.Add(new Vector2(585, -140));
            lSpd.Add(0);

            list.Add(new Vector2(375, -140 + RanHlp.Flt(-10, 10)));
            lSpd.Add(0);

            list.Add(new Vector2(425, -140 + RanHlp.Flt(-10, 10)));
            lSpd.Add(0);

            list.Add(new Vector2(375, -140 + RanHlp.Flt(-10, 10)));
            lSpd.Add(0);

            list.Add(new Vector2(435, -220));
            lSpd.Add(0);

            list.Add(new Vector2(435, -220));
            lSpd.Add(0);

            up.makePath_sub2(list, lSpd, _xAmend);
        }

    }
}
