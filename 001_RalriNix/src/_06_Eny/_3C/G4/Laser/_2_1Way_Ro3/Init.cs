/*
 * Holds each spawn's parts. InitPrm sets the base break type, creates a new path around an FA1C
 * body with the given hp, points, speed, NextLmt and score, then re-Inits the single bullet, which
 * is built once and reused across spawns.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.Laser._2_1Way_Ro3
{
    public class Init : InitBase
    {
        public _06_Eny._2Path._04PTP停留PTP.上下停顿返回LToR path;
        public float EnyItv = 0.15f;
        public _06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType1.BltType1_1Way blt1 = new _06_Eny._4Boss.G2.B2.Fight.Ctrl.BltType1.BltType1_1Way();
        public Init() { }
        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _pBg, Vector2 _pEd
            , float _nextLmt
            , int _score)
        {
            Init(_brk);
            path = new _06_Eny._2Path._04PTP停留PTP.上下停顿返回LToR(new _043_FA._1.FA1C(_hp, Game1.Ctt.c浮游炮Eny.Pic), _pBg, _pEd, _spd, _nextLmt, _score);
            blt1.Init();
        }
    }
}
