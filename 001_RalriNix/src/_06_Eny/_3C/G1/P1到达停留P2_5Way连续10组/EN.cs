/*
 * Wraps the two-point control as a stage enemy. Init fixes HP at Hp.G2_椭圆小怪, break type s1 and
 * movement speed Spd.E0270; the caller gives start and end points, NextLmt and score. Draw runs
 * the base draw with the path's state and position, then the control.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._3C.G1.P1到达停留P2_5Way连续10组
{
    public class EN : ENBase
    {
        /// <summary>
        /// The enemy has a single bullet controller, so its state alone decides bullet completion.
        /// </summary>
        public bool IsOver_Blt { get { return ctrl.init.blt.IsOver; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        /// <summary>
        /// Finished only when both the bullet pattern and the path are over.
        /// </summary>
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

        #region Init

        public Ctrl ctrl = new Ctrl();

        #endregion

        private float amend = 80f * Res.W;

        public EN() { }

        public void Init(Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(Hp.G2_椭圆小怪, EBrkType.s1, _pBg, _pEd, Spd.E0270, _score);      
        }

        public void Draw(string _s)
        {            
            // The base draw runs before the control's frame, so it sees the HP state from the
            // previous update.
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);     
            ctrl.Draw();
        }
    }
}
