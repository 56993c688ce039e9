/*
 * Wraps a single Ctrl with a name. The constructor stores the name, center, radius and NextLmt and
 * creates the controller. Init resets the base state, then the controller. Draw updates the base
 * display before running the controller.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;
using RalriNix;
using RalriNix._06_Eny;
using RalriNix._06_Eny._2Path;

using RalriNix._06_Eny._3C;

namespace RalriNix._06_Eny._3C.G3.圆.圆心不动循环_逆_1Way
{
    public class EN : ENBase
    {
        #region P
        private Vector2 center;
        private float r;
        #endregion

        #region U
        public Ctrl ctrl;

        public bool IsOver_Blt { get { return this.ctrl.init.blt1.IsOver; } }
        public bool IsOver_Eny 
        { get { return this.ctrl.init.path.IsOver; } }
        public bool IsOver { get { return this.IsOver_Blt && this.IsOver_Eny; } }
        /// <summary>
        /// Becomes true once the path's isFirstRun flag clears.
        /// </summary>
        public bool IsBegin { get { return !this.ctrl.init.path.isFirstRun; } }
        public bool IsHp0 { get { return this.ctrl.init.path.IsHp0; } }
        #endregion

        public EN(Vector2 _center, float _r, string _cname, float _hp, float _nextLmt,
           EBrkType _brk, Vector2 _spd, Vector2 _amend, int _cirTime, int _score)
        {
            this.CName = _cname;
            this.center = _center;
            this.r = _r;
            this.NextLmt = _nextLmt;
            // The controller keeps these values, so later Init calls rebuild the enemy with the
            // same parameters.
            this.ctrl = new Ctrl(_hp, _brk, _spd, _amend, this.center, this.r, 
                _cirTime, _score);
        }

        public void Init()
        {
            this.BaseInit();
            this.ctrl.Init();
        }
        public void Draw(string _s)
        {
            // The label is the caller's string followed by CName; "G3" and "A" give "G3A".
            this.BaseDraw(this.ctrl.init.path.IsHp0, this.ctrl.init.path.RealPos,
                _s + this.CName);
            this.ctrl.Draw();
        }
    }
}
