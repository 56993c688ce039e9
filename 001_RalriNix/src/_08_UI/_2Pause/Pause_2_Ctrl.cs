/*
 * Runs the in-game pause menu. PauseMenu is driven by a per-frame Draw call: it pauses music,
 * draws a framed title and two options using text from PauseMenu_Lang, and takes a choice either
 * by mouse through Draw_List_Sub or by keyboard through PauseMenu_Keyboard. PauseMenu_Lang maps
 * the language setting read from Game1.logMgr to one of six string sets held in a
 * MenuStr._2Pause.Ctrl instance. The keyboard sub-menu keeps a selection of 1 or 2, which
 * PauseMenu turns into the isBg1 or isBg2 flag when J or Enter is pressed. Draw_Delay then plays a
 * sound and either resumes play, clearing Cfg.IsStatus_Pause and resuming music, or hands control
 * to Game1.Update_ResumeBeforeLevel.
 */
using RalriNix._00_Hlp;
using RalriNix._08_UI;
using RalriNix._08_UI._1MenuLv;
using AldeRen;
using MenuStr = AldeRen.MenuStr;
using Microsoft.Xna.Framework.Media;

namespace RalriNix._08_UI._2Pause
{
    /// <summary>
    /// Picks pause-menu text for the current language; every property re-reads the language on each
    /// access, so a language change takes effect on the next frame without rebuilding this object.
    /// </summary>
    public class PauseMenu_Lang
    {
        /// <summary>
        /// Holds every localized string set; properties below only choose among its members and
        /// never modify them.
        /// </summary>
        MenuStr._2Pause.Ctrl lang = new MenuStr._2Pause.Ctrl();

        /// <summary>
        /// Read through Game1.logMgr on every call rather than cached, which is what lets the
        /// switches below follow a setting changed at runtime.
        /// </summary>
        ELang eLang
        {
            get { return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum; }
        }

        /// <summary>
        /// Each property switches over the six ELang values, and any other value falls back to a
        /// _1Ch entry, so an unexpected enum value still yields text rather than throwing.
        /// </summary>
        public string Title_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch0_000.Up;
                    case ELang._2En: return lang.En0_001.Up;
                    case ELang._3Fr: return lang.Fr0_002.Up;
                    case ELang._4Jp: return lang.Jp0_003.Up;
                    case ELang._5Ru: return lang.Ru0_004.Up;
                    case ELang._6Es: return lang.Es0_005.Up;
                    default: { return lang.Ch0_000.Up; }
                }
            }
        }
        public string Title_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch0_000.Down;
                    case ELang._2En: return lang.En0_001.Down;
                    case ELang._3Fr: return lang.Fr0_002.Down;
                    case ELang._4Jp: return lang.Jp0_003.Down;
                    case ELang._5Ru: return lang.Ru0_004.Down;
                    case ELang._6Es: return lang.Es0_005.Down;
                    default: { return lang.Ch0_000.Down; }
                }
            }
        }
        /// <summary>
        /// The numbered item properties follow one pattern: item N reads the Ch/En/Fr/Jp/Ru/Es
        /// member with prefix N, and the _Up and _Down variants take the matching field of that
        /// member.
        /// </summary>
        public string Itm1_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch1_000.Up;
                    case ELang._2En: return lang.En1_001.Up;
                    case ELang._3Fr: return lang.Fr1_002.Up;
                    case ELang._4Jp: return lang.Jp1_003.Up;
                    case ELang._5Ru: return lang.Ru1_004.Up;
                    case ELang._6Es: return lang.Es1_005.Up;
                    default: { return lang.Ch1_000.Down; }
                }
            }
        }
        public string Itm1_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch1_000.Down;
                    case ELang._2En: return lang.En1_001.Down;
                    case ELang._3Fr: return lang.Fr1_002.Down;
                    case ELang._4Jp: return lang.Jp1_003.Down;
                    case ELang._5Ru: return lang.Ru1_004.Down;
                    case ELang._6Es: return lang.Es1_005.Down;
                    default: { return lang.Ch1_000.Down; }
                }
            }
        }
        /// <summary>
        /// Returns the whole MMenuItm for the language instead of one string, so a caller can reach
        /// every field of item 1 in a single lookup.
        /// </summary>
        public MenuStr.MMenuItm Itm1_Des
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch1_000;
                    case ELang._2En: return lang.En1_001;
                    case ELang._3Fr: return lang.Fr1_002;
                    case ELang._4Jp: return lang.Jp1_003;
                    case ELang._5Ru: return lang.Ru1_004;
                    case ELang._6Es: return lang.Es1_005;
                    default: { return lang.Ch1_000; }
                }
            }
        }
        /// <summary>
        /// Item 2 is the second option PauseMenu draws; items 3 to 7 have the same shape but are
        /// not read by the menu code in this file.
        /// </summary>
        public string Itm2_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch2_000.Up;
                    case ELang._2En: return lang.En2_001.Up;
                    case ELang._3Fr: return lang.Fr2_002.Up;
                    case ELang._4Jp: return lang.Jp2_003.Up;
                    case ELang._5Ru: return lang.Ru2_004.Up;
                    case ELang._6Es: return lang.Es2_005.Up;
                    default: { return lang.Ch2_000.Down; }
                }
            }
        }
        public string Itm2_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch2_000.Down;
                    case ELang._2En: return lang.En2_001.Down;
                    case ELang._3Fr: return lang.Fr2_002.Down;
                    case ELang._4Jp: return lang.Jp2_003.Down;
                    case ELang._5Ru: return lang.Ru2_004.Down;
                    case ELang._6Es: return lang.Es2_005.Down;
                    default: { return lang.Ch2_000.Down; }
                }
            }
        }
        public MenuStr.MMenuItm Itm2_Des
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch2_000;
                    case ELang._2En: return lang.En2_001;
                    case ELang._3Fr: return lang.Fr2_002;
                    case ELang._4Jp: return lang.Jp2_003;
                    case ELang._5Ru: return lang.Ru2_004;
                    case ELang._6Es: return lang.Es2_005;
                    default: { return lang.Ch2_000; }
                }
            }
        }
        public string Itm3_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch3_000.Up;
                    case ELang._2En: return lang.En3_001.Up;
                    case ELang._3Fr: return lang.Fr3_002.Up;
                    case ELang._4Jp: return lang.Jp3_003.Up;
                    case ELang._5Ru: return lang.Ru3_004.Up;
                    case ELang._6Es: return lang.Es3_005.Up;
                    default: { return lang.Ch3_000.Down; }
                }
            }
        }
        public string Itm3_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch3_000.Down;
                    case ELang._2En: return lang.En3_001.Down;
                    case ELang._3Fr: return lang.Fr3_002.Down;
                    case ELang._4Jp: return lang.Jp3_003.Down;
                    case ELang._5Ru: return lang.Ru3_004.Down;
                    case ELang._6Es: return lang.Es3_005.Down;
                    default: { return lang.Ch3_000.Down; }
                }
            }
        }
        public MenuStr.MMenuItm Itm3_Des
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch3_000;
                    case ELang._2En: return lang.En3_001;
                    case ELang._3Fr: return lang.Fr3_002;
                    case ELang._4Jp: return lang.Jp3_003;
                    case ELang._5Ru: return lang.Ru3_004;
                    case ELang._6Es: return lang.Es3_005;
                    default: { return lang.Ch3_000; }
                }
            }
        }
        public string Itm4_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch4_000.Up;
                    case ELang._2En: return lang.En4_001.Up;
                    case ELang._3Fr: return lang.Fr4_002.Up;
                    case ELang._4Jp: return lang.Jp4_003.Up;
                    case ELang._5Ru: return lang.Ru4_004.Up;
                    case ELang._6Es: return lang.Es4_005.Up;
                    default: { return lang.Ch4_000.Down; }
                }
            }
        }
        public string Itm4_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch4_000.Down;
                    case ELang._2En: return lang.En4_001.Down;
                    case ELang._3Fr: return lang.Fr4_002.Down;
                    case ELang._4Jp: return lang.Jp4_003.Down;
                    case ELang._5Ru: return lang.Ru4_004.Down;
                    case ELang._6Es: return lang.Es4_005.Down;
                    default: { return lang.Ch4_000.Down; }
                }
            }
        }
        public MenuStr.MMenuItm Itm4_Des
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch4_000;
                    case ELang._2En: return lang.En4_001;
                    case ELang._3Fr: return lang.Fr4_002;
                    case ELang._4Jp: return lang.Jp4_003;
                    case ELang._5Ru: return lang.Ru4_004;
                    case ELang._6Es: return lang.Es4_005;
                    default: { return lang.Ch4_000; }
                }
            }
        }
        public string Itm5_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch5_000.Up;
                    case ELang._2En: return lang.En5_001.Up;
                    case ELang._3Fr: return lang.Fr5_002.Up;
                    case ELang._4Jp: return lang.Jp5_003.Up;
                    case ELang._5Ru: return lang.Ru5_004.Up;
                    case ELang._6Es: return lang.Es5_005.Up;
                    default: { return lang.Ch5_000.Down; }
                }
            }
        }
        public string Itm5_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch5_000.Down;
                    case ELang._2En: return lang.En5_001.Down;
                    case ELang._3Fr: return lang.Fr5_002.Down;
                    case ELang._4Jp: return lang.Jp5_003.Down;
                    case ELang._5Ru: return lang.Ru5_004.Down;
                    case ELang._6Es: return lang.Es5_005.Down;
                    default: { return lang.Ch5_000.Down; }
                }
            }
        }
        public MenuStr.MMenuItm Itm5_Des
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch5_000;
                    case ELang._2En: return lang.En5_001;
                    case ELang._3Fr: return lang.Fr5_002;
                    case ELang._4Jp: return lang.Jp5_003;
                    case ELang._5Ru: return lang.Ru5_004;
                    case ELang._6Es: return lang.Es5_005;
                    default: { return lang.Ch5_000; }
                }
            }
        }
        public string Itm6_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch6_000.Up;
                    case ELang._2En: return lang.En6_001.Up;
                    case ELang._3Fr: return lang.Fr6_002.Up;
                    case ELang._4Jp: return lang.Jp6_003.Up;
                    case ELang._5Ru: return lang.Ru6_004.Up;
                    case ELang._6Es: return lang.Es6_005.Up;
                    default: { return lang.Ch6_000.Down; }
                }
            }
        }
        public string Itm6_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch6_000.Down;
                    case ELang._2En: return lang.En6_001.Down;
                    case ELang._3Fr: return lang.Fr6_002.Down;
                    case ELang._4Jp: return lang.Jp6_003.Down;
                    case ELang._5Ru: return lang.Ru6_004.Down;
                    case ELang._6Es: return lang.Es6_005.Down;
                    default: { return lang.Ch6_000.Down; }
                }
            }
        }
        public MenuStr.MMenuItm Itm6_Des
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch6_000;
                    case ELang._2En: return lang.En6_001;
                    case ELang._3Fr: return lang.Fr6_002;
                    case ELang._4Jp: return lang.Jp6_003;
                    case ELang._5Ru: return lang.Ru6_004;
                    case ELang._6Es: return lang.Es6_005;
                    default: { return lang.Ch6_000; }
                }
            }
        }
        public string Itm7_Up
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch7_000.Up;
                    case ELang._2En: return lang.En7_001.Up;
                    case ELang._3Fr: return lang.Fr7_002.Up;
                    case ELang._4Jp: return lang.Jp7_003.Up;
                    case ELang._5Ru: return lang.Ru7_004.Up;
                    case ELang._6Es: return lang.Es7_005.Up;
                    default: { return lang.Ch7_000.Down; }
                }
            }
        }
        public string Itm7_Down
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch7_000.Down;
                    case ELang._2En: return lang.En7_001.Down;
                    case ELang._3Fr: return lang.Fr7_002.Down;
                    case ELang._4Jp: return lang.Jp7_003.Down;
                    case ELang._5Ru: return lang.Ru7_004.Down;
                    case ELang._6Es: return lang.Es7_005.Down;
                    default: { return lang.Ch7_000.Down; }
                }
            }
        }
        public MenuStr.MMenuItm Itm7_Des
        {
            get
            {
                switch (eLang)
                {
                    case ELang._1Ch: return lang.Ch7_000;
                    case ELang._2En: return lang.En7_001;
                    case ELang._3Fr: return lang.Fr7_002;
                    case ELang._4Jp: return lang.Jp7_003;
                    case ELang._5Ru: return lang.Ru7_004;
                    case ELang._6Es: return lang.Es7_005;
                    default: { return lang.Ch7_000; }
                }
            }
        }
    }
    /// <summary>
    /// Tracks which of the two pause options the keyboard has highlighted and draws the selection
    /// box around it.
    /// </summary>
    public class PauseMenu_Keyboard : MainMenuBase
    {
        /// <summary>
        /// BaseInit runs here so the object is usable before Init is called the first time.
        /// </summary>
        public PauseMenu_Keyboard()
        {
            BaseInit();
        }
        /// <summary>
        /// Resets to the first option and clears both pending-key flags, so a key pressed before
        /// the menu opened cannot move the selection on its first frame.
        /// </summary>
        public void Init()
        {
            BaseInit();
            selNum = 1; IsWPressed = false; IsSPressed = false;
        }
        /// <summary>
        /// Called each frame by PauseMenu.Draw, and only while PauseMenu.IsEnOperate holds.
        /// </summary>
        public void Draw()
        {
            // After game over the keyboard selection is hidden unless the level is G5.
            if (Game1.IsGameOver && Cfg.eLv != ELv.G5) return;
            // isFirstRun stays set until J is no longer held, so a J press that is still down when
            // the menu appears is not read as a confirm; PauseMenu.Draw_KeyBoardChk checks the
            // same flag.
            if (isFirstRun) if (!InputChk.IsJ) isFirstRun = false;
            // The selection only changes and is drawn once that first-run guard has cleared.
            if (!isFirstRun)
            {
                Draw_Chk();
                DrawBox_选中框(selNum);
            }
        }
        /// <summary>
        /// Moves the selection on key release rather than key press, so holding a key moves it by
        /// one step only.
        /// </summary>
        private void Draw_Chk()
        {
            // A press arms the matching direction and disarms the other, so only the most recent
            // direction counts when its key comes up.
            if (InputChk.Is上Down) { IsWPressed = true; IsSPressed = false; }
            else if (InputChk.Is下Down) { IsWPressed = false; IsSPressed = true; }
            // The up move applies only when up was armed and is now released; both flags are
            // cleared so the next move needs a new press.
            if (IsWPressed && InputChk.Is上Up)
            {
                IsWPressed = false; IsSPressed = false;
                // Only 2 moves to 1, so pressing up on option 1 leaves it at 1 with no wraparound.
                switch (selNum)
                {
                    case 2: selNum = 1; break;
                }
            }
            else if (IsSPressed && InputChk.Is下Up)
            {
                // Same as the up case: disarm both before acting.
                IsWPressed = false; IsSPressed = false;
                switch (selNum)
                {
                    // Only 1 moves to 2; for example, selNum 1 with down pressed then released
                    // becomes 2, and pressing down again keeps it at 2.
                    case 1: selNum = 2; break;
                }
            }
        }
    }
    /// <summary>
    /// Pause screen shown while the game is paused, offering two options: resume play and return to
    /// the main menu.
    /// </summary>
    public class PauseMenu : MainMenuBase
    {
        /// <summary>
        /// Set to pauseCountMax by Init; nothing else in this class reads or changes it.
        /// </summary>
        public int pauseCount;
        const int pauseCountMax = 999;
        /// <summary>
        /// Set to true when play resumes from this menu; nothing in this class reads it.
        /// </summary>
        public bool isPressingEsc;
        /// <summary>
        /// Both helpers are created once and reused on every pause; Init resets the sub-menu's
        /// selection.
        /// </summary>
        PauseMenu_Keyboard subMenu = new PauseMenu_Keyboard();
        PauseMenu_Lang lang = new PauseMenu_Lang();
        public PauseMenu()
        {
            BaseInit();
        }
        /// <summary>
        /// Meant to run each time the menu opens: it resets the base state, the keyboard selection
        /// to option 1, and the confirm delay to 0, so Draw_Delay starts a fresh animation.
        /// </summary>
        public void Init()
        {
            BaseInit();
            subMenu.Init();
            delay = 0; pauseCount = pauseCountMax;
            isPressingEsc = false;
        }
        /// <summary>
        /// Runs once per frame while paused, in a fixed order: input checks, drawing, then acting
        /// on confirmations. Input is acted on only after the items are drawn because Draw_Items
        /// sets isBg1 and isBg2 for the mouse.
        /// </summary>
        public void Draw()
        {
            BaseCtrlChk();

            // Pauses music on every frame it is found playing; Do_Set_Pause_False resumes it only
            // from the Paused state.
            if (MediaPlayer.State == MediaState.Playing) MediaPlayer.Pause();

            // These two checks must come before Esc返回游戏, which relies on the isFirstRun and
            // isFirstEscPress flags they manage.
            Do_IsFirstRunCheck();
            Do_IsFirstEscCheck();

            // The frame and title are drawn every frame whether or not input is accepted.
            边框_3();
            Draw标题(Cfg.p0_1, Cfg.p0_2, lang.Title_Up, lang.Title_Down);

            Draw_Items();
            // Runs before the input checks, so a choice confirmed in this frame starts its sound
            // and flash on the next frame.
            Draw_Delay();

            // Keyboard selection, confirm and Esc are only handled while IsEnOperate holds; mouse
            // picks in Draw_Items are not gated by it.
            if (IsEnOperate())
            {
                subMenu.Draw();
                Draw_KeyBoardChk();
                Esc返回游戏();
            }
        }
        /// <summary>
        /// Draws the two options in order, each followed by its own mouse check, which passes that
        /// option's flag by ref to Draw_List_Sub.
        /// </summary>
        private void Draw_Items()
        {
            Draw项(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up, lang.Itm1_Down);
            // The mouse check needs both MenuItem_Rect and mouse input to be enabled through
            // Game1.GetIsMouseEn.
            if (MenuItem_Rect && Game1.GetIsMouseEn) Draw_List_Sub(ref isBg1, true);
            Draw项(Cfg.p2_1, Cfg.p2_2, CttClose, lang.Itm2_Up, lang.Itm2_Down);
            if (MenuItem_Rect && Game1.GetIsMouseEn) Draw_List_Sub(ref isBg2, true);
        }
        /// <summary>
        /// Carries out a confirmed choice. isBg1 takes priority over isBg2 through the else-if. The
        /// delay is accumulated with MovTimeHlp.TElps.
        /// </summary>
        private void Draw_Delay()
        {
            if (isBg1)
            {
                if (delay < delayLmt)
                {
                    // For the resume option, the first frame (delay 0) plays the sound, starts the
                    // delay, and flashes the text once.
                    if (delay == 0) { PlaySE(); delay += MovTimeHlp.TElps; DrawFlashTxt(Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up); }
                    else
                    {
                        // On any later frame with delay still below delayLmt, play resumes right
                        // away and BaseInit resets the menu for the next pause.
                        Do_Set_Pause_False();
                        BaseInit();
                    }
                }
            }
            else if (isBg2)
            {
                // For the main-menu option, the sound plays only at delay 0, while the text
                // flashes and delay grows each frame until delayLmt; with 20 ms frames and a 200
                // ms limit that gives 10 flashing frames.
                if (delay < delayLmt) { if (delay == 0) PlaySE(); delay += MovTimeHlp.TElps; DrawFlashTxt(Cfg.p2_1, Cfg.p2_2, CttClose, lang.Itm2_Up); }
                else
                {
                    // Once the limit is reached, control passes to Game1 and every IsBegin flag is
                    // cleared so nothing from the paused level keeps starting.
                    退回到主菜单();
                    Set_All_IsBegin_False();
                }
            }
        }
        /// <summary>
        /// Leaving the level goes through Game1.Update_ResumeBeforeLevel; this method adds no state
        /// changes of its own.
        /// </summary>
        void 退回到主菜单()
        {
            Game1.Update_ResumeBeforeLevel();
        }
        /// <summary>
        /// Lets Esc close the pause menu directly, like choosing the first option but without the
        /// sound or flash.
        /// </summary>
        private void Esc返回游戏()
        {
            // Esc counts only while paused and after both first-run guards have cleared, so an Esc
            // press already in progress when the menu appears does not close it in the same frame.
            if ((Cfg.IsStatus_Pause && InputChk.IsEsc) && !isFirstRun && !isFirstEscPress) { Do_Set_Pause_False(); BaseInit(); }
        }
        /// <summary>
        /// The single path back to play, used by both the resume option and Esc.
        /// </summary>
        private void Do_Set_Pause_False()
        {
            // The guards are re-armed and both choice flags cleared, so the next pause starts
            // inert and Draw_Delay does nothing until a new choice is made.
            Cfg.IsStatus_Pause = false; isFirstRun = true; isFirstEscPress = true; isBg1 = false; isBg2 = false;
            isPressingEsc = true;
            // Resumes only from Paused, so music that was stopped rather than paused stays
            // stopped.
            if (MediaPlayer.State == MediaState.Paused) MediaPlayer.Resume();
        }
        /// <summary>
        /// Turns a keyboard confirm into the same isBg1 or isBg2 flag that a mouse pick sets.
        /// </summary>
        private void Draw_KeyBoardChk()
        {
            // Keyboard confirms are ignored while the left mouse button is held, so a click and a
            // key press in the same frame are not both handled.
            if (InputChk.IsMouseLPressed) return;
            // J or Enter confirms only after the sub-menu's first-run guard has cleared; selection
            // 1 sets isBg1, 2 sets isBg2, and any other value does nothing.
            if (InputChk.IsJ || InputChk.IsEnter) if (!subMenu.isFirstRun) { switch (subMenu.SelNum) { case 1: isBg1 = true; break; case 2: isBg2 = true; break; } }
        }
    }
}
