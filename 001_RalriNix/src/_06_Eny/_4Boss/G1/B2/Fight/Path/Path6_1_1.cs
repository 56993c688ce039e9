/*
 * Builds a one-waypoint boss path on PathBase from either an FA1C or an FA2 source. Both
 * constructors create the base, call BaseInit, then makePath. Only the FA2 overload forwards _hp.
 * Update and Draw_HPCheck forward to the base.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using RalriNix;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Path
{
    public class Path6_1_1 : RalriNix._06_Eny._2Path.PathBase
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so makePath always adds (9999,
        /// 9999). Changing dest after construction does not alter the path already built.
        /// </summary>
        public Vector2 dest = new Vector2(9999, 9999);
        public Path6_1_1(FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }
        public Path6_1_1(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        private void makePath(Vector2 _amend)
        {
            List<Vector2> v2l = new List<Vector2>();
            List<float> fl = new List<float>();

            // The only waypoint, with no value added to fl, so the lists hold 1 and 0 entries when
            // passed to up.makePath_sub2.
            v2l.Add(dest);

            up.makePath_sub2(v2l, fl, _amend);
        }
        private void Init(Vector2 _spd, float _overDelay)
        {
            base.BaseInit(_spd, _overDelay);
        }
        public void Update()
        {
            base.BaseUpdate();
        }
        public void Draw_HPCheck(AldeRen.EBrkType _type)
        {
            base.Draw(_type);
        }
    }
}
