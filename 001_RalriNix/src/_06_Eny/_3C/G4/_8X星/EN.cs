/*
 * Enemy wrapper and setup class. EN.Init resets base state, stores NextLmt and passes fixed HP
 * Hp.G2_椭圆小怪, break type s2 and speeds E0270 and B190, with the caller's endpoints and score, to
 * ctrl.Init. Init.InitPrm builds a PTP到底 path and resets the _21_8X星 bullet controller. IsOver
 * requires both the bullets and the path to be finished.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using static RalriNix.Game1;

namespace RalriNix._06_Eny._3C.G4._8X星
{
    /// <summary>
    /// 敌人的外观、图片、控制，以及是否销毁的功能
    /// </summary>
    public class EN : ENBase
    {
        public bool IsOver_Blt
        {
            get { return ctrl.init.blt.IsOver; }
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
            // True once the path has cleared isFirstRun.
            get { return !ctrl.init.path.isFirstRun; }
        }
        public bool IsHp0
        {
            get { return ctrl.init.path.IsHp0; }
        }//血量无
        public Ctrl ctrl = new Ctrl();//控制
        
        public EN() { }//构造函数

        public void Init(float _nextLmt, Vector2 _pBg, Vector2 _pEd, int _score)
        {
            BaseInit();

            NextLmt = _nextLmt;
            ctrl.Init(Hp.G2_椭圆小怪, EBrkType.s2, Spd.E0270, Spd.B190, _pBg, _pEd, _score);
        }//
        public void Draw(string _s)
        {
            //公共
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            //具体
            ctrl.Draw();
        }

    }//end class EN

    /// <summary>
    /// 敌机初始化
    /// </summary>
    public class Init : InitBase
    {
        public _06_Eny._2Path._04PTP停留PTP.PTP到底 path;//8X星
        public float EnyItv = 0.15f;

        public _06_Eny._1B._Circle._21_8X星.Ctrl blt = new _06_Eny._1B._Circle._21_8X星.Ctrl();//敌机的射击

        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public Init() { }//构造函数

        //第1级的初始化
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _pBg, Vector2 _pEd,int _score)
        {
            this.Init( _brk);//敌人的初始化
            // Each call replaces path with one built from a new FA1C (the HP and the c蝙蝠 picture),
            // the two endpoints, the speed, 0 and the score.
            path = new _06_Eny._2Path._04PTP停留PTP.PTP到底(new _043_FA._1.FA1C(_hp, Ctt.c蝙蝠.Pic), _pBg, _pEd, _spd, 0, _score);//路径
            blt.Init();//射击
        }
    }//end class
}//end namespace
