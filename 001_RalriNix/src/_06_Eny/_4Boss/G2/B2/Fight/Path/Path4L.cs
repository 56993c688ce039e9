/*
 * Builds a fight path whose three waypoints are all (9999, 9999), each with its own value, passed
 * with _amend to up.makePath_sub2; both constructors prepare the base and speed before the path is
 * built.
 */
using AldeRen;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Path
{
    public class Path4L : RalriNix._06_Eny._2Path.PathBase
    {
        public Path4L(RalriNix._043_FA._1.FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        /// <summary>
        /// Only this overload forwards _hp to the base.
        /// </summary>
        public Path4L(RalriNix._043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        void makePath(Vector2 _amend)
        {
            List<Vector2> vs = new List<Vector2>();
            List<float> Ss = new List<float>();

            // All three points are the same, so there is no distance between waypoints; only the
            // paired Ss values differ.
            vs.Add(new Vector2(9999, 9999)); Ss.Add(0f);
            vs.Add(new Vector2(9999, 9999)); Ss.Add(99999f);
            vs.Add(new Vector2(9999, 9999)); Ss.Add(1f);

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
