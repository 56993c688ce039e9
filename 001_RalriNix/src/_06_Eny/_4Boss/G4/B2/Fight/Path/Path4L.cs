/*
 * Builds a fixed looping waypoint route for a boss part and hands it to PathBase, whose BaseUpdate
 * and Draw then move and render it. The two constructors differ only in the FA type they wrap,
 * with the FA2 form also passing _hp. Both call BaseInit before makePath, so the route is built
 * after base setup.
 */
using AldeRen;
using RalriNix._043_FA._2;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using RalriNix._043_FA._1;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Path
{
    public class Path4L : _06_Eny._2Path.PathBase
    {
        public Path4L(FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);

            makePath(_amend);
        }

        public Path4L(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);

            makePath(_amend);
        }

        /// <summary>
        /// The route is fifteen points, each with a matching wait. It starts with a 9999 point,
        /// then repeats a four-point cycle three times: 568,244, then 404,445, then 239,264, then
        /// 404,73. It ends with two more 9999 points.
        /// </summary>
        private void makePath(Vector2 _amend)
        {
            List<Vector2> list = new List<Vector2>();
            List<float> listWait = new List<float>();

            {
                //1
                list.Add(new Vector2(9999, 9999));
                listWait.Add(0);
                list.Add(new Vector2(568, 244));
                listWait.Add(0);
                list.Add(new Vector2(404, 500 - 55));
                listWait.Add(0);
                list.Add(new Vector2(239, 264));
                listWait.Add(0);
                list.Add(new Vector2(404, -2 + 75));
                listWait.Add(0);
                list.Add(new Vector2(568, 244));
                listWait.Add(0);
                list.Add(new Vector2(404, 500 - 55));
                listWait.Add(0);
                list.Add(new Vector2(239, 264));
                listWait.Add(0);
                list.Add(new Vector2(404, -2 + 75));
                listWait.Add(0);
                list.Add(new Vector2(568, 244));
                listWait.Add(0);
                list.Add(new Vector2(404, 500 - 55));
                listWait.Add(0);
                list.Add(new Vector2(239, 264));
                listWait.Add(0);
                list.Add(new Vector2(404, -2 + 75));
                listWait.Add(0);
                // The last two entries carry waits 99999 and 1, the only nonzero waits in this
                // route, and every earlier point uses 0.
                list.Add(new Vector2(9999, 9999));
                listWait.Add(99999);
                list.Add(new Vector2(9999, 9999));
                listWait.Add(1);
            }


            up.makePath_sub2(list, listWait, _amend);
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
