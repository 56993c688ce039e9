/*
 * Draws the end-of-level score breakdown. The item block slides down into place, rests through two
 * timed waits, and then IsOver reports that the screen is finished. Init must run before each
 * showing: it resets the base state, both timers and flags, and moves the block back to its start
 * offset. Draw both advances this animation and renders it, so timing only moves on frames where
 * Draw is called; once IsOver is set, it draws nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;
using MenuStr = AldeRen.MenuStr;
using RalriNix._08_UI._1MenuLv;
using ContentSys;

namespace RalriNix._08_UI._4Score
{
    public class ScoreEny : MainMenuBase
    {
        public bool IsOver, IsStop;
        Vector2 pAdj;
        /// <summary>
        /// Only the Y of this end offset is read. The block keeps the X that Init gives it.
        /// </summary>
        Vector2 pEd = new Vector2(-250f * Res.W, 20f * Res.H);
        /// <summary>
        /// Limits on accumulated TElps. The block must rest at the end for more than isStopItvLmt
        /// before IsStop is set, then for more than isOverItvLmt before IsOver is set.
        /// </summary>
        const float isStopItvLmt = 1f;
        float isOverItv = 0f;
        float isOverItvLmt = 2f;
        float spdY = 220f * Res.H;
        float isStopItv = 0f;
        MenuStr.MMenuItm itm0, itm1, itm2, itm3, itm4, itm5, itm6, itm7;

        #region Method

        #region rev1

        /// <summary>
        /// Builds the eight text items once; Init does not rebuild them.
        /// </summary>
        public ScoreEny()
        {
            BaseInit();
            itm0 = new MenuStr.MMenuItm(MenuStr._4Score.ScoreEn.la0_1, MenuStr._4Score.ScoreEn.la0_2, MenuStr._4Score.ScoreEn.la0_3, MenuStr._4Score.ScoreEn.dc0);
            itm1 = new MenuStr.MMenuItm(MenuStr._4Score.ScoreEn.la1_1, MenuStr._4Score.ScoreEn.la1_2, MenuStr._4Score.ScoreEn.la1_3, MenuStr._4Score.ScoreEn.dc1);
            itm2 = new MenuStr.MMenuItm(MenuStr._4Score.ScoreEn.la2_1, MenuStr._4Score.ScoreEn.la2_2, MenuStr._4Score.ScoreEn.la2_3, MenuStr._4Score.ScoreEn.dc2);
            itm3 = new MenuStr.MMenuItm(MenuStr._4Score.ScoreEn.la3_1, MenuStr._4Score.ScoreEn.la3_2, MenuStr._4Score.ScoreEn.la3_3, MenuStr._4Score.ScoreEn.dc3);
            itm4 = new MenuStr.MMenuItm(MenuStr._4Score.ScoreEn.la4_1, MenuStr._4Score.ScoreEn.la4_2, MenuStr._4Score.ScoreEn.la4_3, MenuStr._4Score.ScoreEn.dc4);
            itm5 = new MenuStr.MMenuItm(MenuStr._4Score.ScoreEn.la5_1, MenuStr._4Score.ScoreEn.la5_2, MenuStr._4Score.ScoreEn.la5_3, MenuStr._4Score.ScoreEn.dc5);
            itm6 = new MenuStr.MMenuItm(MenuStr._4Score.ScoreEn.la6_1, MenuStr._4Score.ScoreEn.la6_2, MenuStr._4Score.ScoreEn.la6_3, MenuStr._4Score.ScoreEn.dc6);
            itm7 = new MenuStr.MMenuItm(MenuStr._4Score.ScoreEn.la7_1, MenuStr._4Score.ScoreEn.la7_2, MenuStr._4Score.ScoreEn.la7_3, MenuStr._4Score.ScoreEn.dc7);
        }

        /// <summary>
        /// 每回结算刷新
        /// </summary>
        public void Init()
        {
            BaseInit();
            isStopItv = 0f;
            isOverItv = 0f;
            IsStop = false;
            IsOver = false;
            // Start offset. With Res.H = 1, Y climbs from -150 to 20 at 220 per TElps unit, which
            // takes about 0.77 units. The two waits then add more than 1 and more than 2 units.
            pAdj = new Vector2(-300f * Res.W, -150f * Res.H);
        }

        #region 绘图

        public void Draw()
        {
            if (IsOver)
                return;

            if (!IsStop) // 延迟一秒再Over
            {
                // Each frame Y is pushed past pEd.Y and clamped back, so the stop timer grows only
                // while the block rests at its end.
                pAdj.Y += MovTimeHlp.TElps * spdY;
                if (pAdj.Y >= pEd.Y) // 到达指定位置
                {
                    pAdj.Y = pEd.Y;
                    isStopItv += MovTimeHlp.TElps;
                    if (isStopItv > isStopItvLmt)
                        IsStop = true;
                }
            }
            else // 补偿一段时间，再Over
            {
                isOverItv += MovTimeHlp.TElps;
                if (isOverItv > isOverItvLmt)
                    IsOver = true;
            }
            // The title uses fixed Cfg positions and is not moved by the pAdj slide.
            Draw_MenuTitle1(Cfg.p0_1, Cfg.p0_2, itm0.Up);

            // 绘制Items
            Draw_Items();
            // 其他计算
            Game1.score.CalLvTotal();
        }
        /// <summary>
        /// Each row shifts both of its label positions by pAdj and joins the item label with the
        /// matching score string and multiplier text. The last row shows the total with no
        /// multiplier.
        /// </summary>
        void Draw_Items()
        {
            Draw_Items_Sub(pAdj + Cfg.p2_1, pAdj + Cfg.p2_2, itm2.Up + Game1.score.GetComboStr + Cfg.Score倍率_Combo_str, itm2.Down + Cfg.Score倍率_Combo_str);
            Draw_Items_Sub(pAdj + Cfg.p3_1, pAdj + Cfg.p3_2, itm3.Up + Game1.score.GetGemStr + Cfg.Score倍率_Gem_str, itm3.Down + Cfg.Score倍率_Gem_str);
            Draw_Items_Sub(pAdj + Cfg.p4_1, pAdj + Cfg.p4_2, itm4.Up + Game1.score.GetGrazeStr + Cfg.Score倍率_Graze_str, itm4.Down + Cfg.Score倍率_Graze_str);
            Draw_Items_Sub(pAdj + Cfg.p5_1, pAdj + Cfg.p5_2, itm5.Up + Game1.score.GetBossDownStr + Cfg.Score倍率_BossDown_str, itm5.Down + Cfg.Score倍率_BossDown_str);
            Draw_Items_Sub(pAdj + Cfg.p6_1, pAdj + Cfg.p6_2, itm6.Up + Game1.score.GetBossTimeLeftStr + Cfg.Score倍率_BossTimeLeft_str, itm6.Down + Cfg.Score倍率_BossTimeLeft_str);
            Draw_Items_Sub(pAdj + Cfg.p7_1, pAdj + Cfg.p7_2, itm7.Up + Game1.score.GetTotalStr, itm7.Down);
        }

        #endregion 绘图

        #endregion rev1

        #endregion Method
    }
}
