/*
 * Describes the leaving movement as three waypoints with paired values, given with _amend to
 * up.makePath_sub2; each constructor prepares the base and speed first, so the path is built last.
 */
using AldeRen;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G2.B2.Back.Path
{
    public class Path0 : RalriNix._06_Eny._2Path.PathBase
    {
        const int ListLength = 1;

        public Path0(RalriNix._043_FA._1.FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        /// <summary>
        /// Only this overload forwards _hp to the base; the Init class here uses the FA1C overload.
        /// </summary>
        public Path0(RalriNix._043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        void makePath(Vector2 _amend)
        {
            List<Vector2> vs = new List<Vector2>();
            List<float> Ss = new List<float>();

            // The appear route reversed: starts at (400, 118) and ends at Y -25, above the top
            // edge of the screen, with the last point repeated so the route ends there.
            vs.Add(new Vector2(400, 118)); Ss.Add(0.8f);
            vs.Add(new Vector2(399, -25)); Ss.Add(9999f);
            vs.Add(new Vector2(399, -25)); Ss.Add(9999f);

            up.makePath_sub2(vs, Ss, _amend);
        }

        void Init(Vector2 _spd, float _overDelay)
        {
            base.BaseInit(_spd, _overDelay);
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
