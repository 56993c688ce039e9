/*
 * Moves an enemy around the same circle twice, following the circle table in forward order, with
 * no timer and no IsOver check. The constructors create the enemy (FA1C, or FA2 with hit points)
 * and a Path_Type2, store center and radius, and run Init before makePath so the two laps land in
 * the fresh list Init creates. Update always calls BaseUpdate and Draw_HPCheck always draws, so
 * nothing in this class stops the enemy.
 */
using System.Collections.Generic;

namespace RalriNix._06_Eny._2Path._03圆
{
    public class _2圈半最后直行_逆:PathBase
    {
        public Microsoft.Xna.Framework.Vector2 Center;
        public float r=200;
        public _2圈半最后直行_逆(_043_FA._1.FA1C _fa, Microsoft.Xna.Framework.Vector2 _spd, float _overDelay, Microsoft.Xna.Framework.Vector2 _amend,
            Microsoft.Xna.Framework.Vector2 _center
            ,
           float _r, int _cirTime, int _score)
        {
            BaseCreateFA1(_fa, _amend);

            Path2 = new PathSys.Path_Type2();
            Path2.Time = _cirTime;

            Center = _center;
            r = _r;
            Init(_spd, _overDelay, _score);

            makePath(_amend);
        }

        public _2圈半最后直行_逆(_043_FA._2.FA2 _fa, Microsoft.Xna.Framework.Vector2 _spd, float _hp, float _overDelay, Microsoft.Xna.Framework.Vector2 _amend,
            Microsoft.Xna.Framework.Vector2 _center
            ,
           float _r, int _cirTime, int _score)
        {
            BaseCreateFA2(_fa, _hp, _amend);

            Path2 = new PathSys.Path_Type2();
            Path2.Time = _cirTime;

            Center = _center;
            r = _r;
            Init(_spd, _overDelay, _score);

            makePath(_amend);
        }
        /// <summary>
        /// Appends the same lap twice, each pass taking entries 0 to N-2. The list then holds
        /// 2(N-1) points; for example, N = 10 gives 18, with the second lap starting again at entry
        /// 0.
        /// </summary>
        void makePath(Microsoft.Xna.Framework.Vector2 _amend)
        {
            for (int i = 0; i < AldeRen.Cir.c3600.cir.Length - 1; i++)
                Path2.ListP.Add(Center + AldeRen.Cir.c3600.cir[i] * r);
            for (int i = 0; i < AldeRen.Cir.c3600.cir.Length - 1; i++)
                Path2.ListP.Add(Center + AldeRen.Cir.c3600.cir[i] * r);
        }

        void Init(Microsoft.Xna.Framework.Vector2 _spd, float _overDelay, int _score)
        {
            Path1 = null;
            Path2.ListP = new List<Microsoft.Xna.Framework.Vector2>();
            Path2.Itv = 0.1f;
            Path2.Spd = _spd.X;

            Path2.Time = 2500;
            Path2.IsLastPtp = true;
            Path2.Ptp = null;
            BaseInit(_spd, _overDelay, _score);
        }

        /// <summary>
        /// No timer or IsOver test here, so the base update runs on every call.
        /// </summary>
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
