/*
 * Holds the circling path and its bullet controller. InitPrm builds a 聚圈绕圈1_4 path around an FA1C
 * body with the given HP and frog picture, passing speed, 0, _amend, centre, both radii, cirTime
 * and score. It then resets blt3.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._3C.G1.聚圈绕圈._04
{
    public class Init: InitBase
    {
        public _06_Eny._2Path.聚圈绕圈1_4 path;

        public float EnyItv = 0.22f;

        /// <summary>
        /// The bullet speed is fixed at Spd.B170 when the object is created and is not affected by
        /// InitPrm.
        /// </summary>
        public _1B._Ptp._02_直线一排子弹目标随Braver变化.Ctrl blt3 = new _1B._Ptp._02_直线一排子弹目标随Braver变化.Ctrl(Spd.B170);

        public Init() { }

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend,
            Vector2 _center, float _r, float _r2, int _cirTime, int _score)
        {
            Init(_brk);

            path = new _06_Eny._2Path.聚圈绕圈1_4(new _043_FA._1.FA1C(_hp,Game1.Ctt.c青蛙红.Pic), _spd, 0,_amend,
                _center, _r, _r2, _cirTime, _score);

            blt3.Init();
        }
    }
}
