/*
 * Wraps the circling control as a named stage enemy. The constructor stores the centre, radius,
 * name and NextLmt and builds the control immediately. Init must still be called before Draw to
 * create the path. Draw labels the base draw with the caller's string plus the name.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._3C.G1.聚圈绕圈._04
{
    public class EN : ENBase
    {
        Vector2 center;
        float r;

        public Ctrl ctrl;

        /// <summary>
        /// Always false, so IsOver never becomes true; only IsOver_Eny reports the path ending.
        /// </summary>
        public bool IsOver_Blt { get { return false; } }        
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }

        /// <summary>
        /// Becomes true once the path clears isFirstRun.
        /// </summary>
        public bool IsBegin { get { return !ctrl.init.path.isFirstRun; } }

        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

        #region Init
        
        public EN(Vector2 _center, float _r, float _r2, string _cname, float _hp, float _nextLmt, EBrkType _brk, Vector2 _spd, Vector2 _amend,
            int _cirTime, int _score)
        {
            CName = _cname;
            center = _center;
            r = _r;
            NextLmt = _nextLmt;

            // The centre and radius go to the control alongside _r2, cirTime and score; the
            // control keeps them for later Init calls.
            ctrl = new Ctrl(_hp, _brk, _spd, _amend, center, r, _r2, _cirTime,_score);
        }
        public void Init()
        {
            BaseInit();
            ctrl.Init();
        }

        #endregion

        public void Draw(string _s)
        {            
            // The label is _s with CName appended; the base draw runs before the control's frame.
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s+CName);
            ctrl.Draw(); 
        }
    }
}
