/*
 * Two arcade setup menu screens, each drawn once per frame. Arc01 picks a difficulty (N, H or L)
 * or goes back to the main menu. Arc02 picks a cover-fire mode (Radiation, Concentrate and, when
 * Cfg.IsEn_Trace is set, Trace) or goes back to Arc01. Each screen draws its title, items and
 * description, then handles mouse hover and keyboard navigation through its *_Key class. A
 * confirmation only sets an isBg flag. Draw_Delay then flashes the item for delayLmt of elapsed
 * time before it changes Cfg.eLv and calls Init on the next screen. Arc02_Lang chooses the display
 * text from the language setting each time a property is read.
 */
namespace RalriNix._08_UI._1MenuLv._01Arc {
    using RalriNix._00_Hlp;
    using RalriNix._08_UI;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using AldeRen;
    using AldeRen.MenuStr;
    using AldeRen.MenuStr._1MenuLv._01Arc;

    /// <summary>
    /// Supplies Arc02's text. Each property switches on the current language and returns the
    /// matching field of one Ctrl_Arc02 instance, with six explicit languages. Any other enum value
    /// gets the Ch record.
    /// </summary>
    public class Arc02_Lang {

        /// <summary>
        /// Read from the log manager on every access and never cached, so a language change shows
        /// on the next frame without calling Init again.
        /// </summary>
        private ELang eLang {
            get {
                return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum;
            }
        }

        /// <summary>
        /// Title strings are passed straight to Draw标题 as its upper and lower lines.
        /// </summary>
        public string Title_Up {
            get {
                switch ( eLang ) {
                    case ELang._1Ch: return lang.Ch0_000.Up;
                    case ELang._2En: return lang.En0_001.Up;
                    case ELang._3Fr: return lang.Fr0_002.Up;
                    case ELang._4Jp: return lang.Jp0_003.Up;
                    case ELang._5Ru: return lang.Ru0_004.Up;
                    case ELang._6Es: return lang.Es0_005.Up;
                    default: return lang.Ch0_000.Up;
                }
            }
        }
        
        public string Title_Down {
            get {
                switch ( eLang ) {
                    case ELang._1Ch: return lang.Ch0_000.Down;
                    case ELang._2En: return lang.En0_001.Down;
                    case ELang._3Fr: return lang.Fr0_002.Down;
                    case ELang._4Jp: return lang.Jp0_003.Down;
                    case ELang._5Ru: return lang.Ru0_004.Down;
                    case ELang._6Es: return lang.Es0_005.Down;
                    default: return lang.Ch0_000.Down;
                }
            }
        }

        /// <summary>
        /// Item numbers 1, 2, 3 and 7 match the selNum values used by Arc02_Key and by the switches
        /// in Arc02.
        /// </summary>
        public string Itm1_Up {
            get {
                switch ( eLang ) {
                    case ELang._1Ch: return lang.Ch1_000.Up;
                    case ELang._2En: return lang.En1_001.Up;
                    case ELang._3Fr: return lang.Fr1_002.Up;
                    case ELang._4Jp: return lang.Jp1_003.Up;
                    case ELang._5Ru: return lang.Ru1_004.Up;
                    case ELang._6Es: return lang.Es1_005.Up;
                    default: return lang.Ch1_000.Down;
                }
            }
        }
        public string Itm1_Down {
            get {
                switch ( eLang ) {
                    case ELang._1Ch: return lang.Ch1_000.Down;
                    case ELang._2En: return lang.En1_001.Down;
                    case ELang._3Fr: return lang.Fr1_002.Down;
                    case ELang._4Jp: return lang.Jp1_003.Down;
                    case ELang._5Ru: return lang.Ru1_004.Down;
                    case ELang._6Es: return lang.Es1_005.Down;
                    default: return lang.Ch1_000.Down;
                }
            }
        }
        /// <summary>
        /// Returns the whole language record rather than a string, because Draw_Des takes an
        /// MMenuItm.
        /// </summary>
        public MMenuItm Itm1_Des {
            get {
                switch ( eLang ) {
                    case ELang._1Ch: return lang.Ch1_000;
                    case ELang._2En: return lang.En1_001;
                    case ELang._3Fr: return lang.Fr1_002;
                    case ELang._4Jp: return lang.Jp1_003;
                    case ELang._5Ru: return lang.Ru1_004;
                    case ELang._6Es: return lang.Es1_005;
                    default: return lang.Ch1_000;
                }
            }
        }

        public string Itm2_Up {
            get {
                switch ( eLang ) {
                    case ELang._1Ch: return lang.Ch2_000.Up;
                    case ELang._2En: return lang.En2_001.Up;
                    case ELang._3Fr: return lang.Fr2_002.Up;
                    case ELang._4Jp: return lang.Jp2_003.Up;
                    case ELang._5Ru: return lang.Ru2_004.Up;
                    case ELang._6Es: return lang.Es2_005.Up;
                    default: return lang.Ch2_000.Down;
                }
            }
        }
        public string Itm2_Down {
            get {
                switch ( eLang ) {
                    case ELang._1Ch: return lang.Ch2_000.Down;
                    case ELang._2En: return lang.En2_001.Down;
                    case ELang._3Fr: return lang.Fr2_002.Down;
                    case ELang._4Jp: return lang.Jp2_003.Down;
                    case ELang._5Ru: return lang.Ru2_004.Down;
                    case ELang._6Es: return lang.Es2_005.Down;
                    default: return lang.Ch2_000.Down;
                }
            }
        }
        /// <summary>
        /// Same per-language lookup as Itm1_Des, but for item 2's record.
        /// </summary>
        public MMenuItm Itm2_Des {
            get {
                switch ( eLang ) {
                    case ELang._1Ch: return lang.Ch2_000;
                    case ELang._2En: return lang.En2_001;
                    case ELang._3Fr: return lang.Fr2_002;
                    case ELang._4Jp: return lang.Jp2_003;
                    case ELang._5Ru: return lang.Ru2_004;
                    case ELang._6Es: return lang.Es2_005;
                    default: return lang.Ch2_000;
                }
            }
        }

        public string Itm3_Up {
            get {
                switch ( eLang ) {
                    case ELang._1Ch: return lang.Ch3_000.Up;
                    case ELang._2En: return lang.En3_001.Up;
                    case ELang._3Fr: return lang.Fr3_002.Up;
                    case ELang._4Jp: return lang.Jp3_003.Up;
                    case ELang._5Ru: return lang.Ru3_004.Up;
                    case ELang._6Es: return lang.Es3_005.Up;
                    default: return lang.Ch3_000.Down;
                }
            }
        }
        public string Itm3_Down {
            get {
                switch ( eLang ) {
                    case ELang._1Ch: return lang.Ch3_000.Down;
                    case ELang._2En: return lang.En3_001.Down;
                    case ELang._3Fr: return lang.Fr3_002.Down;
                    case ELang._4Jp: return lang.Jp3_003.Down;
                    case ELang._5Ru: return lang.Ru3_004.Down;
                    case ELang._6Es: return lang.Es3_005.Down;
                    default: return lang.Ch3_000.Down;
                }
            }
        }
        /// <summary>
        /// Item 3's record. Arc02 only draws it as a mouse description when Cfg.IsEn_Trace is set,
        /// but keyboard selection 3 also reads it.
        /// </summary>
        public MMenuItm Itm3_Des {
            get {
                switch ( eLang ) {
                    case ELang._1Ch: return lang.Ch3_000;
                    case ELang._2En: return lang.En3_001;
                    case ELang._3Fr: return lang.Fr3_002;
                    case ELang._4Jp: return lang.Jp3_003;
                    case ELang._5Ru: return lang.Ru3_004;
                    case ELang._6Es: return lang.Es3_005;
                    default: return lang.Ch3_000;
                }
            }
        }




        /// <summary>
        /// Item 7 is the back entry on both screens. Its selNum value is 7, so the arrow keys jump
        /// straight between 3 (or 2) and 7.
        /// </summary>
        public string Itm7_Up {
            get {
                switch ( eLang ) {
                    case ELang._1Ch: return lang.Ch7_000.Up;
                    case ELang._2En: return lang.En7_001.Up;
                    case ELang._3Fr: return lang.Fr7_002.Up;
                    case ELang._4Jp: return lang.Jp7_003.Up;
                    case ELang._5Ru: return lang.Ru7_004.Up;
                    case ELang._6Es: return lang.Es7_005.Up;
                    default: return lang.Ch7_000.Down;
                }
            }
        }
        public string Itm7_Down {
            get {
                switch ( eLang ) {
                    case ELang._1Ch: return lang.Ch7_000.Down;
                    case ELang._2En: return lang.En7_001.Down;
                    case ELang._3Fr: return lang.Fr7_002.Down;
                    case ELang._4Jp: return lang.Jp7_003.Down;
                    case ELang._5Ru: return lang.Ru7_004.Down;
                    case ELang._6Es: return lang.Es7_005.Down;
                    default: return lang.Ch7_000.Down;
                }
            }
        }
        /// <summary>
        /// Description record for the back entry, passed to Draw_Des on hover or when selNum is 7.
        /// </summary>
        public MMenuItm Itm7_Des {
            get {
                switch ( eLang ) {
                    case ELang._1Ch: return lang.Ch7_000;
                    case ELang._2En: return lang.En7_001;
                    case ELang._3Fr: return lang.Fr7_002;
                    case ELang._4Jp: return lang.Jp7_003;
                    case ELang._5Ru: return lang.Ru7_004;
                    case ELang._6Es: return lang.Es7_005;
                    default: return lang.Ch7_000;
                }
            }
        }


        /// <summary>
        /// One text holder per Arc02_Lang instance. Every property reads from it, and it is never
        /// replaced.
        /// </summary>
        private Ctrl_Arc02 lang = new Ctrl_Arc02();

    }

    /// <summary>
    /// Keyboard cursor for Arc01. selNum walks 1 → 2 → 3 → 7 on down and back on up. A move happens
    /// only when the arrow key is released after its press was recorded.
    /// </summary>
    public class Arc01_Key : MainMenuBase {

        public Arc01_Key() {
            BaseInit();
        }

        /// <summary>
        /// Puts the cursor back on item 1 and clears both pending-press flags. Without this, a
        /// release right after entering the screen could move the cursor with no matching press.
        /// </summary>
        public void Init() {
            BaseInit();
            selNum = 1;
            IsWPressed = false;
            IsSPressed = false;
        }

        /// <summary>
        /// While isFirstRun is set, input and the highlight box wait until J is no longer held.
        /// Arc01's confirm check also tests key.isFirstRun, so a J press still held from the
        /// previous screen cannot confirm an item straight away.
        /// </summary>
        public void Draw() {
            if ( isFirstRun )
                if ( !InputChk.IsJ )
                    isFirstRun = false;
            if ( !isFirstRun ) {
                Draw_Chk();
                DrawBox_选中框( selNum );
            }
        }

        /// <summary>
        /// Two-phase input: a Down event arms one direction and disarms the other, and the matching
        /// Up event performs the move. If both arrows go down in one frame, up wins because of the
        /// else-if.
        /// </summary>
        private void Draw_Chk() {
            if ( InputChk.Is上Down ) {
                IsWPressed = true;
                IsSPressed = false;
            }
            else if ( InputChk.Is下Down ) {
                IsWPressed = false;
                IsSPressed = true;
            }

            // Both flags are cleared before moving, so one press-and-release moves exactly one
            // step. At 1 there is no case, so pressing up leaves the cursor on the first item.
            if ( IsWPressed && InputChk.Is上Up ) {
                IsWPressed = false;
                IsSPressed = false;
                switch ( selNum ) {
                    case 7:
                        selNum = 3;
                        break;
                    case 3:
                        selNum = 2;
                        break;
                    case 2:
                        selNum = 1;
                        break;
                }
            }
            else if ( IsSPressed && InputChk.Is下Up ) {
                IsWPressed = false;
                IsSPressed = false;
                switch ( selNum ) {
                    case 0:
                        selNum = 1;
                        break;
                    case 1:
                        selNum = 2;
                        break;
                    case 2:
                        selNum = 3;
                        break;
                    case 3:
                        selNum = 7;
                        break;
                }
            }
        }
    }//MSel

    /// <summary>
    /// Keyboard cursor for Arc02. It is the same as Arc01_Key, except the order depends on
    /// Cfg.IsEn_Trace, so the cursor never stops on a Trace item that Arc02 does not draw.
    /// </summary>
    public class Arc02_Key : MainMenuBase {

        public Arc02_Key() {
            BaseInit();
        }

        public void Init() {
            BaseInit();
            selNum = 1;
            IsWPressed = false;
            IsSPressed = false;
        }

        public void Draw() {
            if ( isFirstRun )
                if ( !InputChk.IsJ )
                    isFirstRun = false;
            if ( !isFirstRun ) {
                Draw_Chk();
                DrawBox_选中框( selNum );
            }
        }

        private void Draw_Chk() {
            if ( InputChk.Is上Down ) {
                IsWPressed = true;
                IsSPressed = false;
            }
            else if ( InputChk.Is下Down ) {
                IsWPressed = false;
                IsSPressed = true;
            }

            if ( IsWPressed && InputChk.Is上Up ) {
                IsWPressed = false;
                IsSPressed = false;
                // Trace enabled: up walks 7 → 3 → 2 → 1.
                if ( Cfg.IsEn_Trace )
                    switch ( selNum ) {
                        case 7:
                            selNum = 3;
                            break;
                        case 3:
                            selNum = 2;
                            break;
                        case 2:
                            selNum = 1;
                            break;
                    }
                else
                    switch ( selNum ) {
                        case 7:
                            selNum = 2;
                            break;
                        case 2:
                            selNum = 1;
                            break;
                    }
            }
            else if ( IsSPressed && InputChk.Is下Up ) {
                IsWPressed = false;
                IsSPressed = false;
                // Trace enabled: down walks 0 → 1 → 2 → 3 → 7.
                if ( Cfg.IsEn_Trace )
                    switch ( selNum ) {
                        case 0:
                            selNum = 1;
                            break;
                        case 1:
                            selNum = 2;
                            break;
                        case 2:
                            selNum = 3;
                            break;
                        case 3:
                            selNum = 7;
                            break;
                    }
                else
                    switch ( selNum ) {
                        case 0:
                            selNum = 1;
                            break;
                        case 1:
                            selNum = 2;
                            break;
                        case 2:
                            selNum = 7;
                            break;
                    }
            }
        }

        /// <summary>
        /// Mirrors the keyboard selection onto the preview: 1, 2 or 3 selects that mode's preview.
        /// Any other value, including 7 and 0, clears all of them.
        /// </summary>
        public void ChkSample(ConverFireExample _ctrl) {
            switch ( selNum ) {
                case 1:
                    _ctrl.Set_1_Radiation();
                    break;
                case 2:
                    _ctrl.Set_2_Concentrate();
                    break;
                case 3:
                    _ctrl.Set_3_Trace();
                    break;
                default:
                    _ctrl.Set_99_AllFalse();
                    break;
            }
        }
    }//MSel



    /// <summary>
    /// Cover-fire selection screen. It adds a live preview (coverFireExample) to the shared menu
    /// flow, and each confirmed mode returns to the title menu.
    /// </summary>
    public class Arc02: MainMenuBase {

        public Arc02() {
            BaseInit();
        }

        public void Init() {
            BaseInit();
            key.Init();
        }

        /// <summary>
        /// Private here, unlike Arc01's key, and reset through Arc02.Init.
        /// </summary>
        Arc02_Key key = new Arc02_Key();
        Arc02_Lang lang = new Arc02_Lang();
        /// <summary>
        /// Public preview object. Arc02 switches its mode each frame from the keyboard selection or
        /// the hovered item, and draws it last.
        /// </summary>
        public ConverFireExample coverFireExample = new ConverFireExample();

        /// <summary>
        /// Per-frame order: base checks, then the fade-in gate (nothing more is drawn until
        /// DarkToLightChk passes), then title, preview selection, items, descriptions and confirm
        /// animation. ChkSample runs before Draw_Items, so a hovered item overrides the
        /// keyboard-chosen preview in the same frame.
        /// </summary>
        public void Draw(Vector2 _touchPos) {
            BaseCtrlChk();
            Do_IsFirstRunCheck();
            if ( !DarkToLightChk() ) return;
            Draw标题( Cfg.p0_1, Cfg.p0_2, lang.Title_Up, lang.Title_Down );

            key.ChkSample( coverFireExample );

            Draw_Items();
            Draw_Items_KeyDes();
            Draw_Delay();

            // Keyboard navigation and confirmation only run when IsEnOperate allows it. The
            // preview is drawn whether or not they do.
            if ( IsEnOperate() ) {
                key.Draw();
                Draw_KeyBoardChk();
            }
            coverFireExample.Draw(Game1.sbNM);
        }

        /// <summary>
        /// MenuItem_Rect is read right after each Draw项 call as the hover result for the item just
        /// drawn, so each check must stay directly after its own Draw项. The last argument is the
        /// unlock state of that mode.
        /// </summary>
        private void Draw_Items() {
            // Cleared each frame, so the keyboard description in Draw_Items_KeyDes shows only when
            // no item is hovered.
            IsMouseOnItem = false;
            Draw项( Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up, lang.Itm1_Down, 
                Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_1_Radiation
                );
            if ( MenuItem_Rect && Game1.GetIsMouseEn ) {
                Draw_Des( lang.Itm1_Des );
                // Gets isBg1 by reference together with the mode's unlock flag. Draw_Delay only
                // acts on isBg1 when that flag is also true.
                Draw_List_Sub(ref isBg1, Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_1_Radiation);
                IsMouseOnItem = true;
                coverFireExample.Set_1_Radiation();
            }

            Draw项( Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up, lang.Itm2_Down ,
                Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_2_Concentrate
                );
            if ( MenuItem_Rect && Game1.GetIsMouseEn ) {
                Draw_Des( lang.Itm2_Des );
                Draw_List_Sub(ref isBg2, Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_2_Concentrate);
                IsMouseOnItem = true;
                coverFireExample.Set_2_Concentrate();
            }

            // The Trace item is drawn only with Cfg.IsEn_Trace, matching Arc02_Key, which skips
            // selNum 3 when it is off.
            if ( Cfg.IsEn_Trace ) {
                Draw项( Cfg.p3_1, Cfg.p3_2, CttPlay, lang.Itm3_Up, lang.Itm3_Down, 
                    Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_3_Trace
                    );
                if ( MenuItem_Rect && Game1.GetIsMouseEn ) {
                    Draw_Des( lang.Itm3_Des );
                    Draw_List_Sub(ref isBg3, Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_3_Trace);
                    IsMouseOnItem = true;
                    coverFireExample.Set_3_Trace();
                }
            }

            Draw项( Cfg.p7_1, Cfg.p7_2, CttClose, lang.Itm7_Up, lang.Itm7_Down );
            if ( MenuItem_Rect && Game1.GetIsMouseEn ) {
                Draw_Des( lang.Itm7_Des );
                // The back entry passes true, so it can always be confirmed, with no unlock
                // condition.
                Draw_List_Sub(ref isBg7, true);
                IsMouseOnItem = true;
                coverFireExample.Set_99_AllFalse();
            }
        }




        /// <summary>
        /// The hover description takes priority. Otherwise the description follows key.SelNum, but
        /// only after the key's first-run wait has ended. A selNum of 0 draws nothing.
        /// </summary>
        private void Draw_Items_KeyDes() {
            if ( IsMouseOnItem ) return;

            if ( !key.isFirstRun ) {
                switch ( key.SelNum ) {
                    case 1:
                        Draw_Des( lang.Itm1_Des );
                        break;
                    case 2:
                        Draw_Des( lang.Itm2_Des );
                        break;
                    case 3:
                        Draw_Des( lang.Itm3_Des );
                        break;
                    case 7:
                        Draw_Des( lang.Itm7_Des );
                        break;
                    default: return;
                }
            }
        }



        /// <summary>
        /// Confirmation animation. Only the first branch whose flag is set runs, checked in the
        /// order 1, 2, 3, 7, and a mode flag counts only while that mode is unlocked. On the first
        /// frame delay is 0, so the sound plays once. For example, with delayLmt 500 and 100
        /// elapsed per frame, the text flashes while delay is 0 to 400, and the action runs on the
        /// frame delay reaches 500.
        /// </summary>
        private void Draw_Delay() {

            if (isBg1 && Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_1_Radiation) {
                if ( delay < delayLmt ) {
                    if ( 0 == delay ) PlaySE();
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt( Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up );
                }
                else {
                    // The action runs first and Set_All_IsBegin_False follows, so the confirm
                    // flags are cleared in the same frame the screen changes.
                    Do_Delay_Radiation();
                    Set_All_IsBegin_False();
                }
            }
            else if (isBg2 && Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_2_Concentrate) {
                if ( delay < delayLmt ) {
                    if ( 0 == delay ) PlaySE();
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt( Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up );
                }
                else {
                    Do_Delay_Concentrate();
                    Set_All_IsBegin_False();
                }
            }
            else if (isBg3 && Game1.logMgr.MyGet.GetIsEnArcCoverFireMode_3_Trace) {
                if ( delay < delayLmt ) {
                    if ( 0 == delay ) PlaySE();
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt( Cfg.p3_1, Cfg.p3_2, CttPlay, lang.Itm3_Up );
                }
                else {
                    Do_Delay_Trace();
                    Set_All_IsBegin_False();
                }
            }
            else if ( isBg7 ) {
                if ( delay < delayLmt ) {
                    if ( 0 == delay ) PlaySE();
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt( Cfg.p7_1, Cfg.p7_2, CttPlay, lang.Itm7_Up );
                }
                else {
                    Do_Delay_Back();
                    Set_All_IsBegin_False();
                }
            }
        }




        /// <summary>
        /// Stores the chosen cover-fire type, sets the bomb type to DefenseField and switches the
        /// level to the title menu, which is re-initialised. The Concentrate and Trace versions
        /// differ only in the type stored.
        /// </summary>
        private void Do_Delay_Radiation() {
            Cfg.eCoverFireType = ECoverFireType.Radiation;
            Cfg.eLv = ELv.MainMenu_Title;
            Cfg.eBombType = EBombType.DefenseField;
            Game1.UI.menuTitle.Init();
        }

        private void Do_Delay_Concentrate() {
            Cfg.eCoverFireType = ECoverFireType.Concentrate;
            Cfg.eLv = ELv.MainMenu_Title;
            Cfg.eBombType = EBombType.DefenseField;
            Game1.UI.menuTitle.Init();
        }

        private void Do_Delay_Trace() {
            Cfg.eCoverFireType = ECoverFireType.Trace;
            Cfg.eLv = ELv.MainMenu_Title;
            Cfg.eBombType = EBombType.DefenseField;
            Game1.UI.menuTitle.Init();
        }

        /// <summary>
        /// Goes back to Arc01 and calls Init on it, which also puts its cursor back on item 1.
        /// </summary>
        private void Do_Delay_Back() {
            Cfg.eLv = ELv._01Arc_01;
            Game1.UI.menuMain.menu_arc1.Init();
        }



        /// <summary>
        /// Skipped while the left mouse button is down, so a click and a key press do not both
        /// start a confirmation. J or Enter only sets the flag for the current selNum, and
        /// Draw_Delay does the work on later frames.
        /// </summary>
        private void Draw_KeyBoardChk() {
            if ( InputChk.IsMouseLPressed ) return;
            if ( InputChk.IsJ || InputChk.IsEnter )
                if ( !key.isFirstRun ) {
                    switch ( key.SelNum ) {
                        case 1:
                            isBg1 = true;
                            break;
                        case 2:
                            isBg2 = true;
                            break;
                        case 3:
                            isBg3 = true;
                            break;
                        case 7:
                            isBg7 = true;
                            break;
                    }
                }
        }
    }//MMenu


    /// <summary>
    /// Difficulty selection screen. Each unlocked difficulty leads to Arc02, and the back entry
    /// returns to the main menu with its fade transition.
    /// </summary>
    public class Arc01 : MainMenuBase {

        public Arc01() {
            BaseInit();
        }

        public void Init() {
            BaseInit();
            key.Init();
        }

        /// <summary>
        /// Public, unlike Arc02's key, and reset through Arc01.Init, which Arc02's back action
        /// calls.
        /// </summary>
        public Arc01_Key key = new Arc01_Key();
        Arc01_Lang lang = new Arc01_Lang();

        /// <summary>
        /// Same per-frame order as Arc02.Draw, without a preview. Nothing beyond the base checks is
        /// drawn until DarkToLightChk passes.
        /// </summary>
        public void Draw(Vector2 _touchPos) {
            BaseCtrlChk();
            Do_IsFirstRunCheck();
            if ( !DarkToLightChk() ) return;
            Draw标题( Cfg.p0_1, Cfg.p0_2, lang.Title_Up, lang.Title_Down );

            Draw_Items();
            Draw_Items_KeyDes();
            Draw_Delay();

            if ( IsEnOperate() ) {
                key.Draw();
                Draw_KeyBoardChk();
            }
        }

        /// <summary>
        /// Same hover pattern as Arc02: MenuItem_Rect is read right after each Draw项. Items 1 to 3
        /// are unlocked by the N, H and L difficulty flags from the log manager.
        /// </summary>
        private void Draw_Items() {
            IsMouseOnItem = false;
            Draw项( Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up, lang.Itm1_Down ,
                Game1.logMgr.MyGet.GetIsEn_1_Difficulty_N
                );
            if ( MenuItem_Rect && Game1.GetIsMouseEn ) {
                Draw_Des( lang.Itm1_Des );
                Draw_List_Sub(ref isBg1, Game1.logMgr.MyGet.GetIsEn_1_Difficulty_N);
                IsMouseOnItem = true;
            }

            Draw项( Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up, lang.Itm2_Down ,
                Game1.logMgr.MyGet.GetIsEn_1_Difficulty_H
                );
            if ( MenuItem_Rect && Game1.GetIsMouseEn ) {
                Draw_Des( lang.Itm2_Des );
                Draw_List_Sub(ref isBg2, Game1.logMgr.MyGet.GetIsEn_1_Difficulty_H);
                IsMouseOnItem = true;
            }

            Draw项( Cfg.p3_1, Cfg.p3_2, CttPlay, lang.Itm3_Up, lang.Itm3_Down ,
                Game1.logMgr.MyGet.GetIsEn_1_Difficulty_L
                );
            if ( MenuItem_Rect && Game1.GetIsMouseEn ) {
                Draw_Des( lang.Itm3_Des );
                Draw_List_Sub(ref isBg3, Game1.logMgr.MyGet.GetIsEn_1_Difficulty_L);
                IsMouseOnItem = true;
            }

            Draw项( Cfg.p7_1, Cfg.p7_2, CttClose, lang.Itm7_Up, lang.Itm7_Down );
            if ( MenuItem_Rect && Game1.GetIsMouseEn ) {
                Draw_Des( lang.Itm7_Des );
                // The back entry is always enabled, because it passes true instead of an unlock
                // flag.
                Draw_List_Sub(ref isBg7, true);
                IsMouseOnItem = true;
            }
        }




        /// <summary>
        /// The hover description wins. Otherwise the description follows key.SelNum once the
        /// first-run wait is over.
        /// </summary>
        private void Draw_Items_KeyDes() {
            if ( IsMouseOnItem ) return;

            if ( !key.isFirstRun ) {
                switch ( key.SelNum ) {
                    case 1:
                        Draw_Des( lang.Itm1_Des );
                        break;
                    case 2:
                        Draw_Des( lang.Itm2_Des );
                        break;
                    case 3:
                        Draw_Des( lang.Itm3_Des );
                        break;
                    case 7:
                        Draw_Des( lang.Itm7_Des );
                        break;
                    default: return;
                }
            }
        }



        /// <summary>
        /// Same delayed confirmation as Arc02: one sound at delay 0, flashing text until delay
        /// reaches delayLmt, then the action, then Set_All_IsBegin_False. A locked difficulty's
        /// flag is ignored here.
        /// </summary>
        private void Draw_Delay() {

            if (isBg1 && Game1.logMgr.MyGet.GetIsEn_1_Difficulty_N) {
                if ( delay < delayLmt ) {
                    if ( 0 == delay ) PlaySE();
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt( Cfg.p1_1, Cfg.p1_2, CttPlay, lang.Itm1_Up );
                }
                else {
                    Do_Delay_Normal();
                    Set_All_IsBegin_False();
                }
            }
            else if (isBg2 && Game1.logMgr.MyGet.GetIsEn_1_Difficulty_H) {
                if ( delay < delayLmt ) {
                    if ( 0 == delay ) PlaySE();
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt( Cfg.p2_1, Cfg.p2_2, CttPlay, lang.Itm2_Up );
                }
                else {
                    Do_Delay_Hard();
                    Set_All_IsBegin_False();
                }
            }
            else if (isBg3 && Game1.logMgr.MyGet.GetIsEn_1_Difficulty_L) {
                if ( delay < delayLmt ) {
                    if ( 0 == delay ) PlaySE();
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt( Cfg.p3_1, Cfg.p3_2, CttPlay, lang.Itm3_Up );
                }
                else {
                    Do_Delay_Lunatic();
                    Set_All_IsBegin_False();
                }
            }
            else if ( isBg7 ) {
                if ( delay < delayLmt ) {
                    if ( 0 == delay ) PlaySE();
                    delay += MovTimeHlp.TElps;
                    DrawFlashTxt( Cfg.p7_1, Cfg.p7_2, CttPlay, lang.Itm7_Up );
                }
                else {
                    Draw_Delay_Back();
                    Set_All_IsBegin_False();
                }
            }
        }




        /// <summary>
        /// Each difficulty action stores its EDifficulty value, then shares the move to Arc02
        /// through Do_Delay_Arcade_Sub.
        /// </summary>
        private void Do_Delay_Normal() {
            Cfg.eDifficulty = EDifficulty._1N;
            Do_Delay_Arcade_Sub();
        }

        private void Do_Delay_Hard() {
            Cfg.eDifficulty = EDifficulty._2H;
            Do_Delay_Arcade_Sub();
        }

        private void Do_Delay_Lunatic() {
            Cfg.eDifficulty = EDifficulty._3L;
            Do_Delay_Arcade_Sub();
        }

        /// <summary>
        /// Calls Init on Arc02 before switching Cfg.eLv, so the cover-fire screen starts with its
        /// cursor on item 1 and its key flags cleared.
        /// </summary>
        private void Do_Delay_Arcade_Sub() {
            Game1.UI.menuMain.menu_arc2.Init();
            Cfg.eLv = ELv._01Arc_02;
        }

        /// <summary>
        /// Re-initialises the main menu and its blackToWhite transition, then sets the level back
        /// to MainMenu.
        /// </summary>
        private void Draw_Delay_Back() {
            Game1.UI.menuMain.menu_main.Init();
            Game1.UI.menuMain.blackToWhite.Init();
            Cfg.eLv = ELv.MainMenu;
        }

        /// <summary>
        /// Mirrors Arc02's keyboard confirm: ignored while the left mouse button is held or during
        /// the key's first-run wait. It sets only the isBg flag for the selected item.
        /// </summary>
        private void Draw_KeyBoardChk() {
            if ( InputChk.IsMouseLPressed ) return;
            if ( InputChk.IsJ || InputChk.IsEnter )
                if ( !key.isFirstRun )
                    switch ( key.SelNum ) {
                        case 1:
                            isBg1 = true;
                            break;
                        case 2:
                            isBg2 = true;
                            break;
                        case 3:
                            isBg3 = true;
                            break;
                        case 7:
                            isBg7 = true;
                            break;
                    }
        }
    }//MMenu
}
