/*
 * Sets up an enemy on a Path_Type3, which receives the center and radius directly instead of
 * precomputed circle points. The constructors create the enemy (FA1C, or FA2 with hit points),
 * then set the lap time, center and radius on Path3. They run Init, which clears Path1 and Path2
 * and gives Path3 an empty list, and then makePath. Update and Draw_HPCheck pass straight through
 * to the base class, with no timer.
 */
using System.Collections.Generic;

namespace RalriNix._06_Eny._2Path._03圆
{
    public class 三小绕一大:PathBase
    {
        public float r=200;
        public 三小绕一大(_043_FA._1.FA1C _fa, Microsoft.Xna.Framework.Vector2 _spd, float _overDelay, Microsoft.Xna.Framework.Vector2 _amend,
            Microsoft.Xna.Framework.Vector2 _center
            , float _r, int _cirTime, int _score)
        {
            BaseCreateFA1(_fa, _amend);

            Path3 = new PathSys.Path_Type3();
            Path3.Time = _cirTime;

            Path3.Center = _center;
            Path3.Radius = _r;

            r = _r;
            Init(_spd, _overDelay, _score);

            makePath(_amend);
        }

        public 三小绕一大(_043_FA._2.FA2 _fa, Microsoft.Xna.Framework.Vector2 _spd, float _hp, float _overDelay, Microsoft.Xna.Framework.Vector2 _amend,
            Microsoft.Xna.Framework.Vector2 _center
            , float _r, int _cirTime, int _score)
        {
            BaseCreateFA2(_fa, _hp,_amend);

            Path3 = new PathSys.Path_Type3();
            Path3.Time = _cirTime;

            Path3.Center = _center;
            Path3.Radius = _r;

            r = _r;
            Init(_spd, _overDelay, _score);

            makePath(_amend);
        }
        /// <summary>
        /// Adds one entry per table slot except the last, so N - 1 copies of the same fixed vector.
        /// The values depend on neither the center nor the radius, which reach Path3 through its
        /// own fields.
        /// </summary>
        void makePath(Microsoft.Xna.Framework.Vector2 _amend)
        {
            for (int i = 0; i < AldeRen.Cir.c3600.cir.Length - 1; i++)
                Path3.ListP.Add(new Microsoft.Xna.Framework.Vector2(9999, 9999));
        }

        void Init(Microsoft.Xna.Framework.Vector2 _spd, float _overDelay, int _score)
        {
            // Leaves Path3 as the only path object on this enemy.
            Path1 = null;
            Path2 = null;

            Path3.ListP = new List<Microsoft.Xna.Framework.Vector2>();
            Path3.Spd = _spd.X;
            BaseInit(_spd, _overDelay, _score);
        }

        public void Update()
        {
            BaseUpdate();
        }
        public void Draw_HPCheck(AldeRen.EBrkType _type)
        {
            Draw(_type);
        }
    }
}
