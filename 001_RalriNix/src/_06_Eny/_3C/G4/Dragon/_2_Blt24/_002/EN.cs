/*
 * Wraps the Bezier-path Ctrl with ENBase bookkeeping and status queries. The constructor stores
 * score and hp, and Init passes them on with break type s3 and bullet speed B380. Draw runs the
 * base draw before the controller's. Every status property reads ctrl.init.path, so Init must run
 * first.
 */
namespace RalriNix._06_Eny._3C.G4.Dragon._2_Blt24._002
{
    public class EN : ENBase
    {
        /// <summary>
        /// Consults only the final bullet controller, so listBlt must hold at least one entry.
        /// </summary>
        public bool IsOver_Blt { get { return ctrl.init.listBlt[ctrl.init.listBlt.Length - 1].IsOver; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        public bool IsBegin { get { return !ctrl.init.path.isFirstRun; } }
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }
        public Ctrl ctrl = new Ctrl();
        int score;
        public EN(int _score,
                float _hp)
        {
            score = _score;
            hp = _hp;
        }
        public void Init(
                        float _nextLmt
                        , int _cttType)
        {
            BaseInit();
            NextLmt = _nextLmt;
            ctrl.Init(hp, AldeRen.EBrkType.s3, AldeRen.Spd.B380, _cttType, score);
        }
        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }
    }
}
