/*
 * Draws the chapter-select page each frame and turns a chosen entry into a level jump after a
 * short flashing delay. Draw runs the base checks, then draws the title, the entries, the
 * descriptions and any pending delay, and handles keyboard input only while IsEnOperate is true.
 * Hovering an entry with the mouse shows its description and passes that entry's isBg flag to
 * Draw_List_Sub by ref, while J or Enter sets the same flags from the key helper's SelNum.
 * Draw_Delay reads those flags, flashes the chosen entry until delay reaches delayLmt, then jumps
 * and resets the page.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RalriNix._00_Hlp;

namespace RalriNix._08_UI._1MenuLv._03ChapterSel
{
    public class ChptSel03 : MainMenuBase
    {
        //-------------------------------

        public ChptSel03_Key key = new ChptSel03_Key();
        private ChptSel03_Lang lang = new ChptSel03_Lang();

        //-------------------------------

        public ChptSel03()
        {
            BaseInit();
        }

        public void Init()
        {
            BaseInit();
            key.Init();
        }

        //-------------------------------

        public void Draw(Vector2 _touchPos)
        {
            BaseCtrlChk();
            Do_IsFirstRunCheck();

            // When DarkToLightChk returns false, nothing below is drawn or handled this frame.
            if (!DarkToLightChk()) return;

            //-----

            Draw标题(Cfg.p0_1, Cfg.p0_2, lang.Title_Up, lang.Title_Down);

            Draw_Items();
            Draw_Items_KeyDes();
            Draw_Delay();

            // key.Draw runs before Draw_KeyBoardChk, so isFirstRun and SelNum are updated before J
            // or Enter is read.
            if (IsEnOperate())
            {
                key.Draw();
                Draw_KeyBoardChk();
            }
        }

        //----------------------------
        // Items
        //----------------------------

        private void Draw_Items()
        {
            // Cleared each frame so that Draw_Items_KeyDes can tell whether a hovered entry has
            // already drawn its description.
            IsMouseOnItem = false;

            //----------

            Draw项(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up, lang.Itm1_Down, Game1.logMgr.IsEn_Practice_G1);
            // MenuItem_Rect is read right after each Draw项 call, so it applies to the entry just
            // drawn and this order must be kept.
            if (MenuItem_Rect && Game1.GetIsMouseEn) { Draw_Des(lang.Itm1_Des); Draw_List_Sub(ref isBg1, Game1.logMgr.IsEn_Practice_G1); IsMouseOnItem = true; }

            Draw项(Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up, lang.Itm2_Down, Game1.logMgr.IsEn_Practice_G2);
            if (MenuItem_Rect && Game1.GetIsMouseEn) { Draw_Des(lang.Itm2_Des); Draw_List_Sub(ref isBg2, Game1.logMgr.IsEn_Practice_G2); IsMouseOnItem = true; }

            Draw项(Cfg.p3_1, Cfg.p3_2, CttPlay, lang.Itm3_Up, lang.Itm3_Down, Game1.logMgr.IsEn_Practice_G3);
            if (MenuItem_Rect && Game1.GetIsMouseEn) { Draw_Des(lang.Itm3_Des); Draw_List_Sub(ref isBg3, Game1.logMgr.IsEn_Practice_G3); IsMouseOnItem = true; }

            Draw项(Cfg.p4_1, Cfg.p4_2, CttPlay, lang.Itm4_Up, lang.Itm4_Down, Game1.logMgr.IsEn_Practice_G4);
            if (MenuItem_Rect && Game1.GetIsMouseEn) { Draw_Des(lang.Itm4_Des); Draw_List_Sub(ref isBg4, Game1.logMgr.IsEn_Practice_G4); IsMouseOnItem = true; }

            // The fifth entry appears only when the config flag is set, and unlike entries one to
            // four it is not gated on a practice-enable flag.
            if (Cfg.IsShowMenu_ChapterSel_G5)
            {
                Draw项(Cfg.p5_1, Cfg.p5_2, CttPlay, lang.Itm5_Up, lang.Itm5_Down);
                if (MenuItem_Rect && Game1.GetIsMouseEn) { Draw_Des(lang.Itm5_Des); Draw_List_Sub(ref isBg5, true); IsMouseOnItem = true; }
            }

            //----------

            Draw项(Cfg.p7_1, Cfg.p7_2, CttClose, lang.Itm7_Up, lang.Itm7_Down);
            if (MenuItem_Rect && Game1.GetIsMouseEn) { Draw_Des(lang.Itm7_Des); Draw_List_Sub(ref isBg7, true); IsMouseOnItem = true; }
        }

        private void Draw_Items_KeyDes()
        {
            if (IsMouseOnItem) return;

            // Any SelNum without a case, such as 5, draws no description.
            if (!key.isFirstRun)
                switch (key.SelNum)
                {
                    case 1: Draw_Des(lang.Itm1_Des); break;
                    case 2: Draw_Des(lang.Itm2_Des); break;
                    case 3: Draw_Des(lang.Itm3_Des); break;
                    case 4: Draw_Des(lang.Itm4_Des); break;
                    case 7: Draw_Des(lang.Itm7_Des); break;
                }
        }

        //----------------------------
        // Lv_Delay
        //----------------------------

        private void Draw_Delay()
        {
            // At most one branch runs per frame, tried in order from G1 through G5 and then Back.
            // The first four also need their practice-enable flag, so a flag set on a disabled
            // entry is ignored here.
            if (isBg1 && Game1.logMgr.IsEn_Practice_G1) //G1 Delay
            {
                // The sound plays only while delay is still 0. Example: with a TElps of 16 and a
                // delayLmt of 500, the entry flashes on 32 frames and the jump happens on the
                // 33rd, once delay reaches 512.
                if (delay < delayLmt) { if (delay == 0) PlaySE(); delay += AldeRen.MovTimeHlp.TElps; DrawFlashTxt(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up); }
                else
                {
                    // After the jump the page is reset, including key.Init, so the cursor starts
                    // on the first entry next time.
                    Game1_ElvJump.ToG1();
                    Set_All_IsBegin_False();
                    Init();
                }
            }
            else if (isBg2 && Game1.logMgr.IsEn_Practice_G2) //G2 Delay
            {
                if (delay < delayLmt) { if (delay == 0) PlaySE(); delay += AldeRen.MovTimeHlp.TElps; DrawFlashTxt(Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up); }
                else
                {
                    Game1_ElvJump.ToG2();
                    Set_All_IsBegin_False();
                    Init();
                }
            }
            else if (isBg3 && Game1.logMgr.IsEn_Practice_G3) //G3 Delay
            {
                if (delay < delayLmt) { if (delay == 0) PlaySE(); delay += AldeRen.MovTimeHlp.TElps; DrawFlashTxt(Cfg.p3_1, Cfg.p3_2, CttPlay, lang.Itm3_Up); }
                else
                {
                    Game1_ElvJump.ToG3();
                    Set_All_IsBegin_False();
                    Init();
                }
            }
            else if (isBg4 && Game1.logMgr.IsEn_Practice_G4) //G4 Delay
            {
                if (delay < delayLmt) { if (delay == 0) PlaySE(); delay += AldeRen.MovTimeHlp.TElps; DrawFlashTxt(Cfg.p4_1, Cfg.p4_2, CttPlay, lang.Itm4_Up); }
                else
                {
                    Game1_ElvJump.ToG4();
                    Set_All_IsBegin_False();
                    Init();
                }
            }
            else if (isBg5) //G5 Delay
            {
                if (delay < delayLmt) { if (delay == 0) PlaySE(); delay += AldeRen.MovTimeHlp.TElps; DrawFlashTxt(Cfg.p5_1, Cfg.p5_2, CttPlay, lang.Itm5_Up); }
                else
                {
                    Game1_ElvJump.ToG5();
                    Set_All_IsBegin_False();
                    Init();
                }
            }
            else if (isBg7) //Back Delay
            {
                // Do_Delay_Back already calls Init, so only Set_All_IsBegin_False follows it here.
                if (delay < delayLmt) { if (delay == 0) PlaySE(); delay += AldeRen.MovTimeHlp.TElps; DrawFlashTxt(Cfg.p7_1, Cfg.p7_2, CttPlay, lang.Itm7_Up); }
                else { Do_Delay_Back(); Set_All_IsBegin_False(); }
            }
        }

        /// <summary>
        /// Switches the level state to another chapter-select page instead of jumping to a chapter.
        /// </summary>
        private void Do_Delay_Back()
        {
            Cfg.eLv = AldeRen.ELv._03ChapterSelect_02;
            Init();
        }

        //----------------------------
        // Chk
        //----------------------------

        private void Draw_KeyBoardChk()
        {
            // While the left mouse button is held, J and Enter are ignored so that mouse and
            // keyboard selection do not overlap.
            if (InputChk.IsMouseLPressed) return;

            //-----

            if (InputChk.IsJ || InputChk.IsEnter)
                if (!key.isFirstRun)
                    switch (key.SelNum)
                    {
                        case 1: isBg1 = true; break;
                        case 2: isBg2 = true; break;
                        case 3: isBg3 = true; break;
                        case 4: isBg4 = true; break;
                        case 7: isBg7 = true; break;
                    }
        }
    }
}
