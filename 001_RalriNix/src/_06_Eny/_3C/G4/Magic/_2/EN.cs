/*
 * Public face of the circling enemy. The constructor stores the label, centre, radius and NextLmt
 * and creates the Ctrl with every movement parameter, so Init takes no arguments and only resets
 * base state and the controller. The enemy is finished only when both blt1 and the path are over.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.Magic._2
{
    public class EN : ENBase
    {
        Vector2 center;//中心点
        float r;//半径

        public Ctrl ctrl;

        public bool IsOver_Blt
        {
            get { return ctrl.init.blt1.IsOver; }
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

        //构造函数
        public EN(Vector2 _center, float _r, string _cname, float _hp, float _nextLmt, EBrkType _brk, Vector2 _spd, Vector2 _amend, int _cirTime, int _score)
        {
            // CName is appended to the label passed to Draw.
            CName = _cname;
            center = _center;
            r = _r;

            NextLmt = _nextLmt;
            // ctrl exists from construction, but its path stays null until Init runs.
            ctrl = new Ctrl(_hp, _brk, _spd, _amend, center, r,_cirTime,_score);
        }
        /// <summary>
        /// 初始化 
        /// </summary>
        public void Init()
        {
            BaseInit();

            ctrl.Init();

        }//end Init()
        /// <summary>
        /// 画
        /// </summary>
        public void Draw(string _s)
        {
            //公共
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s+CName);
            //具体
            ctrl.Draw();
        }//end Draw




    }//end class
}//end namespace
