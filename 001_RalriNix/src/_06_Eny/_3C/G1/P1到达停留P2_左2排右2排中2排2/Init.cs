/*
 * Holds the path and row-pattern bullet controller. InitPrm builds a P1到达停留P2 path around an FA1C
 * body with the given HP, running from _pBg to _pEd with 停07 and score. It then resets the
 * bullets.
 */
using RalriNix._06_Eny;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排2
{
    public class Init : InitBase
    {
        public _06_Eny._2Path._04PTP停留PTP.P1到达停留P2 path;
        public float EnyItv = 0.22f;
        /// <summary>
        /// Created once with the object; each InitPrm call re-initialises it instead of making a
        /// new one.
        /// </summary>
        public _06_Eny._1B._Ptp._12_左2排右2排中2排2.Ctrl blt = new _06_Eny._1B._Ptp._12_左2排右2排中2排2.Ctrl();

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
