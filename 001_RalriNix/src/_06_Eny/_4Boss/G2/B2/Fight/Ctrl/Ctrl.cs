/*
 * Runs the boss's three-phase fight. Each frame, Draw does three things in order: it draws HP bars
 * for the phases reached so far, moves StepFlag forward when the current phase's body reports zero
 * HP, and then draws the matching phase controllers. Init must run before Draw, because it sets
 * StepFlag to 1; at the default of 0, no bar is drawn and neither switch matches. On entering
 * phases 2 and 3, the next body's first path segment is rebuilt so it starts from the previous
 * body's current position.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using AldeRen.Ptp;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl
{
    /// <summary>
    /// 操作コントローラー
    /// </summary>
    public class Ctrl
    {
        // ボスのコントローラ
        public Ctrl_Path1 ctrl_EnyP1;
        public Ctrl_Path2 ctrl_EnyP2;
        public Ctrl_Path3 ctrl_EnyP3;


        // 攻撃ステップフラグ
        public int StepFlag;


        public Ctrl()
        {
            ctrl_EnyP1 = new Ctrl_Path1();
            ctrl_EnyP2 = new Ctrl_Path2();
            ctrl_EnyP3 = new Ctrl_Path3();
        }


        /// <summary>
        /// All three phase controllers get the same arguments here, before any of them is drawn.
        /// </summary>
        public void Init(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd,
            Vector2 _amend)
        {
            StepFlag = 1;
            ctrl_EnyP1.Init(_hp, _brk, _spd, _bSpd, _amend);
            ctrl_EnyP2.Init(_hp, _brk, _spd, _bSpd, _amend);
            ctrl_EnyP3.Init(_hp, _brk, _spd, _bSpd, _amend);
        }


        /// <summary>
        /// 座標取得用
        /// </summary>
        Vector2 p1RealPos { get { return ctrl_EnyP1.init.p1.RealPos; } }
        Vector2 p2RealPos { get { return ctrl_EnyP2.init.p2.RealPos; } }
        Vector2 p3RealPos { get { return ctrl_EnyP3.init.p3.RealPos; } }


        float hpP1 { get { return ctrl_EnyP1.init.p1.eny1.HP; } }
        float hpP2 { get { return ctrl_EnyP2.init.p2.eny1.HP; } }
        float hpP3 { get { return ctrl_EnyP3.init.p3.eny1.HP; } }


        /// <summary>
        /// 描画
        /// </summary>
        public void Draw()
        {
            // ボスのHPバー
            if (StepFlag >= 1) Game1.bossHp.Draw_G2B2_S1(hpP1);
            // The bars accumulate: at StepFlag 3, all three are drawn. They are drawn before the
            // step check below, so the bar for a newly reached phase first appears on the next
            // call.
            if (StepFlag >= 2) Game1.bossHp.Draw_G2B2_S2(hpP2);
            if (StepFlag >= 3) Game1.bossHp.Draw_G2B2_S3(hpP3);


            // 現在のStep数値チェック
            switch (StepFlag)
            {
                case 1:
                    if (ctrl_EnyP1.init.p1.IsHp0)
                    {
                        ctrl_EnyP1.IsStepOver = true;
                        StepFlag = 2;
                    }
                    break;
                case 2:
                    if (ctrl_EnyP2.init.p2.IsHp0)
                    {
                        ctrl_EnyP2.IsStepOver = true;
                        StepFlag = 3;
                    }
                    break;
                case 3:
                    if (ctrl_EnyP3.init.p3.IsHp0)
                    {
                        ctrl_EnyP3.IsStepOver = true;
                        StepFlag = 4;
                    }
                    break;
            }

            // StepFlag is read after the check above, so a transition and the next phase's first
            // draw happen in the same call. For example, with StepFlag 1 and phase 1 at zero HP,
            // StepFlag becomes 2 and case 2 draws phases 1 and 2 together.
            switch (StepFlag)
            {
                case 1:
                    ctrl_EnyP1.Draw();
                    break;

                case 2:
                    ctrl_EnyP1.Draw();
                    // 前のメソッドで終わった座標を今のメソッドに渡す
                    if (ctrl_EnyP2.init.p2.Path1.Ptp[0].BgPos.X == 9999)
                    {
                        ctrl_EnyP2.init.p2.Path1.Ptp[0] = new PtpOneTime(p1RealPos, Res.ScrCenter);
                        ctrl_EnyP2.init.p2.RealPos = ctrl_EnyP2.init.p2.Path1.Ptp[0].BgPos;
                    }
                    // メソッドの移動
                    ctrl_EnyP2.Draw();
                    break;

                case 3:
                    ctrl_EnyP2.Draw();
                    // 前のメソッドで終わった座標を今のメソッドに渡す
                    if (ctrl_EnyP3.init.p3.Path1.Ptp[0].BgPos.X == 9999)
                    {
                        // This is the same hand-off as for phase 2, except the target is offset
                        // from the screen centre by -100 × Res.H on Y.
                        ctrl_EnyP3.init.p3.Path1.Ptp[0] = new PtpOneTime(p2RealPos, Res.ScrCenter + new Vector2(0, -100f * Res.H));
                        ctrl_EnyP3.init.p3.RealPos = ctrl_EnyP3.init.p3.Path1.Ptp[0].BgPos;
                    }
                    // メソッドの移動
                    ctrl_EnyP3.Draw();
                    break;

                // Phases 1 and 2 are no longer drawn from here on, while phase 3 goes on being
                // drawn after its HP reaches zero.
                case 4:
                    ctrl_EnyP3.Draw();
                    break;
            }
        }
    }
}
