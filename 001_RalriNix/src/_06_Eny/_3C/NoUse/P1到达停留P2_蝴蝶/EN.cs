/*
 * Represents one enemy with fixed HP, break type and speed. Init stores NextLmt and passes
 * Hp.G2_蝴蝶圆球随机散射2, EBrkType.b1 and Spd.E0270, with the given positions and score, to the Ctrl.
 * Draw labels the enemy, then runs the Ctrl frame.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_蝴蝶
{
    /// <summary>
    /// IsOver is true only when both blt1 and the path are over.
    /// </summary>
    public class EN : ENBase
    {
        //结束标志
        public Boolean IsOver_Blt { get { return ctrl.init.blt1.IsOver; } }
        //结束标志
        public Boolean IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        //结束标志
        public Boolean IsOver { get { return IsOver_Blt && IsOver_Eny; } }

        //变量

        private static float amend = 40 * Res.W;
        public Ctrl ctrl = new Ctrl();
        public EN() : base() { }
        //初始化*【公共】
        public void Init(Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            // The HP, break type and speed are always these constants; callers choose only
            // positions, NextLmt and score.
            ctrl.Init(Hp.G2_蝴蝶圆球随机散射2, EBrkType.b1, _pBg, _pEd, Spd.E0270, _score);
        }
        //Draw*【公共】
        public void Draw(String _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos,_s);
            ctrl.Draw();
        }           
    }
}
