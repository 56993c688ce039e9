/*
 * Wraps the Ctrl as one spawnable enemy. Init stores the spawn delay in NextLmt and passes
 * everything else to the Ctrl. Draw renders the base label at the path's RealPos before running
 * the Ctrl frame, so the label uses the position from before this frame's path Update.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;

namespace RalriNix._06_Eny._3C.NoUse.P1到达停留P2_16
{
    /// <summary>
    /// IsOver needs both flags at once. For example, with the path over while blt1 is still active
    /// it stays false, so the enemy ends only when both parts do.
    /// </summary>
    public class EN : ENBase
    {
        //结束标志
        public Boolean IsOver_Blt { get { return ctrl.init.blt1.IsOver; } }
        //结束标志
        public Boolean IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        //结束标志
        public Boolean IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        //HP
        public Boolean IsHp0 { get { return ctrl.init.path.IsHp0; } }
        //变量

        private static float amend = 40 * Res.W;
        public Ctrl ctrl = new Ctrl();
        public EN() : base() { }
        //初始化*【公共】
        public void Init(float _hp,Vector2 _pBg, Vector2 _pEd, float _nextLmt, EBrkType _brk, Vector2 _spd, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            // ctrl.Init must run before any Draw, because the Ctrl reads init.path, which is null
            // until then.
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
