/*
 * Builds a fixed, repeating waypoint route for a boss part and hands per-frame update and drawing
 * to the PathBase machinery. Each constructor first creates the base from either an FA1C or an FA2
 * object. It then runs BaseInit with the speed and overdelay, and finally builds the point and
 * delay lists and passes them with _amend to up.makePath_sub2. Update and Draw_HPCheck only
 * forward to BaseUpdate and Draw.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Path
{
    public class Path1 : _2Path.PathBase
    {
        /// <summary>
        /// Number of rounds appended. With 19 points per round plus one leading point, the lists
        /// hold 1 + 50 × 19 = 951 entries.
        /// </summary>
        private const int ListLength = 50;
        private const float delayPrm = 1.5f;
        /// <summary>
        /// Scale for every delay inside the loop. For example, delayAmend * 1.5f gives 1.2,
        /// delayAmend * 0.1f gives 0.08, and the bare delayAmend gives 0.8.
        /// </summary>
        private const float delayAmend = 0.8f;

        public int RoundLength = 13;

        //==============================================================================================================
        public Path1(_043_FA._1.FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);

            makePath(_amend);
        }
        //==============================================================================================================
        public Path1(_043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            // Same order of steps as the FA1C overload; only the base creation differs, and this
            // one also passes _hp to it.
            makePath(_amend);
        }

        //==============================================================================================================
        private void makePath(Vector2 _amend)
        {
            // The lists are built in lockstep: every vec.Add is followed by one delay.Add, so both
            // stay the same length and delay[i] belongs to vec[i].
            List<Vector2> vec = new List<Vector2>();
            List<float> delay = new List<float>();

            // Leading point, added once before the loop with its own delay of 1.6.
            vec.Add(new Vector2(400, 157));
            delay.Add(1.6f);
            // Each round starts at (405, 123) and ends at (320, 118), a point that also appears
            // twice inside the round. The round's delays sum to about 15.44, so the 50 rounds come
            // to about 772 after the leading 1.6.
            for (int i = 0; i < ListLength; i++)
            {
                vec.Add(new Vector2(405, 123));
                delay.Add(delayAmend * 1.1f);
                vec.Add(new Vector2(390, 108));
                delay.Add(delayAmend * 1.3f);
                vec.Add(new Vector2(415, 133));
                delay.Add(delayAmend * 1.5f);
                vec.Add(new Vector2(330, 255));
                delay.Add(delayAmend * 1.5f);
                vec.Add(new Vector2(320, 118));
                delay.Add(delayAmend * 1.2f);
                vec.Add(new Vector2(366, 137));
                delay.Add(delayAmend * 1.1f);
                vec.Add(new Vector2(366, 127));
                delay.Add(delayAmend * 0.7f);
                vec.Add(new Vector2(356, 110));
                delay.Add(delayAmend * 0.8f);
                vec.Add(new Vector2(320, 118));
                delay.Add(delayAmend * 1.2f);

                vec.Add(new Vector2(528, 176));
                delay.Add(delayAmend * 1.2f);
                vec.Add(new Vector2(318, 225));
                delay.Add(delayAmend * 1.2f);
                vec.Add(new Vector2(400, 200));
                delay.Add(delayAmend * 1.2f);

                vec.Add(new Vector2(317, 369));
                delay.Add(delayAmend * 0.8f);
                vec.Add(new Vector2(560, 408));
                delay.Add(delayAmend * 0.8f);
                vec.Add(new Vector2(317, 338));
                // This point carries the round's shortest delay, 0.08.
                delay.Add(delayAmend * 0.1f);
                vec.Add(new Vector2(560, 264));
                delay.Add(delayAmend * 0.8f);
                vec.Add(new Vector2(298, 146));
                delay.Add(delayAmend * 0.8f);
                vec.Add(new Vector2(532, 78));
                delay.Add(delayAmend);
                vec.Add(new Vector2(320, 118));
                delay.Add(delayAmend);
            }

            // Both finished lists and _amend go to up.makePath_sub2 in a single call.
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
            // Declared with new rather than override, so a call made through a PathBase-typed
            // reference does not reach this method.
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
