/*
 * Builds a long looping waypoint route made of many equal short steps and forwards per-frame
 * update and drawing to PathBase. Both constructors create the base from an FA1C or FA2 object and
 * call BaseInit with speed and overdelay. They then build paired point and delay lists and pass
 * them with _amend to up.makePath_sub2. The point set is identical to Path3's; only ListLength is
 * smaller.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Path
{
    public class Path4 : _2Path.PathBase
    {
        /// <summary>
        /// Rounds appended: 24 points per round plus one leading point gives 1 + 400 × 24 = 9601
        /// entries.
        /// </summary>
        private const int ListLength = 400;
        /// <summary>
        /// Delay used for every entry. One round of 24 totals 0.024, and all 400 rounds total 9.6.
        /// </summary>
        private const float delayPrm = 0.001f;

        //==============================================================================================================
        public Path4(_043_FA._1.FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA1(_fa, _amend);

            Init(_spd, _overDelay);

            makePath(_amend);
        }
        //==============================================================================================================
        public Path4(_043_FA._2.FA2 _fa, Vector2 _spd, float _overDelay, float _hp, Vector2 _amend)
        {
            // This overload takes _overDelay before _hp, the reverse of Path1 and Path5, so
            // callers must match that order.
            base.BaseCreateFA2(_fa, _hp, _amend);

            Init(_spd, _overDelay);

            makePath(_amend);
        }
        //==============================================================================================================
        private void makePath(Vector2 _amend)
        {
            // Every vec.Add is followed by exactly one delay.Add, so the lists stay equal in
            // length and delay[i] goes with vec[i].
            List<Vector2> vec = new List<Vector2>();
            List<float> delay = new List<float>();

            // Leading point added once before the rounds, with the same delay as the rest.
            vec.Add(new Vector2(9999, 9999));
            delay.Add(delayPrm);
            // Each round starts at (148, 122), passes the upper left arc, the right-hand loop and
            // the lower arc, and ends at (150, 155) beside its start, so rounds join without a
            // jump.
            for (int i = 0; i < ListLength; i++)
            {
                vec.Add(new Vector2(148, 122));
                delay.Add(delayPrm);
                vec.Add(new Vector2(159, 85));
                delay.Add(delayPrm);
                vec.Add(new Vector2(209, 69));
                delay.Add(delayPrm);
                vec.Add(new Vector2(257, 54));
                delay.Add(delayPrm);
                vec.Add(new Vector2(314, 57));
                delay.Add(delayPrm);
                vec.Add(new Vector2(359, 85));
                delay.Add(delayPrm);
                vec.Add(new Vector2(407, 122));
                delay.Add(delayPrm);
                vec.Add(new Vector2(454, 154));
                delay.Add(delayPrm);
                vec.Add(new Vector2(501, 188));
                delay.Add(delayPrm);
                vec.Add(new Vector2(562, 188));
                delay.Add(delayPrm);
                vec.Add(new Vector2(590, 154));
                delay.Add(delayPrm);
                vec.Add(new Vector2(616, 111));
                delay.Add(delayPrm);
                vec.Add(new Vector2(622, 74));
                delay.Add(delayPrm);
                vec.Add(new Vector2(598, 34));
                delay.Add(delayPrm);
                vec.Add(new Vector2(543, 28));
                delay.Add(delayPrm);
                vec.Add(new Vector2(497, 50));
                delay.Add(delayPrm);
                vec.Add(new Vector2(453, 86));
                delay.Add(delayPrm);
                // Second visit to (407, 122) in the round; the loop crosses itself here.
                vec.Add(new Vector2(407, 122));
                delay.Add(delayPrm);
                vec.Add(new Vector2(364, 152));
                delay.Add(delayPrm);
                vec.Add(new Vector2(326, 184));
                delay.Add(delayPrm);
                vec.Add(new Vector2(288, 210));
                delay.Add(delayPrm);
                vec.Add(new Vector2(228, 215));
                delay.Add(delayPrm);
                vec.Add(new Vector2(173, 193));
                delay.Add(delayPrm);
                vec.Add(new Vector2(150, 155));
                delay.Add(delayPrm);
            }

            // The whole 9601-entry route goes over in one call with _amend.
            up.makePath_sub2(vec, delay, _amend);
        }
        //==============================================================================================================
        private void Init(Vector2 _spd, float _overDelay)
        {
            BaseInit(_spd, _overDelay);
        }
        //==============================================================================================================
        public new void Update()
        {
            // Declared with new, not override, so a call through a PathBase-typed reference skips
            // this method.
            BaseUpdate();
        }
        //==============================================================================================================
        public void Draw_HPCheck(EBrkType _type)
        {
            // Forwards the break type unchanged to the base Draw.
            Draw(_type);
        }
    }
}
