/*
 * Boss enemy that forwards its phase flags, HP state and per-frame work to a Ctrl.Ctrl built from
 * the starting HP and speed, and lets the caller replace the HP once per Init.
 */
using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G3.B1.P2
{
    public class EN : ENBase
    {
        public Vector2 Is_0_开始移动Pos{get{return ctrl.Is_0_开始移动Pos;}}
        public bool Is_0_开始移动 { get { return ctrl.Is_0_开始移动; } }

        public bool Is_1_到达屏幕外 { get { return ctrl.Is_1_到达屏幕外; } }

        public Vector2 Is_2_开始返回Pos { get { return ctrl.Is_2_开始返回Pos; } }
        public bool Is_2_开始返回 { get { return ctrl.Is_2_开始返回; } }

        public bool Is_3_返回到屏幕内 { get { return ctrl.Is_3_返回到屏幕内; } }

        bool isSetNewHP;

        public Ctrl.Ctrl ctrl;
        /// <summary>
        /// Applies the new HP and calls Set护盾无效 only on the first call after Init; later calls do
        /// nothing until Init clears isSetNewHP.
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
        public bool IsHp0 { get { return ctrl.init.c.IsHp0; } }

        //--------------------------------------------------
        public EN(float _hp,Vector2 _spd)
        {
            ctrl = new Ctrl.Ctrl(_hp,_spd);
        }

        /// <summary>
        /// Resets the base state first, then stores _nextLmt in NextLmt and resets the controller.
        /// </summary>
        public void Init(float _nextLmt)
        {
            BaseInit();

            isSetNewHP = false;

            NextLmt = _nextLmt;

            ctrl.Init();
            ENBase_不处理IsMiss();
        }

        public void Draw(string _s)
        {
            // The base draw takes HP and position from the controller before the controller draws
            // itself.
            BaseDraw(ctrl.init.c.IsHp0, ctrl.init.c.RealPos, _s);

            ctrl.Draw();
        }

    }
}
