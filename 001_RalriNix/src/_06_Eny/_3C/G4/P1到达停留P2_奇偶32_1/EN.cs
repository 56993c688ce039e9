/*
 * Pairs an enemy wrapper with its setup class. EN.Init fixes HP Hp.G4_110, break type s2, movement
 * speed E0270 and bullet speed B190, and forwards them with the caller's endpoints and score to
 * Ctrl. Ctrl's Init instance then builds a 上下停顿返回LToR path and resets the _20_奇偶360_1 bullet
 * controller. The enemy is finished only when both bullets and path are over.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.P1到达停留P2_奇偶32_1
{
    /// <summary>
    /// 飞机、准心、子弹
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
            // Becomes true once the path has cleared isFirstRun.
            get { return !ctrl.init.path.isFirstRun; }
        }
        public bool IsHp0
        {
            get { return ctrl.init.path.IsHp0; }
        }//血量无

        public Ctrl ctrl = new Ctrl();//控制

        //无参数构造函数
        public EN() { }

        public void Init(float _nextLmt, Vector2 _pBg, Vector2 _pEd, int _score)
        {
            BaseInit();

            NextLmt = _nextLmt;
            ctrl.Init(Hp.G4_110, EBrkType.s2, Spd.E0270, Spd.B190, _pBg, _pEd,_score);
        }//
        public void Draw(string _s)
        {
            //公共
            BaseDraw(ctrl.init.path.IsHp0,ctrl.init.path.RealPos,_s);
            //具体
            ctrl.Draw();
        }
    }//end class EN

    /// <summary>
    /// 敌机初始化
    /// </summary>
    public class Init : InitBase
    {
        public _06_Eny._2Path._04PTP停留PTP.上下停顿返回LToR path;//G4-110
        public float EnyItv = 0.22f;

        public _06_Eny._1B._Circle._20_奇偶360_1.Ctrl blt = new _06_Eny._1B._Circle._20_奇偶360_1.Ctrl();//敌机的射击

        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public Init() { }//构造函数

        //第1级的初始化
        public void InitPrm(float _hp,EBrkType _brk, Vector2 _spd,float _bSpd, Vector2 _pBg, Vector2 _pEd,int _score)
        {
            this.Init( _brk);//敌人的初始化
            // The path gets a new FA1C from the HP and the c蝙蝠 picture, plus the two endpoints,
            // the speed and 0. Each call replaces the previous path.
            path = new _06_Eny._2Path._04PTP停留PTP.上下停顿返回LToR
                (new _043_FA._1.FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _pBg, _pEd, _spd, 0, _score);//路径
            blt.Init();//射击
        }

    }//end class
}//end namespace
