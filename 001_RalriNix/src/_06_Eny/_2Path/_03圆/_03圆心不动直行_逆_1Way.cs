/*
 * Sends an enemy around a circle with a fixed center and radius, following the circle table in
 * forward order, with a timer that can end it early. Both constructors build the enemy (FA1C, or
 * FA2 with hit points) and a Path_Type2, then store center and radius. They call Init before
 * makePath because Init installs a fresh empty ListP for makePath to fill. Update ticks the timer
 * and stops calling BaseUpdate once IsOver is true, and Draw_HPCheck stops drawing at the same
 * point.
 */
using System.Collections.Generic;

namespace RalriNix._06_Eny._2Path._03圆
{
    public class 圆心不动直行_逆_1Way:PathBase
    {
        public Microsoft.Xna.Framework.Vector2 Center;
        public float r=200;
        AldeRen.OTT ott1 = new AldeRen.OTT(3f);

        public 圆心不动直行_逆_1Way(_043_FA._1.FA1C _fa, Microsoft.Xna.Framework.Vector2 _spd, float _overDelay, Microsoft.Xna.Framework.Vector2 _amend,
            Microsoft.Xna.Framework.Vector2 _center,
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

        public 圆心不动直行_逆_1Way(_043_FA._2.FA2 _fa, Microsoft.Xna.Framework.Vector2 _spd, float _hp, float _overDelay, Microsoft.Xna.Framework.Vector2 _amend,
            Microsoft.Xna.Framework.Vector2 _center,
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
        /// Stops one entry short of the table's end: for a table of length N it adds entries 0 to
        /// N-2. A table of 10 entries therefore gives 9 points, each Center + entry * r.
        /// </summary>
        void makePath(Microsoft.Xna.Framework.Vector2 _amend)
        {
            for (int i = 0; i < AldeRen.Cir.c3600.cir.Length - 1; i++)
                Path2.ListP.Add(Center + AldeRen.Cir.c3600.cir[i] * r);
        }

        void Init(Microsoft.Xna.Framework.Vector2 _spd, float _overDelay, int _score)
        {
            // Resets the timer, so each enemy built through a constructor starts with a full
            // countdown.
            ott1.Init();
            Path1 = null;
            Path2.ListP = new List<Microsoft.Xna.Framework.Vector2>();
            Path2.Itv = 0.1f;
            Path2.Spd = _spd.X;

            Path2.Time = 2500;
            Path2.IsLastPtp = true;
            Path2.Ptp = null;
            BaseInit(_spd, _overDelay, _score);
        }

        public void Update()
        {
            // After the timer fires, IsOver stays true, so BaseUpdate and Draw are skipped on
            // every later call.
            if (ott1.Update(Cfg.ItvPlus))
                IsOver = true;
            if (IsOver == false)
                BaseUpdate();
        }
        public void Draw_HPCheck(AldeRen.EBrkType _type)
        {
            if (IsOver == false)
                Draw(_type);
        }
    }
}
