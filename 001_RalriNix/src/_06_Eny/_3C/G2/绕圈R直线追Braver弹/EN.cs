/*
 * Runs a group of identical enemies started one after another, each built by Init with Hp.G2_青蛙
 * and the same speeds, offset and score. Draw updates the base display from the last controller,
 * then runs each controller whose start time has come.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;
using RalriNix;
using RalriNix._06_Eny;
using RalriNix._06_Eny._2Path;
using RalriNix._06_Eny._1B._Ptp._01_1Way多组;

using RalriNix._06_Eny._3C;

namespace RalriNix._06_Eny._3C.G2.绕圈R直线追Braver弹
{
    public class EN : ENBase
    {
        #region P
        private float xAmend;

        public Ctrl[] listCtrl;
        #endregion

        #region U

        public bool[] IsHp0;

        public bool IsOver_Blt { get { return this.listCtrl[this.listCtrl.Length - 1].init.blt.IsOver; } }
        public bool IsOver_Eny { get { return this.listCtrl[this.listCtrl.Length - 1].init.path.IsOver; } }
        /// <summary>
        /// The group is over only when the last controller's bullets and path both are; earlier
        /// controllers are not checked.
        /// </summary>
        public bool IsOver { get { return this.IsOver_Blt && this.IsOver_Eny; } }

        public void SetCombo(int _i, int _val) 
        {
            // Only the first non-null of eny1, eny2 and eny3 gets the combo; if all three are
            // null, nothing happens.
            if (this.listCtrl[_i].init.path.eny1 != null)
                this.listCtrl[_i].init.path.eny1.SetCombo(_val);
            else if (this.listCtrl[_i].init.path.eny2 != null)
                this.listCtrl[_i].init.path.eny2.SetCombo(_val);
            else if (this.listCtrl[_i].init.path.eny3 != null)
                this.listCtrl[_i].init.path.eny3.SetCombo(_val);
        }

        //  返回能柜设置的
        public Vector2 RealPos(int _i)
        { return this.listCtrl[_i].init.path.RealPos; }

        #endregion

        private int EnyNum = 1;
        public float EnyItv = 0.018f;

        private float amendX = 5.0f * Res.W;

        public EN(int _EnyNum, float _xAmend)
            : base(_EnyNum)
        {
            this.EnyNum = _EnyNum;
            // Slots stay null until Init, so Init must run before Draw. _EnyNum must be at least
            // one, because the properties above index Length - 1.
            this.listCtrl = new Ctrl[this.EnyNum];
            this.xAmend = _xAmend;

            this.IsHp0 = new bool[this.EnyNum];
        }

        public void Init(float _nextLmt, Vector2 _amend, int _score)
        {
            this.BaseInit();
            this.NextLmt = _nextLmt;

            for (int c = 0; c < this.EnyNum; ++c)
            {
                // Each Init call replaces every controller with a new one, so calling it again
                // restarts the whole group.
                this.listCtrl[c] = new Ctrl();

                //  初始化初始值
                this.listCtrl[c].Init(Hp.G2_青蛙, EBrkType.s1, 
                    Spd.E0270,                   
                     Spd.B380,
                    _amend, _score);

                this.IsHp0[c] = false;
            }
        }

        public void Draw(string _s)
        {
            this.BaseDraw(
                this.listCtrl[this.listCtrl.Length - 1].init.path.IsHp0,
                this.listCtrl[this.listCtrl.Length - 1].init.path.RealPos, 
                _s
                );

            for (int c = 0; c < this.listCtrl.Length; ++c)
            {
                // Read before this controller's Draw, so it holds the state left by the previous
                // frame.
                this.IsHp0[c] = this.listCtrl[c].init.path.IsHp0;

                // Controller c starts once ElpsTime exceeds c * NextTimeLmt_Sub; with a value of
                // 0.5, controller 2 first runs after 1.0. Controllers not yet started are neither
                // updated nor drawn.
                if (this.ElpsTime > c * NextTimeLmt_Sub)
                {
                    this.listCtrl[c].Draw();
                }
            }
        }

    }
}
