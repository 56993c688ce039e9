/*
 * Builds the boss's movement path. Either constructor creates the body, sets speed and end delay
 * through the base class, then passes a fixed list of waypoints to the base path builder. Update
 * and Draw_HPCheck each frame just forward to the base class.
 */
using System.Collections.Generic;
using RalriNix._043_FA._1;
using Microsoft.Xna.Framework;
using RalriNix._06_Eny._2Path;
using RalriNix._043_FA._2;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_6.Path
{
    public class Path1 : PathBase
    {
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
        /// <summary>
        /// Sends five waypoints to makePath_sub2 with one float per point, all zero. The third
        /// point gets a random vertical jitter of ±10, and the last point repeats the fourth.
        /// </summary>
        void makePath(Vector2 _xAmend)
        {
            List<Vector2> l = new List<Vector2>();
            List<float> f = new List<float>();
            
            l.Add(new Vector2(400f, -220f));
            f.Add(0f);
            l.Add(new Vector2(585f, -43f));
            f.Add(0f);

            l.Add(new Vector2(375f, -43f + RanHlp.Flt(-10f,10f)));
            f.Add(0f);

            l.Add(new Vector2(435f, -220f));
            f.Add(0f);
            l.Add(new Vector2(435f, -220f));
            f.Add(0f);
            
            up.makePath_sub2(l, f, _xAmend);
        }
    }
}
