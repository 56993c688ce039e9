/*
 * The first Draw made in another level switches eLv to ELv.G5 and initialises Game1.UI.playG5.
 * Once eLv is G5, later calls do nothing, and the touch position is never read.
 */
using Microsoft.Xna.Framework; //for Color
using Microsoft.Xna.Framework.Content; //for ContentManage
using Microsoft.Xna.Framework.Graphics; //for SpriteBatch
using Microsoft.Xna.Framework.Input; //for Mouse
using Microsoft.Xna.Framework.Input.Touch; //for TouchLocation
using AldeRen;


namespace RalriNix._08_UI._1MenuLv._06Credits
{
    public class Credits
    {
        #region 方法
        public void Draw(Vector2 _touchPos)
        {
            if (Cfg.eLv != ELv.G5)
            {
                Cfg.eLv = ELv.G5;
                Game1.UI.playG5.Init();
            }
        }
        #endregion
    }
}
