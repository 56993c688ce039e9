/*
 * Gives a boss part a route that settles on one point to the left, (300, 200), and forwards
 * per-frame update and drawing to PathBase. Both constructors create the base from an FA1C or FA2
 * object and call BaseInit. They then build a three-entry point and delay list and hand it to
 * up.makePath_sub2.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Path
{
    public class Path6_1 : _2Path.PathBase
    {
        /// <summary>
        /// The only target besides the leading point. It mirrors Path6_2's (500, 200) about x =
        /// 400, the x of Path5's dest.
        /// </summary>
        private Vector2 dest = new Vector2(300, 200);

        //==============================================================================================================
        public Path6_1(_043_FA._1.FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }
        //==============================================================================================================
        public Path6_1(_043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        //==============================================================================================================
        private void makePath(Vector2 _amend)
        {
            List<Vector2> vec = new List<Vector2>();
            List<float> delay = new List<float>();

            // Leading point with a delay of 0, the same leading entry as in Path5.
            vec.Add(new Vector2(9999, 9999));
            delay.Add(0f);
            // dest appears twice, each time with a delay of 9999, giving lists [(9999, 9999),
            // dest, dest] and [0, 9999, 9999].
            vec.Add(dest);
            delay.Add(9999f);
            vec.Add(dest);
            delay.Add(9999f);

            // Passes the three entries and _amend in one call.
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
            // Declared with new rather than override, so a call through a PathBase-typed reference
            // does not reach it.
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
