/*
 * Builds a multi-frame picture for this boss from eight textures loaded in order. It sets a scale
 * tied to resolution and then calls BuildOthers on the finished list.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;


namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    public class BOSS四眼八爪 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;

        public BOSS四眼八爪(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            // Frames are appended in load order, so index 0 holds file 1 and index 7 holds file 8;
            // the list order is the frame order.
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSsiyanbazhua/1"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSsiyanbazhua/2"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSsiyanbazhua/3"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSsiyanbazhua/4"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSsiyanbazhua/5"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSsiyanbazhua/6"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSsiyanbazhua/7"));
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_EnemyPixel/BOSSsiyanbazhua/8"));

            Pic._04Scale = 1f * ResScale_V2;

            // This call comes last, once all eight frames and the scale are in place.
            Pic.BuildOthers();
        }
    }
}
