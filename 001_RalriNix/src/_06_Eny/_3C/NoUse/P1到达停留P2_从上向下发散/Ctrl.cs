/*
 * Runs one enemy per frame. The constructor replaces the base ottDelay, Init builds path and blt
 * through the Init object, and Draw updates the path, checks HP, then fires blt when the speed
 * gate and delay allow.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_从上向下发散
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        /// <summary>
        /// The constructor sets ottDelay to new OTT(0.1f), so the replacement exists before Init or
        /// Draw is ever called.
        /// </summary>
        public Ctrl() : base() 
        {
            //延时设定
            ottDelay = new OTT(0.1f);
        }
        //初始化*【公共】
        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd, _score);
        }
        //Draw*【公共】
        public void Draw()
        {
            // Frame time is added only while HP remains and the path is unfinished.
            if (init.path.IsHp0 == false && init.path.IsOver==false)
                init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            // blt fires only once MovSpdPrm has reached MovSpdPrmLmt and BaseDraw returns true.
            init.path.Draw_HPCheck(init.eBrkType);
            //速度达到1，才发射
            if (init.path.MovSpdPrm >= init.path.MovSpdPrmLmt)
                //按延时发射
                if(BaseDraw())
                    init.blt.Draw(init.path.RealPos,init.path.IsHp0);
        }
    }
}
