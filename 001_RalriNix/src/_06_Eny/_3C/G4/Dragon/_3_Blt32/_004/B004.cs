/*
 * Sets up one enemy whose state is read through ctrl.init.path and ctrl.init.listBlt. EN.Init
 * passes hp, score, break type s2 and speed Spd.B380 into ctrl.Init, and EN.Draw runs the base
 * draw before ctrl.Draw. InitPrm builds a BezierEnemyPath04 path and one _01_32圈 bullet controller
 * per path track.
 */
using ContentSys;
using AldeRen;

namespace RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._004
{
    //--------------------------------------------------------------------------------
    public class EN :ENBase
    {
        int score;
        /// <summary>
        /// Only the last bullet controller is checked, and IsOver also needs the path to be over.
        /// </summary>
        public bool IsOver_Blt { get { return ctrl.init.listBlt[ctrl.init.listBlt.Length - 1].IsOver; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        public bool IsBegin { get { return !ctrl.init.path.isFirstRun; } }
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

        public Ctrl ctrl = new Ctrl();

        public EN (int _score,float _hp)
        {
            this.score = _score;
            this.hp    = _hp;
        }

        /// <summary>
        /// Must run before Draw or the properties, since they read the path and bullet array built
        /// during it.
        /// </summary>
        public void Init(float _nextLmt, int _cttType)
        {
            this.BaseInit();

            NextLmt = _nextLmt;
            ctrl.Init(hp,EBrkType.s2, Spd.B380, _cttType, score);
        }

        public void Draw(string _s)
        {
            this.BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            ctrl.Draw();
        }      
    }

    public class Init : InitBase
    {
        public _06_Eny._2Path._06贝塞尔._1.BezierEnemyPath04 path;
        public _06_Eny._1B._Circle._01_32圈.Ctrl[] listBlt;

        internal float EnemyInterval = 0.22f;

        public Init() { }

        public void InitPrm(float _hp, EBrkType _brk, float _bSpd, int _cttType, int _score)
        {
            this.Init(_brk);

            path = new _06_Eny._2Path._06贝塞尔._1.BezierEnemyPath04(_hp, _cttType, _score);

            // The array length follows the path's track count, and each controller receives the
            // bullet speed.
            listBlt = new _06_Eny._1B._Circle._01_32圈.Ctrl[path.bezierCtrl.ctrl.Num];
            for (int c = 0; c < listBlt.Length; c++)
            {
                listBlt[c] = new _06_Eny._1B._Circle._01_32圈.Ctrl();
                listBlt[c].Init(_bSpd);
            }
        }
    }
}
