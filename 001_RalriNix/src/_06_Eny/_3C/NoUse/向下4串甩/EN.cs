/*
 * Wraps the Ctrl as one spawnable enemy. Init stores NextLmt and forwards HP, break type,
 * positions, speed and score to the Ctrl. Draw labels the enemy at the path's position before the
 * Ctrl frame, and the flags read the Ctrl's path and blt.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;

namespace RalriNix._06_Eny._3C.NoUse.向下4串甩
{
    /// <summary>
    /// IsOver is true only once blt and path are both over.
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
        public void Init(float _hp, Vector2 _pBg,Vector2 _pEd, float _nextLmt, EBrkType _brk,Vector2 _spd, float _stopTimeLmt, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            // _stopTimeLmt is accepted but not forwarded here; the path takes 停07 from Init
            // instead.
            ctrl.Init(_hp,_brk,_pBg,_pEd,_spd, _score);
        }
        //Draw*【公共】
        public void Draw(String _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos,_s);
            ctrl.Draw();
        }           
    }
}
