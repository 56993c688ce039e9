/*
 * Builds a looping boss path on PathBase. After a (9999, 9999) first entry, the same four points
 * are repeated 100 times, for 401 waypoints, each paired with 0.1. The lists and the amend offset
 * go to up.makePath_sub2. Each constructor creates the base from an FA1C or FA2 source, calls
 * BaseInit, then builds the path. The FA2 overload takes _overDelay before _hp, so argument order
 * differs from Path2. Update and Draw_HPCheck forward to the base.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using RalriNix;

namespace RalriNix._06_Eny._4Boss.G1.B2.Fight.Path
{
    public class Path4_L : RalriNix._06_Eny._2Path.PathBase
    {
        /// <summary>
        /// How many times the four-point loop is appended.
        /// </summary>
        const int ListLength = 100;
        const float delayPrm = 0.1f;

        public Path4_L(FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend)
        {
            base.BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }
        public Path4_L(FA2 _fa, Vector2 _spd, float _overDelay, float _hp, Vector2 _amend)
        {
            base.BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        private void makePath(Vector2 _amend)
        {
            List<Vector2> v2l = new List<Vector2>();
            List<float> fl = new List<float>();

            v2l.Add(new Vector2(9999, 9999));
            fl.Add(delayPrm);

            // Each pass appends four corners in order, each with delayPrm, so both lists grow by
            // four.
            for (int i = 0; i < ListLength; i++)
            {
                v2l.Add(new Vector2(148f, 122));
                fl.Add(delayPrm );

                v2l.Add(new Vector2(680, 91f));
                fl.Add(delayPrm );

                v2l.Add(new Vector2(675, 387));
                fl.Add(delayPrm );

                v2l.Add(new Vector2(155f, 380));
                fl.Add(delayPrm);
            }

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
