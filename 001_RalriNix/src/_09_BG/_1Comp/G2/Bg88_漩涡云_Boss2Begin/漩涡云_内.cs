/*
 * Animates a fixed-colour inner cloud swirl in which two rings of four cloud sprites circle the
 * screen centre, with the rotation index advancing by elapsed time and a new texture chosen on
 * each wrap. Nothing here dims or ends the drawing, so every Draw call renders all eight sprites
 * with the colours picked in Init, which must run first.
 */
namespace RalriNix._09_BG._1Comp.G2.Bg88_漩涡云_Boss2Begin
{
    public class 漩涡云_内
    {
        private const int num = 4;
        /// <summary>
        /// Channel bounds 42 and 48 and alpha bounds 230 and 235 keep every cloud dark and nearly
        /// opaque, with little variation between clouds.
        /// </summary>
        private const byte rgb_min = 42;
        private const byte rgb_max = 48;
        private const byte alpha_min = 230;
        private const byte alpha_max = 235;
        private const float roSpd = 1100;
        /// <summary>
        /// Draw_Sub1 resets fRoTimes to 0 once it exceeds this, so intRo never passes 3599 when
        /// indexing the c3600 tables.
        /// </summary>
        private const int roLmt = 3599;
        private const int nextWaveLmt = 200;

        /// <summary>
        /// Both radii scale with AldeRen.Res.W, so the ring grows with resolution; r2 is 0.8 of r1,
        /// giving the smaller ring.
        /// </summary>
        float r1 = 21000f * AldeRen.Res.W * 1.0f;
        float r2 = 21000f * AldeRen.Res.W * 0.8f;

        SwirlCloud_16[] m1 = new SwirlCloud_16[num];
        SwirlCloud_16[] m2 = new SwirlCloud_16[num];

        public void Init()
        {
            Microsoft.Xna.Framework.Color c;
            for (int i = 0; i < m1.Length; i++)
            {
                c = new Microsoft.Xna.Framework.Color(AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(alpha_min, alpha_max));
                m1[i] = new SwirlCloud_16();
                // Start indices i*225 (0, 225, 450, 675) spread the ring's clouds; m2 uses the
                // same spacing, so each m2 cloud lines up with its m1 partner at a smaller radius.
                m1[i].Init(i * 225, true, AldeRen.RanHlp.Int(0, 4), r1, c);
            }
            for (int i = 0; i < m2.Length; i++)
            {
                c = new Microsoft.Xna.Framework.Color(AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(alpha_min, alpha_max));
                m2[i] = new SwirlCloud_16();
                m2[i].Init(i * 225, true, AldeRen.RanHlp.Int(0, 4), r2, c);
            }
        }
        public void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            for (int i = 0; i < num; i++)
            {
                // Both rings advance before positions are computed; m1 and m2 clouds share start
                // index and speed, so each pair stays on one angle.
                Draw_Sub1(m1[i], 0.5f); Draw_Sub1(m2[i], 0.5f);
                Draw_Sub2(m1[i]); Draw_Sub2(m2[i]);
                DrawHelper(m1[i].Pos, m1[i].RanPicType, m1[i].intRo, m1[i].c, _sb);
                DrawHelper(m2[i].Pos, m2[i].RanPicType, m2[i].intRo, m2[i].c, _sb);
            }
        }
        private void Draw_Sub1(SwirlCloud_16 _stct, float _spd)
        {
            // The index gains 1100 * 0.5 = 550 per unit of TElps and wraps after about 6.5 units.
            _stct.fRoTimes += AldeRen.MovTimeHlp.TElps * roSpd * _spd;
            if (_stct.fRoTimes > roLmt)
            {
                // Overshoot beyond roLmt is dropped rather than carried into the next lap, and the
                // texture is re-rolled.
                _stct.fRoTimes = 0;
                _stct.RanPicType = AldeRen.RanHlp.Int(0, 4);
            }
        }
        private void Draw_Sub2(SwirlCloud_16 _stct)
        {
            // intRo must be updated first, since both coordinates and DrawHelper's rotation read
            // it; the offset is table x/y times TElps times Radius.
            _stct.intRo = (int)_stct.fRoTimes;
            _stct.PosX = AldeRen.Res.ScrW / 2f + AldeRen.Cir.c3600.x[_stct.intRo] * AldeRen.MovTimeHlp.TElps * _stct.Radius;
            _stct.PosY = AldeRen.Res.ScrH / 2f + AldeRen.Cir.c3600.y[_stct.intRo] * AldeRen.MovTimeHlp.TElps * _stct.Radius;
        }
        private void DrawHelper(Microsoft.Xna.Framework.Vector2 _pos, int _ranPicType, int _ro, Microsoft.Xna.Framework.Color _c, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            // Sprite is drawn at scale 2*Res.W, with the negated c3600 angle as its rotation.
            _sb.Draw(Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._01Texture,//0  XNA版Monogame的贴图
                        _pos, //1  位置，类型是Vector2D
                        Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._02Rec,//2  该贴图上的那一部分，类型是Rectangle，要avector2D.x/y
                        _c,//3  颜色。类型是Color
                        -AldeRen.Cir.c3600.ro[_ro],//4  旋转 弧度  顺时针
                        Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._03Center,//5  中心浮动
                        2f * AldeRen.Res.W, //6  缩放
                        Microsoft.Xna.Framework.Graphics.SpriteEffects.None, //7  枚举。你要对该贴图翻转吗
                        0);//8  Just pass in zero。。。。
        }
    }
    public class SwirlCloud_16
    {
        public Microsoft.Xna.Framework.Color c;
        public float fRoTimes { get; set; }
        public float fRoTimes2 { get; set; }
        public float scale;
        public float Radius { get; set; }
        public int intRo;
        public Microsoft.Xna.Framework.Vector2 Pos;
        public float PosX { get { return Pos.X; } set { Pos.X = value; } }
        public float PosY { get { return Pos.Y; } set { Pos.Y = value; } }
        public int cMin = 50;
        public int cMax = 70;


        public int RanPicType = 0;
        /// <summary>
        /// Stores radius, colour, start index and texture; Pos and intRo stay zero until Draw_Sub2
        /// sets them.
        /// </summary>
        public void Init(float _roTimes, bool _isBeginDraw, int _ranPicType, float _r, Microsoft.Xna.Framework.Color _c)
        {
            scale = 1;
            Radius = _r;
            c = _c;

            fRoTimes = _roTimes;
            fRoTimes2 = 0;
            Pos = new Microsoft.Xna.Framework.Vector2();
            intRo = 0;
            RanPicType = _ranPicType;
        }
    }
}
