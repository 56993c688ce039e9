/*
 * Wraps the Bezier control as a stage enemy. Init sets NextLmt and passes break type s1 and bullet
 * speed Spd.B380 with the caller's HP, content type and score. Draw runs the base draw with the
 * path's state and position, then the control.
 */
using RalriNix._06_Eny;
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._3C.G1.Dragon.自机狙非跟踪4
{
    public class EN : ENBase
    {
        /// <summary>
        /// Only the last bullet controller is consulted; listBlt is null until Init runs, so
        /// reading this earlier throws.
        /// </summary>
        public bool IsOver_Blt { get { return ctrl.init.listBlt[ctrl.init.listBlt.Length - 1].IsOver; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        /// <summary>
        /// Both the last bullet controller and the path must be over for the enemy to count as
        /// finished.
        /// </summary>
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }

        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

        #region Init

        public Ctrl ctrl = new Ctrl();

        #endregion

        public EN() { }

        public void Init(float _hp, float _nextLmt, int _cttType, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(_hp, EBrkType.s1, Spd.B380, _cttType, _score);
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
    }
}
