/*
 * Sets up the enemy's movement path. Either constructor creates the enemy body, applies speed and
 * over delay, and then registers a fixed four-point path through the base class's up helper.
 */
using System.Collections.Generic;
using AldeRen;
using RalriNix._06_Eny._2Path;
using Microsoft.Xna.Framework;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;

namespace RalriNix._06_Eny._4Boss.G4.B1_7.Path
{
    public class Path1 : PathBase
    {
        public Path1(FA1C _fa, Vector2 _spd, float _overDelay)
        {
            this.BaseCreateFA1(_fa, Vector2.Zero);
            Init(_spd, _overDelay);
            makePath(Vector2.Zero);
        }

        public Path1(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            this.BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        private void Init(Vector2 _spd, float _overDelay)
        {
            this.BaseInit(_spd, _overDelay);
        }

        public void Update()
        {
            this.BaseUpdate();
        }

        public void Draw_HPCheck(EBrkType _type)
        {
            this.Draw(_type);
        }

        /// <summary>
        /// Each position is paired with the c entry at the same index, so both lists must grow
        /// together. The amend passed in goes on unchanged; the FA1 constructor passes
        /// Vector2.Zero.
        /// </summary>
        private void makePath(Vector2 _xAmend)
        {
            List<Vector2> listPos = new List<Vector2>();
            List<float> c = new List<float>();

            listPos.Add(new Vector2(400, -220));
            c.Add(0);
            listPos.Add(new Vector2(-185, 7));
            c.Add(0);

            listPos.Add(new Vector2(-385, -220));
            c.Add(0);
            listPos.Add(new Vector2(435, -220));
            c.Add(0);

            up.makePath_sub2(listPos, c, _xAmend);
        }
    }
}
