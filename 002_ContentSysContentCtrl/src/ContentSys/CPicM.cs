/*
 * Describes pictures for the XNA sprite renderer. PicM_OnePic carries one texture with its source
 * rectangle, centre, scale and origin. PicM_PicsFrms carries a list of textures played as frames.
 * Textures must be added to that list before BuildOthers is called, because BuildOthers derives
 * the rectangle, centre, interval, frame count and size from them.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace ContentSys
{
    public class PicM_OnePic
    {
        public Texture2D _01Texture { get; set; }
        public Rectangle _02Rec { get; set; }
        public Vector2 _03Center { get; set; }
        /// <summary>
        /// 显示倍率，为0则不显示，为1显示原大小
        /// </summary>
        public Vector2 _04Scale { get; set; }
        public Vector2 _05Origin { get; set; }

        public PicM_OnePic()
        {
        }
    }

    public class PicM_PicsFrms
    {
        public PicM_PicsFrms()
        {
            // The list is created here so callers can Add textures straight away without a null
            // check.
            _01Texture = new List<Texture2D>();
        }

        public List<Texture2D> _01Texture { get; set; }
        public Rectangle _02Rec { get; set; }
        public Vector2 _03Center { get; set; }
        /// <summary>
        /// 显示倍率，为0则不显示，为1显示原大小
        /// </summary>
        public Vector2 _04Scale { get; set; }
        public float _05Itv { get; set; }
        public int _06FrmCount { get; set; }
        public int _07X { get; set; }
        public int _08Y { get; set; }
        public int _09W { get; set; }
        public int _10H { get; set; }
        public Vector2 _11ShadowAdj { get; set; }

        public void BuildOthers()
        {
            // Index 0 throws on an empty list. Size and centre come only from the first texture,
            // so later frames are treated as the same size.
            _02Rec = new Rectangle(0, 0, _01Texture[0].Width, _01Texture[0].Height);
            _03Center = new Vector2(_01Texture[0].Width / 2f, _01Texture[0].Height / 2f);
            // The interval grows with frame count: 8 textures give 15 * 8 = 120. Ctrl overwrites
            // this value afterwards for some crystal pictures.
            _05Itv = 15 * _01Texture.Count;
            _06FrmCount = _01Texture.Count;
            _07X = 0; _08Y = 0;
            _09W = _01Texture[0].Width; _10H = _01Texture[0].Height;
            _11ShadowAdj = new Vector2(1, 1);
        }
    }
}
