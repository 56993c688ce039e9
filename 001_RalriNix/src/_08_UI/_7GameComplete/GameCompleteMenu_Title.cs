/*
 * Game-complete title layer: Init resets the inherited title and the fade, and Update defers to
 * the inherited title. Draw puts the fade and then the completion text inside one Game1.sbNM
 * batch, so the text lands on top.
 */
using RalriNix._08_UI._1MenuLv._01Title;
using RalriNix._09_BG._1Comp._1TranToB;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._08_UI._7GameComplete{
    public class GameCompleteMenu_Title : ArcTitle{
        TransparentToBlack tToB;
        public GameCompleteMenu_Title(){
            tToB = new TransparentToBlack();
        }
        
        public void Init(){
            base.Init();
            tToB.init();
        }
        public void Draw(){
            try{
                Game1.sbNM.Begin(SpriteSortMode.Deferred, null, null, null, null, null, null);
            } catch{}
            // The fade is timed by the inherited delayLmt value, as on the game-over screen.
            tToB.Draw(Game1.sbNM, delayLmt);
            Draw_GameComplete();
            Game1.sbNM.End();
        }
        public void Update(){
            base.Update();
        }
    }
}
