/*
 * Wraps one enemy for the game loop: Init resets base state, stores the delay limit and builds a
 * fresh Ctrl with a fixed break type and speeds, and Draw feeds the base draw before advancing
 * that controller.
 */
using RalriNix._06_Eny._2Path;
using RalriNix._06_Eny._4Boss.G1.B2.AppearToBack.Ctrl;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G1.B2.AppearToBack
{
    /// <summary>
    /// 上爬
    /// </summary>
    public class EN : ENBase
    {
        public Ctrl.Ctrl ctrl;

        public EN()
        {
            ctrl = new Ctrl.Ctrl();
        }

        public void Init(float _nextLmt, Vector2 _amend)
        {
            // ↓初始化↓
            BaseInit();

            // DelayLmt
            NextLmt = _nextLmt;

            // Ctrl
            ctrl = new Ctrl.Ctrl();
            ctrl.Init(0, EBrkType.爆1_Toraiki, Spd.E0270, Spd.B380,_amend);

            // 处理
            ENBase_不处理IsMiss();
        }

        /// <summary>
        /// 敵 移動,当たり判定&&描画
        /// </summary>
        /// <param name="_s"></param>
        public void Draw(string _s)
        {
            // BaseDraw sees HP state and position from before ctrl.Draw moves the path this frame.
            BaseDraw(ctrl.init.enyPath0.IsHp0, ctrl.init.enyPath0.RealPos,_s);
            ctrl.Draw();
        }
    }
}
