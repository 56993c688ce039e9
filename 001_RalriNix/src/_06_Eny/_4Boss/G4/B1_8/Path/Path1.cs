/*
 * Builds the boss's movement as a fixed list of waypoints and hands it to the base path. Update
 * and Draw_HPCheck just forward to the base class each frame. The FA1 constructor, which
 * Init.InitPrm uses, passes no amend. The FA2 constructor takes an HP and an amend offset.
 */
using AldeRen;
using RalriNix._043_FA;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using RalriNix._06_Eny._2Path;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B1_8.Path
{
    public class Path1 : PathBase
    {
        // 目标Y=-43 , 上限是-220
        private float x, y;

        public Path1(FA1C _fa, Vector2 _spd, float _overDelay)
        {
            BaseCreateFA1(_fa, Vector2.Zero);
            Init(_spd, _overDelay);
            makePath(Vector2.Zero);
        }

        public Path1(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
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

        private void makePath(Vector2 _xAmend)
        {
            List<Vector2> list = new List<Vector2>();
            List<float> listF = new List<float>();

            // Starts at (400, -220). Then 17 pairs sway between x 375 and 425, with y within 20 of
            // -43. Then it exits at (435, -220) and ends with (9999, 9999): 37 points in all, each
            // with 0 in listF.
            x = 400;
            y = -220;
            list.Add(new Vector2(x, y));
            listF.Add(0);

            for (int c = 0; c < 17; c++)
            {
                x = 375;
                y = -43 + RanHlp.Flt(-20, 20);
                list.Add(new Vector2(x, y));
                listF.Add(0);

                x = 425;
                y = -43 + RanHlp.Flt(-20, 20);
                list.Add(new Vector2(x, y));
                listF.Add(0);
            }

            list.Add(new Vector2(435, -220));
            listF.Add(0);

            list.Add(new Vector2(9999, 9999));
            listF.Add(0);

            // _xAmend is passed through unchanged. From the FA1 constructor it is Vector2.Zero.
            up.makePath_sub2(list, listF, _xAmend);
        }
    }
}
