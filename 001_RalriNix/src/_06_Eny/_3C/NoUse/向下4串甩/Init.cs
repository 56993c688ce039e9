/*
 * Holds the setup for one enemy: a path, a spawn interval value and a Ctrl2 bullet pattern, all
 * filled in by InitPrm.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._3C.NoUse.向下4串甩
{
    public class Init : InitBase
    {
        public _2Path._04PTP停留PTP.PTP到底 path;
        public float EnyItv = 0.22f;
        public _1B._组合._02_.Ctrl2 blt = new _1B._组合._02_.Ctrl2();

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            Init(_brk);
            // The path wraps an FA1C built from the HP and picture, and takes the inherited 停07
            // value.
            path = new RalriNix._06_Eny._2Path._04PTP停留PTP.PTP到底(
                new RalriNix._043_FA._1.FA1C(_hp, Game1.Ctt.c索伦之眼.Pic),
                _pBg, _pEd, _spd, 停07, _score);

            blt.Init();
        }
    }
}
