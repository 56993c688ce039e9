/*
 * Builds a fixed route for an enemy: either constructor creates the shape through the base (FA1C
 * or FA2, only the FA2 one passing _hp), sets speed and over-delay, then hands the waypoints,
 * their per-point delays and the offset to up.makePath_sub2.
 */
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G1.B2.AppearToBack.Path
{
    public class Path0 : _2Path.PathBase
    {
        private const int ListLength = 1;

        public Path0(FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        public Path0(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        private void makePath(Vector2 _amend)
        {
            List<Vector2> pos_List = new List<Vector2>();
            List<float> delay_List = new List<float>();

            // The first stop (400,157) has delay 0.8; the two later entries repeat (399,-66) with
            // delay 9999, so the last two legs share one point.
            pos_List.Add(new Vector2(400, 157));
            delay_List.Add(0.8f);

            pos_List.Add(new Vector2(399, 0f - 66));
            delay_List.Add(9999);

            pos_List.Add(new Vector2(399, 0f - 66));
            delay_List.Add(9999);

            this.up.makePath_sub2(pos_List, delay_List, _amend);

        }

        private void Init(Vector2 _spd, float _overDelay)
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
