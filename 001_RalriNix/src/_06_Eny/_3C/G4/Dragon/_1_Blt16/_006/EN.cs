/*
 * Outer enemy object. It forwards Init and Draw to its Ctrl and reads the finished, started and
 * zero-HP states from the path and bullet controllers that Ctrl's Init builds. None of the flags
 * can be read before Init has created that path.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.Dragon._1_Blt16._006
{
    public class EN : ENBase
    {
        int score;

        public bool IsOver_Blt
        {
            // Only the final bullet controller decides, and the array must be non-empty.
            get { return ctrl.init.listBlt[ctrl.init.listBlt.Length - 1].IsOver; }
        }//射击是否结束
        public bool IsOver_Eny
        {
            get { return ctrl.init.path.IsOver; }
        }//敌机行动是否结束
        public bool IsOver
        {
            get { return IsOver_Blt && IsOver_Eny; }
        }
        public bool IsBegin
        {
            get { return !ctrl.init.path.isFirstRun; }
        }
        public bool IsHp0
        {
            get { return ctrl.init.path.IsHp0; }
        }//血量无

        public Ctrl ctrl = new Ctrl();//控制

        //构造函数
        public EN(int _score, float _hp)
        {
            score = _score;
            hp = _hp;
        }
        //
        public void Init(float _nextLmt, int _cttType)
        {
            BaseInit();

            NextLmt = _nextLmt;
            // The HP given to the constructor is passed on. Break type s2 and speed B380 are fixed
            // for this enemy.
            ctrl.Init(hp, EBrkType.s2, Spd.B380, _cttType, score);
        }//end Init
        public void Draw(string _s)
        {
            //公共
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            //具体
            ctrl.Draw();
        }
    }//end class
}//end namespace
