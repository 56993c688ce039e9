/*
 * Represents one enemy whose HP, break type and move speed are fixed in code. Init stores NextLmt
 * and passes the fixed values with the given positions and score to the Ctrl. Draw labels the
 * enemy, then runs the Ctrl frame.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_360两组错位45_1
{
    /// <summary>
    /// IsOver requires both blt and path to be over.
    /// </summary>
    public class EN : ENBase
    {
        //结束标志
        public Boolean IsOver_Blt { get { return ctrl.init.blt.IsOver; } }
        //结束标志
        public Boolean IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        //结束标志
        public Boolean IsOver { get { return IsOver_Blt && IsOver_Eny; } }

        //变量
        
        public Ctrl ctrl = new Ctrl();
        public EN() : base() { }
        //初始化*【公共】
        public void Init(Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            // The HP is always Hp.G1_360错位正转, the break type EBrkType.b1 and the speed Spd.E0270;
            // only the positions, NextLmt and score come from the caller.
            ctrl.Init(Hp.G1_360错位正转, EBrkType.b1, _pBg, _pEd, Spd.E0270, _score);
        }
        //Draw*【公共】
        public void Draw(String _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos,_s);
            ctrl.Draw();
        }           
    }
}
