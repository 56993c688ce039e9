/*
 * Boss enemy that hands movement and state to a Ctrl.Ctrl built from the starting HP and speed,
 * and adds ENBase drawing on top.
 */
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G3.B1.P1
{
    public class EN : ENBase
    {
        bool isSetNewHP = false;

        #region 控制器
        public Ctrl.Ctrl ctrl;

        /// <summary>
        /// Each Is_ property reads the same-named flag on ctrl on every access, with no caching.
        /// </summary>
        public bool Is_0_到达中上位置 { get { return ctrl.Is_0_到达中上位置; } }
        public bool Is_0_离开中上位置 { get { return ctrl.Is_0_离开中上位置; } }

        public bool Is_1_到达左上位置 { get { return ctrl.Is_1_到达左上位置; } }
        public bool Is_1_离开左上位置 { get { return ctrl.Is_1_离开左上位置; } }

        public bool Is_2_到达左下位置 { get { return ctrl.Is_2_到达左下位置; } }
        public bool Is_2_离开左下位置 { get { return ctrl.Is_2_离开左下位置; } }

        public bool Is_3_到达右下位置 { get { return ctrl.Is_3_到达右下位置; } }
        public bool Is_3_离开右下位置 { get { return ctrl.Is_3_离开右下位置; } }

        public bool Is_4_到达右上位置 { get { return ctrl.Is_4_到达右上位置; } }
        public bool Is_4_离开右上位置 { get { return ctrl.Is_4_离开右上位置; } }

        public bool Is_5_到达中上位置 { get { return ctrl.Is_5_到达中上位置; } }
        public bool Is_5_离开中上位置 { get { return ctrl.Is_5_离开中上位置; } }
        #endregion

        #region HP
        /// <summary>
        /// Runs once per Init: it sets the HP and calls Set护盾无效, and later calls do nothing until
        /// Init clears isSetNewHP.
        /// </summary>
        public void SetNewHP(float _hp)
        {
            if (!isSetNewHP)
            {
                ctrl.init.c.SetNewHP(_hp);

                ctrl.init.c.Set护盾无效();

                isSetNewHP = true;
            }
        }

        public bool IsHp0
        {
            get { return ctrl.init.c.IsHp0; }
        }
        #endregion

        public EN(float _hp, Microsoft.Xna.Framework.Vector2 _spd)
        {
            ctrl = new Ctrl.Ctrl(_hp, _spd);
        }

        #region Init
        /// <summary>
        /// Clears the once-only HP latch and stores _nextLmt before ctrl is re-initialized.
        /// </summary>
        public void Init(float _nextLmt)
        {
            BaseInit();

            isSetNewHP = false;
            NextLmt = _nextLmt;
            ctrl.Init();

            ENBase_不处理IsMiss();
        }
        #endregion

        #region Draw

        /// <summary>
        /// Base drawing uses ctrl's HP-zero state and position, then ctrl draws.
        /// </summary>
        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.c.IsHp0, ctrl.init.c.RealPos,_s);

            ctrl.Draw();
        }

        #endregion
    }
}
