/*
 * Wraps one enemy for stage code. The constructor stores score and hp. Init hands them to Ctrl
 * with break type s1 and speed Spd.B380, and Draw calls the base draw before Ctrl.Draw.
 */
using AldeRen;

namespace RalriNix._06_Eny._3C.G4.Dragon._3_Blt32._007
{
    /// <summary>
    /// 兵3C-->改
    /// </summary>
    public class EN : ENBase
    {
        private int score;
        /// <summary>
        /// Only the final entry of listBlt is checked. The combined IsOver also waits for the path
        /// to end.
        /// </summary>
        public bool IsOver_Blt { get { return ctrl.init.listBlt[ctrl.init.listBlt.Length-1].IsOver; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt&&IsOver_Eny; } }
        public bool IsBegin { get { return !ctrl.init.path.isFirstRun; } }//条件：怪物路径的第一次没有执行完毕
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }


        public Ctrl ctrl = new Ctrl();


        public EN(int _score, float _hp)
        {
            score = _score;
            hp = _hp;
        }
        public void Init(float _nextLmt, int _cttType)
        {
            base.BaseInit();
            NextLmt = _nextLmt;
            // This creates a new path and controller array inside Ctrl, so the properties above
            // need Init to have run first.
            ctrl.Init(hp, EBrkType.s1, Spd.B380, _cttType,score);
        }
        public void Draw(string _s)
        {
            base.BaseDraw(ctrl.init.path.IsHp0,ctrl.init.path.RealPos,_s);
            ctrl.Draw();
        }
    }
}
