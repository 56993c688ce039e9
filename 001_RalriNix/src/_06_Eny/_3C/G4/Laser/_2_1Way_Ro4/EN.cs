/*
 * Exposes one path enemy to its caller. Init sets NextLmt and passes it, with speed, start and end
 * points, score and hp, to the controller, fixing break type s3 and bullet speed B190. Draw runs
 * the base draw, then the controller's, and needs Init first.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.Laser._2_1Way_Ro4
{
    public class EN : ENBase
    {
        /// <summary>
        /// This is constant false, so IsOver can never be true, and only IsOver_Eny tracks the path
        /// ending.
        /// </summary>
        public bool IsOver_Blt { get { return false; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        public bool IsBegin { get { return !ctrl.init.path.isFirstRun; } }
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }
        public Ctrl ctrl = new Ctrl();
        public EN() { }
        public void Init(
                        float _nextLmt
                        , Vector2 _enySpd
                        , Vector2 _pBg
                        , Vector2 _pEd
                        , int _score
                        , float _hp)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(_hp, AldeRen.EBrkType.s3, _enySpd, AldeRen.Spd.B190, _pBg, _pEd, _nextLmt, _score);
        }
        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
    }
}
