/*
 * Runs one enemy per frame. Init builds path and blt through the Init object, and Draw updates the
 * path, checks HP, then fires blt from RealPos whenever BaseDraw allows.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;
namespace RalriNix._06_Eny._3C.NoUse.向下4串甩
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        public Ctrl() : base() { }
        //初始化*【公共】
        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd,int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd, _score);
        }
        //Draw*【公共】
        public void Draw()
        {
            // Frame time accumulates only while HP remains and the path runs.
            if (init.path.IsHp0 == false && init.path.IsOver == false)
                init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);
            // Unlike the other Ctrls in this set, firing here has no MovSpdPrm check, so bullets
            // can start while the path is still speeding up.
            if(BaseDraw())
                init.blt.Draw(init.path.RealPos,init.path.IsHp0);
        }
    }
}
