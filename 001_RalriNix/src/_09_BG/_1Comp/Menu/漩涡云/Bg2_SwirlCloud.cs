/*
 * Spins clouds around the screen centre. Init fills three rings of 16 clouds with start angles 225
 * steps apart on a 3600-step table, so 16 * 225 covers the whole table, plus random grey tints and
 * picture types. Draw walks only the second ring. Each cloud advances its angle, wraps past 3599
 * with a new picture, and is drawn at the centre plus the table's circle point, rotated by the
 * negative angle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

//--------------螺旋云--------------
namespace RalriNix._09_BG._1Comp.Menu.漩涡云
{
    //16朵/轨
    public class 漩涡云
    {
        private const int num = 16; //云总数(0-2层)
        private const int num2 = 225; //每层间距
        private const float roSpd = 2700;
        private const int roLmt = 3599;

        private SwirlCloud_16[] stct1s = new SwirlCloud_16[num];
        private SwirlCloud_16[] stct2s = new SwirlCloud_16[num];
        private SwirlCloud_16[] stct3s = new SwirlCloud_16[num];

        public void Init()
        {
            Color c;
            for (int i = 0; i < stct1s.Length; i++)
            {
                // Each colour channel comes from RanHlp.Int(40, 50) and alpha from RanHlp.Int(170,
                // 180), giving a dark grey that is mostly opaque.
                c = new Color(AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(170, 180));
                stct1s[i] = new SwirlCloud_16();
                stct1s[i].Init(i * num2, true, AldeRen.RanHlp.Int(0, 4), c);
            }
            for (int i = 0; i < stct2s.Length; i++)
            {
                c = new Color(AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(170, 180));
                stct2s[i] = new SwirlCloud_16();
                stct2s[i].Init(i * num2, true, AldeRen.RanHlp.Int(0, 4), c);
            }
            for (int i = 0; i < stct3s.Length; i++)
            {
                c = new Color(AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(40, 50), AldeRen.RanHlp.Int(170, 180));
                stct3s[i] = new SwirlCloud_16();
                stct3s[i].Init(i * num2, true, AldeRen.RanHlp.Int(0, 4), c);
            }
        }

        public void Draw(SpriteBatch _sb)
        {
            for (int i = 0; i < num; i++)
            {
                Draw_Sub1(stct2s[i], 0.4f);
                // The radius factor is Cfg.ItvPlus / Res.W, the same per-frame value that drives
                // the angle, so the circle's size follows it.
                stct2s[i].P = AldeRen.Res.ScrCenter + AldeRen.Cir.c3600.cir[(int)stct2s[i].fRoTimes] * Cfg.ItvPlus / AldeRen.Res.W * 1;
                DrawHelper(stct2s[i].P, stct2s[i].RanPicType, (int)stct2s[i].fRoTimes, stct2s[i].c, _sb);
            }
        }

        private void Draw_Sub1(SwirlCloud_16 _stct, float _spd)
        {
            // Advance = ItvPlus / Res.W * 2700 * 0.4. With ItvPlus / Res.W at 0.016 that is 17.28
            // steps per frame, about 208 frames per turn.
            _stct.fRoTimes += Cfg.ItvPlus / AldeRen.Res.W * roSpd * _spd;
            //图片种类改变
            if (_stct.fRoTimes > roLmt)
            {
                // Reset to exactly 0, so the cast index stays within 0..3599; any overshoot past
                // 3599 is dropped.
                _stct.fRoTimes = 0;
                _stct.RanPicType = AldeRen.RanHlp.Int(0, 4);
            }
        }

        private void DrawHelper(Vector2 _p, int _type, int _ro, Color _c, SpriteBatch _sb)
        {
            // Texture, source rectangle and origin all come from the same entry of
            // Cloud_4_5_7_12_13, so _type must be a valid index there; scale is 4.3 * Res.W.
            _sb.Draw(Game1.Ctt.c.Cloud_4_5_7_12_13[_type]._01Texture,
                /*_position*/_p,
                /*_sourceRectangle*/Game1.Ctt.c.Cloud_4_5_7_12_13[_type]._02Rec,
                /*_color*/_c,
                /*_rotation*/-AldeRen.Cir.c3600.ro[_ro],
                /*_origin*/Game1.Ctt.c.Cloud_4_5_7_12_13[_type]._03Center,
                /*_scale*/4.3f * AldeRen.Res.W,
                /*_effects*/SpriteEffects.None,
                /*_layerDepth*/0);
        }
    }

    /// <summary>
    /// Per-cloud state: tint, angle on the 3600-step table, drawn position and picture index.
    /// </summary>
    public class SwirlCloud_16
    {
        public Color c;
        public float scale;
        public float fRoTimes;
        public Vector2 P;
        public int cMin = 50;
        public int cMax = 70;
        public int RanPicType = 0;

        /// <summary>
        /// Sets scale to 1, and P stays zero until Draw computes it.
        /// </summary>
        public void Init(float _roTimes, bool _isBeginDraw, int _ranPicType, Color _c)
        {
            scale = 1;
            c = _c;
            fRoTimes = _roTimes;
            P = new Vector2();
            RanPicType = _ranPicType;
        }
    }
}
