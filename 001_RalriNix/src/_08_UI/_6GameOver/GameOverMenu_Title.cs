/*
 * Game-over title layer. Init resets the inherited title and the fade. Draw wraps the fade, then
 * the game-over text, in one Game1.sbNM batch. In Deferred mode the text therefore sits on top.
 */
using RalriNix._08_UI._1MenuLv._01Title;
using RalriNix._09_BG._1Comp._1TranToB;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._08_UI._6GameOver{
    public class GameOverMenu_Title : ArcTitle{
        TransparentToBlack tToB;
        public GameOverMenu_Title(){
            tToB = new TransparentToBlack();
        }
        
        public void Init(){
            
            base.Init();
            tToB.init();
        }
        
        public void Draw(){
            Game1.sbNM.Begin(SpriteSortMode.Deferred, null, null, null, null, null, null);
            // The fade is driven by the inherited delayLmt value.
            tToB.Draw(Game1.sbNM, delayLmt);
            Draw_GameOver();
            Game1.sbNM.End();
        }
        
        public void Update(){
            base.Update();
        }
    }
}
