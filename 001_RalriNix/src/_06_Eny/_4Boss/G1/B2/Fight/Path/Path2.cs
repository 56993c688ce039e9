/*
 * Builds a boss movement path on PathBase from either an FA1C or an FA2 source. It adds two
 * waypoints, each paired with the value 10, and hands the lists to up.makePath_sub2 with the amend
 * offset. Each constructor first creates the base from the source, then runs BaseInit, then builds
 * the path. Only the FA2 overload forwards _hp. Update and Draw_HPCheck forward to the base.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using RalriNix;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Path
{
    public class Path2 : RalriNix._06_Eny._2Path.PathBase
    {
        public Path2(FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }
        public Path2(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        private void makePath(Vector2 _amend)
        {
            List<Vector2> v2l = new List<Vector2>();
            List<float> fl = new List<float>();

            // Waypoints and values are added in pairs, so the two lists stay the same length.
            v2l.Add(new Vector2(9999, 9999));
            fl.Add(10);

            v2l.Add(new Vector2(9999, 9999));
            fl.Add(10);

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
