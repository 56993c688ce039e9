/*
 * Wraps the Ctrl as one spawnable enemy. Init stores NextLmt and forwards HP, break type,
 * positions, speed and score to the Ctrl. Draw shows the base label at the path's RealPos before
 * the Ctrl frame runs. The flags read the Ctrl's path and blt.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_从上向下发散
{
    /// <summary>
    /// IsOver is the AND of blt and path being over; for example, path over and blt active gives
    /// false.
    /// </summary>
    public class EN : ENBase
    {
        //结束标志
        public Boolean IsOver_Blt { get { return ctrl.init.blt.IsOver; } }
        //结束标志
        public Boolean IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        //结束标志
        public Boolean IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        //HP
        public Boolean IsHp0 { get { return ctrl.init.path.IsHp0; } }
        //变量
        
        public Ctrl ctrl = new Ctrl();
        public EN() : base() { }
        //初始化*【公共】
        public void Init(float _hp, Vector2 _pBg, Vector2 _pEd, float _nextLmt, EBrkType _brk, Vector2 _spd, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            // The Ctrl is set up after BaseInit and NextLmt, and it must be set up before any
            // Draw, because Draw reads ctrl.init.path.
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
