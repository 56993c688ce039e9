/*
 * Wraps the cloud effect in an XNA DrawableGameComponent. The constructor creates a SpriteBatch on
 * the game's graphics device and count Cloud instances that share one scale, centre and picture
 * list. Init resets each instance and starts only the first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using AldeRen;
using ContentSys;

namespace DrawCompBG.BG1._1_BothSidesCloud
{
    public class Ctrl : DrawableGameComponent
    {
        const int count = 1;
        List<Cloud> listM;

        SpriteBatch sb;

        Vector2 ResScale_V2;
        Vector2 GameCenter;

        public List<PicM_OnePic> ListPicModel_Cloud_4_5_7_12_13;

        public Ctrl(Vector2 _ResScale_V2, Vector2 _GameCenter, List<PicM_OnePic> _listM, Game game) : base(game)
        {
            ResScale_V2 = _ResScale_V2;
            GameCenter = _GameCenter;
            ListPicModel_Cloud_4_5_7_12_13 = _listM;

            sb = new SpriteBatch(game.GraphicsDevice);

            listM = new List<Cloud>();
            for (int a = 0; a < count; a++) listM.Add(new Cloud(_ResScale_V2, _GameCenter, _listM));
        }

        public void Init()
        {
            for (int a = 0; a < count; a++) listM[a].Init();
            // Any instance beyond the first keeps IsBegin false after Init.
            listM[0].IsBegin = true;
        }

    }
}
