/*
 * Wraps the two-pattern Ctrl as one enemy. Init stores NextLmt and forwards HP, break type,
 * positions, speed and score to the Ctrl. Draw labels the enemy, then runs the Ctrl frame.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_发散停止发散_三向螺旋
{
    /// <summary>
    /// IsOver_Blt reads blt1 alone. IsOver is therefore true once blt1 and the path are over,
    /// whatever state blt2 is in.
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
        
        public Ctrl ctrl = new Ctrl();
        public EN() : base() { }
        //初始化*【公共】
        public void Init(float _hp,Vector2 _pBg, Vector2 _pEd, float _nextLmt, EBrkType _brk, Vector2 _spd, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            // ctrl.Init must run before Draw, because Draw reads ctrl.init.path.
            ctrl.Init(_hp, _brk, _pBg, _pEd, _spd, _score);
        }
        //Draw*【公共】
        public void Draw(String _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos,_s);
            ctrl.Draw();
        }           
    }
}
