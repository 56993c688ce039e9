/*
 * Wraps one particle controller for the boss countdown: Init resets it, and Draw renders it at the
 * given point into Game1.sbMenuRPtc.
 */
using RalriNix._00_Hlp;
using RalriNix._043_FA.Ptc._2;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._08_UI
{
    /// <summary>
    /// Boss倒计时的粒子效果。
    /// </summary>
    public class Menu_Right_BossTimePtc
    {
        FACtrlPtcType2 ptc5 = new FACtrlPtcType2();
        public Menu_Right_BossTimePtc() { }

        public void Init() { ptc5.Init(); }
        public void Draw(Vector2 _p) { ptc5.Draw(_p, Game1.sbMenuRPtc); }
    }
}
