/*
 * Holds the path and bullet controller for the two-point enemy. InitPrm builds a P1到达停留P2 path
 * around an FA1C body with the given HP and its picture. The path runs from _pBg to _pEd at _spd
 * with 停07 and score, then the bullets are reset.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._3C.G1.P1到达停留P2_5Way连续10组
{
    public class Init : InitBase
    {
        public _06_Eny._2Path._04PTP停留PTP.P1到达停留P2 path;
        public float EnyItv = 0.22f;
        /// <summary>
        /// The bullet controller is created once with this object; InitPrm re-initialises it rather
        /// than replacing it.
        /// </summary>
        public _06_Eny._1B._Ptp._03_5发散弹连续10组.Ctrl blt = new _06_Eny._1B._Ptp._03_5发散弹连续10组.Ctrl();

        public Init() { }

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            Init(_brk);
            path = new _06_Eny._2Path._04PTP停留PTP.P1到达停留P2(new _043_FA._1.FA1C(_hp, Game1.Ctt.c索伦之眼.Pic),
                _pBg, _pEd, _spd, 停07, _score);
            
            blt.Init();
        }
    }
}
