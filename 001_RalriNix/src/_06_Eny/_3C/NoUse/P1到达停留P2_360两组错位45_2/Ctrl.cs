/*
 * Advances one enemy per frame. Init builds path and blt through the Init object, NextWaveTimeLmt
 * exposes that object's EnyItv, and Draw updates the path, checks HP, then fires blt once the
 * speed gate and delay both allow it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;
using RalriNix._06_Eny._3C.NoUse.P1到达停留P2_360两组错位45_2;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_360两组错位45_2
{
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        public Ctrl() : base() { }
        //初始化*【公共】
        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
        {
            BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd, _score);
        }

        /// <summary>
        /// Returns init.EnyItv directly, which is 0.22f unless something changes the field.
        /// </summary>
        public float NextWaveTimeLmt { get { return init.EnyItv; } }
        //Draw*【公共】
        public void Draw()
        {
            // Frame time is added only while HP remains and the path is unfinished.
            if (init.path.IsHp0 == false && init.path.IsOver == false)
                init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            // blt fires only when MovSpdPrm reaches MovSpdPrmLmt and BaseDraw is true.
            init.path.Draw_HPCheck(init.eBrkType);
            //速度达到1，才发射
            if (init.path.MovSpdPrm >= init.path.MovSpdPrmLmt)
                //按延时发射
                if (BaseDraw())
                    init.blt.Draw(init.path.RealPos, init.path.IsHp0);
        }
    }
}
