/*
 * Builds a fixed up-and-down route for a boss part and hands it to PathBase, whose BaseUpdate and
 * Draw then drive it. The two constructors differ only in the FA type they wrap, with the FA2 form
 * also passing _hp. Both run BaseInit before makePath.
 */
using System.Collections.Generic;
using AldeRen;
using RalriNix._043_FA._2;
using Microsoft.Xna.Framework;
using RalriNix._043_FA._1;

namespace RalriNix._06_Eny._4Boss.G4.B2.Fight.Path
{
    public class Path1 : _06_Eny._2Path.PathBase
    {
        private const int ListLength = 4;

        public int RoundLength = 13;

        
        public Path1(FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            
            makePath(_amend);
        }

        public Path1(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);

            makePath(_amend);
        }

        /// <summary>
        /// Points and waits are kept as parallel lists with one wait per point, and both lists go
        /// to up.makePath_sub2 with the same offset.
        /// </summary>
        private void makePath(Vector2 _amend)
        {
            List<Vector2> list = new List<Vector2>();
            List<float> listWait = new List<float>();


            list.Add(new Vector2(400, 118));
            listWait.Add(0);
            // Each pass adds six points at x 400, with y going 112, 106, 100, 106, 112, 118. So
            // 100 passes plus the starting point give 601 points, and only each return to 118
            // carries wait 1.
            for (int i = 0; i < 100; i++)
            {
                {
                    list.Add(new Vector2(400, 112));
                    listWait.Add(0);
                }
                {
                    list.Add(new Vector2(400, 106));
                    listWait.Add(0);
                }
                {
                    list.Add(new Vector2(400, 100));
                    listWait.Add(0);
                }
                {
                    list.Add(new Vector2(400, 106));
                    listWait.Add(0);
                }
                {
                    list.Add(new Vector2(400, 112));
                    listWait.Add(0);
                }

                {
                    list.Add(new Vector2(400, 118));
                    listWait.Add(1);
                }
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
