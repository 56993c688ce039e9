/*
 * Holds an enemy that travels between two points, plus its setup class. EN forwards Init and Draw
 * to a Ctrl whose Init instance builds the path from the given HP, endpoints, speed and score and
 * resets blt1. The enemy counts as finished only when both blt1 and the path are over.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G4.Magic._1
{
    /// <summary>
    /// 敌人的外观、图片、控制，以及是否销毁的功能
    /// </summary>
    public class EN : ENBase
    {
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

        public bool SetOver
        {
            // The assigned value is ignored. Any assignment, even false, marks the path over, and
            // the property has no getter.
            set { ctrl.init.path.IsOver = true; } 
        }
        public bool IsHp0
        {
            get { return ctrl.init.path.IsHp0; }
        }//血量无
        public Ctrl ctrl = new Ctrl();//控制

        //无参数构造函数
        public EN() { }

        public void Init(float _hp, Vector2 _pBg, Vector2 _pEd, float _nextLmt, EBrkType _brk, Vector2 _spd, int _score)
        {
            BaseInit();

            NextLmt = _nextLmt;
            // Unlike the Bezier enemies, HP and break type come from the caller rather than being
            // fixed.
            ctrl.Init(_hp,_brk, _pBg, _pEd, _spd, _score);

        }//
        public void Draw(string _s)
        {
            //公共
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
            //具体
            ctrl.Draw();
        }

        private static float amend = (40.0f) * Res.W;
    }//end class EN

    /// <summary>
    /// 敌机初始化
    /// </summary>
    public class Init : InitBase
    {
        public _06_Eny._2Path._04PTP停留PTP.P1到达停留P2 path;//路径
        public float EnyItv = 0.22f;

        public _06_Eny._1B._Ptp._10_.Ctrl blt1 = new _06_Eny._1B._Ptp._10_.Ctrl();//敌机的射击

        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public Init() { }//构造函数

        //第1级的初始化
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd,Vector2 _spd, int _score)
        {
            this.Init( _brk);//敌人的初始化
            // A new path and FA1C are created on every call, so each Init starts from a fresh path
            // object. 停1000 is passed as it stands.
            path = new _06_Eny._2Path._04PTP停留PTP.P1到达停留P2(new _043_FA._1.FA1C(_hp, Game1.Ctt.c索伦之眼.Pic), _pBg,_pEd, _spd, 停1000,_score);//路径
            blt1.Init();//射击
        }
    }
}
