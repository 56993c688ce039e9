/*
 * Wraps one Ctrl as a spawnable unit. Init takes HP and speed from shared tables, uses break type
 * s1, and passes the points and score through. Draw runs BaseDraw at the path position before the
 * controller's frame. IsOver needs both the bullets and the path to be over, so bullets still in
 * flight keep the unit alive even after the enemy has finished.
 */
using Microsoft.Xna.Framework;

using AldeRen;


namespace RalriNix._06_Eny._3C.G1.椭圆24
{
    public class EN : ENBase
    {
        public bool IsOver_Blt { get { return ctrl.init.blt1.IsOver; } }

        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }


        public Ctrl ctrl = new Ctrl();


        public EN()
        {
        }
        private static float amend = 40F * Res.W;
        public void Init(Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
        {
            BaseInit();
            NextLmt = _nextLmt;


            ctrl.Init(
                    Hp.G2_360交叉菱形,
                    
                    AldeRen.EBrkType.s1,
                    
                    _pBg, _pEd, Spd.E0270, _score
            );

        }


        public void Draw(string _s)
        {
            BaseDraw( ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s );

            ctrl.Draw();
        }
    }
}
