/*
 * Animates an inner cloud swirl in which two rings of four cloud sprites circle the screen centre.
 * Each sprite's angle index advances with elapsed time, and a new texture is picked each time the
 * index wraps. Init must run before Draw because it builds the SwirlCloud_16 objects with dark,
 * nearly opaque colours. After IsStartDecrease is set, Draw also fades every colour channel each
 * frame and feeds Cfg.ItvPlus to ottIsOver, whose Update result ends drawing once it is true.
 */
namespace RalriNix._09_BG._1Comp.G2.Bg88_漩涡云
{
    public class 漩涡云_内
    {
        private const int num = 4;
        private const byte rgb_min = 40;
        private const byte rgb_max = 50;
        private const byte alpha_min = 230;
        private const byte alpha_max = 255;
        private const float roSpd = 1100;
        /// <summary>
        /// Highest angle index used; Draw_Sub1 resets fRoTimes to 0 once it passes this, so intRo
        /// stays within 0..3599 when it indexes the c3600 tables.
        /// </summary>
        private const int roLmt = 3599;
        private const int nextWaveLmt = 200;
        private const float cDecPrm = 130f;

        float r1 = 21000f * AldeRen.Res.W * 1.0f;
        float r2 = 21000f * AldeRen.Res.W * 0.8f;

        SwirlCloud_16[] m1 = new SwirlCloud_16[num];
        SwirlCloud_16[] m2 = new SwirlCloud_16[num];

        private bool isOver;
        private bool isStartDecrease;
        public bool IsStartDecrease
        {
            get { return isStartDecrease; }
            set { isStartDecrease = value; }
        }

        public void Init()
        {
            isStartDecrease = false;
            isOver = false;
            // Field initialisers run before any constructor or method body, so ottIsOver already
            // exists here even though it is declared at the end of the class.
            ottIsOver.Init();
            Microsoft.Xna.Framework.Color c;
            for (int i = 0; i < m1.Length; i++)
            {
                c = new Microsoft.Xna.Framework.Color(AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(alpha_min, alpha_max));
                m1[i] = new SwirlCloud_16();
                // Start indices 0, 225, 450 and 675 space the four clouds of a ring along the
                // table.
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
            if (isOver) return;
            // Once isOver becomes true, the early return above stops all later drawing; only Init
            // sets it back to false.
            if (isStartDecrease) isOver = ottIsOver.Update(Cfg.ItvPlus);
            for (int i = 0; i < num; i++)
            {
                // Both clouds are advanced before their positions are computed, so intRo always
                // reflects this frame's rotation.
                Draw_Sub1(m1[i], 0.5f); Draw_Sub1(m2[i], 0.5f);
                Draw_Sub2(m1[i]); Draw_Sub2(m2[i]);
                DrawHelper(m1[i].Pos, m1[i].RanPicType, m1[i].intRo, m1[i].c, _sb);
                DrawHelper(m2[i].Pos, m2[i].RanPicType, m2[i].intRo, m2[i].c, _sb);
            }
        }
        private void Draw_Sub1(SwirlCloud_16 _stct, float _spd)
        {
            // At roSpd 1100 and _spd 0.5, the index moves 550 per unit of TElps, so a cloud wraps
            // after about 6.5 units.
            _stct.fRoTimes += AldeRen.MovTimeHlp.TElps * roSpd * _spd;
            if (_stct.fRoTimes > roLmt)
            {
                // Resets to 0 rather than subtracting roLmt, so any overshoot is dropped, and
                // picks a fresh texture for the next lap.
                _stct.fRoTimes = 0;
                _stct.RanPicType = AldeRen.RanHlp.Int(0, 4);
            }
            if(isStartDecrease)Draw_Sub1_DecreaseColor(_stct);
        }
        /// <summary>
        /// Lowers each channel by cDecPrm*TElps truncated to a byte, clamping at 0 instead of
        /// letting the byte wrap below zero; with TElps 0.02 the step is 2, so a channel of 45
        /// needs 23 frames to reach 0.
        /// </summary>
        private void Draw_Sub1_DecreaseColor(SwirlCloud_16 _stct)
        {
            if (_stct.c.R != 0)
            {
                if (_stct.c.R > (byte)(cDecPrm * AldeRen.MovTimeHlp.TElps))
                {
                    _stct.c.R -= (byte)(cDecPrm * AldeRen.MovTimeHlp.TElps);
                }
                else { _stct.c.R = (byte)0; }
            }
            if (_stct.c.G != 0)
            {
                if (_stct.c.G > (byte)(cDecPrm * AldeRen.MovTimeHlp.TElps))
                {
                    _stct.c.G -= (byte)(cDecPrm * AldeRen.MovTimeHlp.TElps);
                }
                else { _stct.c.G = (byte)0; }
            }
            if (_stct.c.B != 0)
            {
                if (_stct.c.B > (byte)(cDecPrm * AldeRen.MovTimeHlp.TElps))
                {
                    _stct.c.B -= (byte)(cDecPrm * AldeRen.MovTimeHlp.TElps);
                }
                else { _stct.c.B = (byte)0; }
            }
            if (_stct.c.A != 0)
            {
                if (_stct.c.A > (byte)(cDecPrm * AldeRen.MovTimeHlp.TElps))
                {
                    _stct.c.A -= (byte)(cDecPrm * AldeRen.MovTimeHlp.TElps);
                }
                else { _stct.c.A = (byte)0; }
            }
        }
        /// <summary>
        /// Places the cloud at screen centre plus the table's x/y at intRo times TElps and Radius,
        /// so the ring's size follows frame time as well as radius.
        /// </summary>
        private void Draw_Sub2(SwirlCloud_16 _stct)
        {
            _stct.intRo = (int)_stct.fRoTimes;
            _stct.PosX = AldeRen.Res.ScrW / 2f + AldeRen.Cir.c3600.x[_stct.intRo] * AldeRen.MovTimeHlp.TElps * _stct.Radius;
            _stct.PosY = AldeRen.Res.ScrH / 2f + AldeRen.Cir.c3600.y[_stct.intRo] * AldeRen.MovTimeHlp.TElps * _stct.Radius;
        }
        private void DrawHelper(Microsoft.Xna.Framework.Vector2 _p, int _ranPicType, int _ro, Microsoft.Xna.Framework.Color _c, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            _sb.Draw(Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._01Texture,//0  XNA版Monogame的贴图
                        _p, //1  位置，类型是Vector2D
                        Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._02Rec,//2  该贴图上的那一部分，类型是Rectangle，要avector2D.x/y
                        _c,//3  颜色。类型是Color
                        -AldeRen.Cir.c3600.ro[_ro],//4  旋转 弧度  顺时针
                        Game1.Ctt.c.Cloud_4_5_7_12_13[_ranPicType]._03Center,//5  中心浮动
                        2f * AldeRen.Res.W, //6  缩放
                        Microsoft.Xna.Framework.Graphics.SpriteEffects.None, //7  枚举。你要对该贴图翻转吗
                        0);//8  Just pass in zero。。。。
        }

        private AldeRen.OTT ottIsOver = new AldeRen.OTT(5f);
    }
    public class SwirlCloud_16
    {
        /// <summary>
        /// Kept as a field so Draw_Sub1_DecreaseColor can assign c.R and the other channels
        /// directly; a property would return a copy of the Color struct, and those assignments
        /// would not compile.
        /// </summary>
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
        /// Sets radius, colour, start index and texture, and clears Pos and intRo until Draw_Sub2
        /// fills them.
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
