/*
 * Builds the talk path as three waypoints with paired values for up.makePath_sub2, after the base
 * and speed are set; the end point comes from the dest field.
 */
using AldeRen;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._4Boss.G2.B2.Talk.Path
{
    public class Path : RalriNix._06_Eny._2Path.PathBase
    {
        /// <summary>
        /// Used for both the second and the third waypoint, so the route ends at this point,
        /// repeated.
        /// </summary>
        Vector2 dest = new Vector2(300, 200);

        public Path(RalriNix._043_FA._1.FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        public Path(RalriNix._043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        void makePath(Vector2 _amend)
        {
            List<Vector2> vs = new List<Vector2>();
            List<float> Ss = new List<float>();

            // The first point is (9999, 9999) with a value of 0, and only the following two carry
            // dest, each with 9999.
            vs.Add(new Vector2(9999, 9999)); Ss.Add(0f);
            vs.Add(dest); Ss.Add(9999f);
            vs.Add(dest); Ss.Add(9999f);

            up.makePath_sub2(vs, Ss, _amend);
        }

        void Init(Vector2 _spd, float _overDelay)
        {
            BaseInit(_spd, _overDelay);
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
