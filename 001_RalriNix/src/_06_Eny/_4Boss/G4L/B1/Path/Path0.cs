/*
 * Builds a fixed three-point movement path for the boss, offset by _amend through
 * up.makePath_sub2. Both constructors create the FA body, run BaseInit with the speed and
 * over-delay, and only then build the path.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;using ContentSys;
using RalriNix._06_Eny._2Path;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4L.B1.Path {
    public class Path0 : PathBase {
        private const int ListLength = 50;
        public int RoundLength = 13;
        private const float delayPrm = 1.5f;
        private const float delayAmend = 0.8f;

        public Path0(_043_FA._1.FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend) {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        public Path0(_043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend) {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        private void makePath(Vector2 _amend) {
            List<Vector2> list = new List<Vector2>();
            List<float> listIntvs = new List<float>();

            // Each point is paired with the interval added after it; list and listIntvs must stay
            // the same length. The first point takes 1.6, and the last two take 79999.2.
            list.Add(new Vector2(400f, -118f)); listIntvs.Add(1.6f);
            list.Add(new Vector2(400f,  118f)); listIntvs.Add(79999.2f);
            list.Add(new Vector2(402, 119f)); listIntvs.Add(79999.2f);

            up.makePath_sub2(list, listIntvs, _amend);
        }

        private void Init(Vector2 _spd, float _overDelay) {
            BaseInit(_spd, _overDelay);
        }

        public void Update() {
            BaseUpdate();
        }

        /// <summary>
        /// Passes the break type straight to the base Draw.
        /// </summary>
        public void Draw_HPCheck(EBrkType _type) {
            Draw(_type);
        }
    }
}
