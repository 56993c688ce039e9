using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace ContentSys.ContentCtrl.Ctt.Enemy
{
    /// <summary>
    /// Uses a single frame, so any frame index other than 0 has no texture to show.
    /// </summary>
    public class Eny浮游炮 : BaseContentMgr
    {
        public PicM_PicsFrms Pic;

        public Eny浮游炮(string _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr) : base(_Prefix1, _ResScale_V2, _cttMgr)
        {
            Pic = new PicM_PicsFrms();
            Pic._01Texture.Add(_cttMgr.Load<Texture2D>(Prefix1 + "TEX_Bullet/Arrow1"));

            // Example: with ResScale_V2 = (2, 2), the scale is (0.17, 0.17).
            Pic._04Scale = 0.085f*ResScale_V2;
            // The shadow offset also follows the resolution: 20 per axis at a resolution scale of
            // 1.
            Pic._11ShadowAdj = 20*ResScale_V2;

            // Called last, after the textures, scale and shadow offset are all set.
            Pic.BuildOthers();
        }

        /// <summary>
        /// _ro is the turn in radians about the picture's centre.
        /// </summary>
        public void Draw(SpriteBatch _sb, Vector2 _p, float _ro)
        {
            _sb.Draw(Pic._01Texture[0], _p, Pic._02Rec, Color.White, _ro, Pic._03Center, Pic._04Scale, SpriteEffects.None, 0);
        }
        /// <summary>
        /// _ro3600 is an index into Cir.c3600 (tenths of a degree); it turns the picture the way
        /// the float callers do, -(ro[_ro3600] - ro[900]).
        /// </summary>
        public void Draw(SpriteBatch _sb, Vector2 _p, int _ro3600)
        {
            Draw(_sb, _p, -(AldeRen.Cir.c3600.ro[_ro3600] - AldeRen.Cir.c3600.ro[900]));
        }
    }
}
