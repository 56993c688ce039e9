/*
 * Wraps the row-pattern control as a stage enemy. Unlike a fixed-HP variant, the caller supplies
 * HP along with the end points, NextLmt and score. Break type s1 and speed Spd.E0270 are fixed
 * here.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排2
{
    public class EN : ENBase
    {
        /// <summary>
        /// Bullet completion comes from the single bullet controller held by init.
        /// </summary>
        public bool IsOver_Blt { get { return ctrl.init.blt.IsOver; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        /// <summary>
        /// True only once the bullet pattern and the path have both ended.
        /// </summary>
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }

        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

        #region Init

        public Ctrl ctrl = new Ctrl();

        #endregion

        public EN() { }

        /// <summary>
        /// BaseInit runs before NextLmt is set, and ctrl.Init runs last, so the path exists before
        /// the first Draw.
        /// </summary>
        public void Init(float _hp, Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(_hp, EBrkType.s1, _pBg, _pEd, Spd.E0270, _score);
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
    }
}
