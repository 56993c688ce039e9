/*
 * Represents one enemy with fixed settings. Init stores NextLmt and passes HP 10, EBrkType.b1,
 * move speed Spd.E0270 and bullet speed Spd.B380, together with the given positions and score, to
 * the Ctrl. Draw labels the enemy, then runs the Ctrl frame.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_3相螺旋发散停止发散
{
    /// <summary>
    /// IsOver is true only after both blt and path report over.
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
            // The HP argument is the literal 10, unlike most enemies here, which take Hp values.
            ctrl.Init(10, EBrkType.b1, _pBg, _pEd, Spd.E0270, Spd.B380, _score);
        }
        //Draw*【公共】
        public void Draw(String _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos,_s);
            ctrl.Draw();
        }           
    }
}
