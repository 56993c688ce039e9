/*
 * Defines the flight path for the first boss body on top of PathBase. Either constructor builds
 * the base from an FA1C or an FA2, applies speed and over-delay through BaseInit, then builds the
 * waypoint list. The FA1C form passes a zero amend, while the FA2 form passes _amend to both the
 * base and the path. Update and Draw_HPCheck forward to the base.
 */
using RalriNix._06_Eny._2Path;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._4Boss.G4.B1_2.Path
{
    public class Path1 : PathBase
    {
        #region Fa1

        public Path1(RalriNix. _043_FA._1.FA1C _fa,
            Vector2 _spd,
            float _overDelay)
        {
            BaseCreateFA1(_fa, Vector2.Zero);
            Init(_spd, _overDelay);
            makePath(Vector2.Zero);
        }
        #endregion
        #region Fa2

        public Path1(RalriNix._043_FA._2.FA2 _fa,
            Vector2 _spd,
            float _hp,
            float _overDelay,
            Vector2 _amend)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        #endregion

        #region init
        void Init(Vector2 _spd,
            float _overDelay)
        {
            BaseInit(_spd, _overDelay);
        }
        #endregion

        #region Update

        public void Update()
        {
            BaseUpdate();
        }

        public void Draw_HPCheck(AldeRen.EBrkType _type)
        {
            Draw(_type);
        }
        #endregion

        #region  
        /// <summary>
        /// The list has 803 points, each with speed 0.08: entry from (120, -100) to (123, 19), 50
        /// laps of the same 16 points, then back to (120, -100). Example: index 45 is 43 past the
        /// first lap start, so it is lap 3, point 12, at (502, 169). Ctrl_Path1 ends the body at
        /// IsReach[45].
        /// </summary>
        void makePath(Vector2 _xAmend)
        {
            List<Vector2> listVectorPath = new List<Vector2>();
            List<float> listVectorPath_Spd = new List<float>();

            listVectorPath.Add(new Vector2(120f, -100f));
            listVectorPath_Spd.Add(0.08f);

            listVectorPath.Add(new Vector2(123f, 19f));
            listVectorPath_Spd.Add(0.08f);

            // Each lap adds 16 points, so laps fill indexes 2 to 801, and lap k starts at index 2
            // + 16·(k-1).
            for (int i = 0; i < 50; i++)
            {
                listVectorPath.Add(new Vector2(401f, 35f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(374f, 52f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(464f, 41f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(496f, 90f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(379f, 134f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(258f, 146f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(403f, 148f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(296f, 155f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(336f, 193f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(271f, 191f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(413f, 174f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(502f, 169f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(435f, 132f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(296f, 132f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(399f, 128f));
                listVectorPath_Spd.Add(0.08f);

                listVectorPath.Add(new Vector2(350f, 104f));
                listVectorPath_Spd.Add(0.08f);

            }

            // Final point, at index 802, returns to the start position.
            listVectorPath.Add(new Vector2(120f, -100f));
            listVectorPath_Spd.Add(0.08f);

            // Both lists are built in step, one speed per point, and are handed on together with
            // _xAmend unchanged.
            up.makePath_sub2(listVectorPath, listVectorPath_Spd, _xAmend);
        }
        #endregion
    }
}
