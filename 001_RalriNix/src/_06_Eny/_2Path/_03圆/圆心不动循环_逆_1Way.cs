/*
 * Builds an enemy route that loops around a fixed centre. Each constructor sets up the attack
 * through the base, stores the lap time, centre and radius on Path2, resets state in Init, and
 * then fills Path2's point list from the Cir.c3600 table in makePath. Each frame, Update advances
 * ott1 by Cfg.ItvPlus. Once ott1 reports true, IsOver is set, and from then on neither BaseUpdate
 * nor the draw call runs.
 */
using RalriNix;
using RalriNix._06_Eny._2Path;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PathSys;
using System.Collections.Generic;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using AldeRen;


namespace RalriNix._06_Eny._2Path._03圆
{
    public class 圆心不动循环_逆_1Way : PathBase
    {
        public Vector2 center;
        /// <summary>
        /// Default radius. Both constructors overwrite it with _r before makePath reads it.
        /// </summary>
        public float r = 200;
        /// <summary>
        /// Constructed with 3 and reset by Init, so each Init call restarts it.
        /// </summary>
        OTT ott1 = new OTT(3);


        //*****************************************************************************
        //コンストラクタ
        //*****************************************************************************
        /// <param name="_fa">飛ばす攻撃</param>
        /// <param name="_amend">修正量</param>
        /// <param name="_center">移動させたい場合は渡す</param>
        /// <param name="_r">半径</param>
        /// <param name="_cirTime">1周秒</param>
        public 圆心不动循环_逆_1Way(FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, Vector2 _center, float _r, int _cirTime, int _score)
        {
            BaseCreateFA1(_fa, _amend);
            Path2 = new Path_Type2();
            Path2.Time = _cirTime;
            center = _center;
            r = _r;
            // Init assigns a new empty ListP, so makePath has to run after it or its points would
            // be thrown away. center and r must also be set before makePath.
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }
        public 圆心不动循环_逆_1Way(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, 
            Vector2 _center, float _r, int _cirTime, int _score)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Path2 = new Path_Type2();
            Path2.Time = _cirTime;
            center = _center;
            r = _r;
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }


        private void makePath(Vector2 _amend)
        {
            // Each table entry is scaled by r and shifted by center. For example, center
            // (400,300), r 200 and an entry (1,0) give the point (600,300). The bound Length - 1
            // leaves the table's last entry out.
            for (int i = 0; i < Cir.c3600.cir.Length - 1; i++) Path2.ListP.Add(center + Cir.c3600.cir[i] * r);
        }


        private void Init(Vector2 _spd, float _overDelay, int _score)
        {
            ott1.Init();
            // Path1 is set to null; this class only fills Path2.
            Path1 = null;
            Path2.ListP = new List<Vector2>();
            Path2.Itv = 0.1f;
            // Only the X component of _spd is copied into Path2.Spd.
            Path2.Spd = _spd.X;
            BaseInit(_spd, _overDelay, _score);
        }

        //*****************************************************************************
        //更新と描画
        //*****************************************************************************
        public void Update()
        {
            // Nothing in this class clears IsOver, so once the timer reports true, BaseUpdate
            // stops being called for good.
            if (ott1.Update(Cfg.ItvPlus)) IsOver = true;
            if (!IsOver) BaseUpdate();
        }

        public void Draw_HPCheck(EBrkType _type)
        {
            // Drawing stops together with updating once IsOver is set.
            if (!IsOver) Draw(_type);
        }
    }
}
