/*
 * Moves an enemy once around a circle with a fixed center and radius, and retires it when a timer
 * fires. Each constructor builds the enemy, from an FA1C or from an FA2 with hit points, and
 * creates a Path_Type2 with the lap time. It then stores center and radius and runs Init before
 * makePath; the order matters because Init replaces ListP with an empty list, which would wipe any
 * points added earlier. Update ticks the timer and calls BaseUpdate until IsOver is set, and
 * Draw_HPCheck draws only while the enemy is not over.
 */
using System.Collections.Generic;

namespace RalriNix._06_Eny._2Path._03圆
{
    public class 圆心不动循环_顺_1Way:PathBase
    {
        public float r=200;
        public Microsoft.Xna.Framework.Vector2 Center=new Microsoft.Xna.Framework.Vector2(466,80);

        /// <summary>
        /// Ends the enemy: once its Update returns true, IsOver is set, and nothing in this class
        /// clears it again.
        /// </summary>
        AldeRen.OTT ott1 = new AldeRen.OTT(3f);

        public 圆心不动循环_顺_1Way(_043_FA._1.FA1C _fa, Microsoft.Xna.Framework.Vector2 _spd, float _overDelay, Microsoft.Xna.Framework.Vector2 _amend,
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

        public 圆心不动循环_顺_1Way(_043_FA._2.FA2 _fa, Microsoft.Xna.Framework.Vector2 _spd, float _hp, float _overDelay, Microsoft.Xna.Framework.Vector2 _amend,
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
        /// Walks the shared circle table from its last entry down to index 0, so the points run in
        /// reverse table order. Each point is Center + entry * r; for example, center (466,80), r
        /// 200 and an entry of (1,0) give (666,80).
        /// </summary>
        void makePath(Microsoft.Xna.Framework.Vector2 _amend)
        {
            for (int i = AldeRen.Cir.c3600.cir.Length - 1; i >= 0; i--)
                Path2.ListP.Add(Center + AldeRen.Cir.c3600.cir[i] * r);
        }

        void Init(Microsoft.Xna.Framework.Vector2 _spd, float _overDelay, int _score)
        {
            ott1.Init();
            Path1 = null;
            Path2.ListP = new List<Microsoft.Xna.Framework.Vector2>();
            Path2.Itv = 0.1f;
            Path2.Spd = _spd.X;

            BaseInit(_spd, _overDelay, _score);
        }

        public void Update()
        {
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
