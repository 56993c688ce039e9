/*
 * Per-wave setup: InitPrm runs the base Init with the break type, then creates a fresh path from
 * hp, content type and score, replacing any earlier one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._06_Eny._2Path._06贝塞尔._1;

namespace RalriNix._06_Eny._6BGEny.BG01_1V2._02
{
    public class Init : InitBase
    {
        public _2Path._06贝塞尔._1._02 path;
        public float EnyItv = 0.22f;

        public Init() : base() { }
        public void InitPrm(float _hp, EBrkType _brk, float _bSpd, int _cttType, int _score)
        {
            this.Init(_brk);                   
            path = new _2Path._06贝塞尔._1._02(_hp, _cttType, _score);
        }

    }
}
