/*
 * Represents one named enemy with fixed HP, break type and speed. The constructor stores CName.
 * Init records NextLmt and passes Hp.G3_055, EBrkType.b1 and Spd.E0270 with the positions and
 * score to the Ctrl. Draw labels the enemy, then runs the Ctrl frame.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;

namespace RalriNix._06_Eny._3C.NoUse.左右摇摆4串动态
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

        public EN(string _cname) : base()
        {
            // CName is appended to the label on every Draw; for example, Draw("A") with CName "x"
            // passes "Ax".
            CName = _cname;
        }

        //初始化*【公共】
        public void Init(Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;

            // Only positions, NextLmt and score come from the caller; the other three values are
            // fixed.
            ctrl.Init(Hp.G3_055, EBrkType.b1, _pBg, _pEd, Spd.E0270, _score);
        }
        //Draw*【公共】
        public void Draw(String _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos,_s + CName);
            ctrl.Draw();
        }           
    }
}
