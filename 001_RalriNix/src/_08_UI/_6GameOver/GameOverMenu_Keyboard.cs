/*
 * Two-item keyboard selection menu. Draw runs each frame and first waits behind an initial J-key
 * gate. After that, Draw_Chk turns a completed press and release of up or down into a change of
 * selNum. The inherited box drawer then highlights the selected item.
 */
using RalriNix._08_UI._1MenuLv;
using RalriNix._00_Hlp;

namespace RalriNix._08_UI._6GameOver{
    public class GameOverMenu_Keyboard : MainMenuBase{
        public GameOverMenu_Keyboard(){
            BaseInit();
        }
        public void Init(){
            BaseInit();
            
            // Start on item 1 and drop any direction press still pending from before Init.
            selNum = 1;
            IsWPressed = false;
            IsSPressed = false;
        }
        /// <summary>
        /// This is set only at construction and Init does not reset it, so the J gate in Draw
        /// applies once per instance.
        /// </summary>
        bool isFirstRun = true;
        public void Draw(){
            if (Game1.IsGameOver) return;
            
            // Input is ignored until InputChk.IsJ has read false at least once.
            if (isFirstRun) if (!InputChk.IsJ) isFirstRun = false;
            if (!isFirstRun){
                Draw_Chk();
                DrawBox_选中框(selNum);
            }
        }
        void Draw_Chk(){
            // The most recent press wins: pressing up while a down press is pending replaces it,
            // and the reverse.
            if (InputChk.Is上Down){
                IsWPressed = true;
                IsSPressed = false;
            } else if (InputChk.Is下Down){
                IsWPressed = false;
                IsSPressed = true;
            }
            
            // A move happens on release and only for the direction last pressed. With selNum 1,
            // pressing then releasing down gives 2. Up at 1 or down at 2 leaves it unchanged.
            if (IsWPressed && InputChk.Is上Up){
                IsWPressed = false;
                IsSPressed = false;
                switch (selNum){
                    case 2:
                        selNum = 1;
                        break;
                    default:
                        break;
                }
            } else if (IsSPressed && InputChk.Is下Up){
                IsWPressed = false;
                IsSPressed = false;
                switch (selNum){
                    case 1:
                        selNum = 2;
                        break;
				    default:
				        break;
                }
            }
        }
    }
}
