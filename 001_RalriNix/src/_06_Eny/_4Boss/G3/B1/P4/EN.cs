/*
 * Wraps a boss phase whose work lies in Ctrl: the constructor builds Ctrl from HP and speed, Init
 * resets base state, the one-shot HP flag, the delay limit and the controller, and Draw runs the
 * base draw from the controller's HP state and position before advancing it.
 */
using RalriNix._06_Eny._2Path;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G3.B1.P4
{
    /// <summary>
    /// 四相，赤兎马
    /// </summary>
    public class EN : ENBase
    {
        public Ctrl.Ctrl ctrl;

        public bool Is_0_开始移动 => ctrl.Is_0_开始移动;
        public bool Is_1_到达屏幕外 => ctrl.Is_1_到达屏幕外;
        public bool Is_2_开始返回 => ctrl.Is_2_开始返回;
        public bool Is_3_返回到屏幕内 => ctrl.Is_3_返回到屏幕内;
        /// <summary>
        /// Only the first call after Init reaches the controller; later calls do nothing until Init
        /// clears isSetNewHP.
        /// </summary>
        public void SetNewHP(float _hp) { if (!isSetNewHP) { ctrl.init.c.SetNewHP(_hp); isSetNewHP = true; } }
        private bool isSetNewHP;
        public bool GetIsSetNewHP => isSetNewHP;
        public bool IsHp0 => ctrl.init.c.IsHp0;

        public EN(float _hp, Vector2 _spd)
        {
            ctrl = new Ctrl.Ctrl(_hp, _spd);
        }



        public void Init(float _nextLmt)
        {
            // ↓初始化↓
            BaseInit();

            isSetNewHP = false;

            // DelayLmt
            NextLmt = _nextLmt;

            ctrl.Init();

            // 处理
            ENBase_不处理IsMiss();
        }

        public void Draw(string _s)
        {
            BaseDraw(ctrl.init.c.IsHp0, ctrl.init.c.RealPos, _s);
            ctrl.Draw();
        }
    }
}
