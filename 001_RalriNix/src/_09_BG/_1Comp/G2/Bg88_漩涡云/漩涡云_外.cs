/*
 * Animates an outer cloud swirl made of three rings of four cloud sprites each, circling the
 * screen centre faster than the inner swirl. Init builds the sprites with random dark, nearly
 * opaque colours and must run before Draw. After IsStartDecrease is set, each frame fades the
 * colours and feeds Cfg.ItvPlus to ottIsOver, whose Update result stops drawing once it is true.
 */
namespace RalriNix._09_BG._1Comp.G2.Bg88_漩涡云
{
    public class 漩涡云_外
    {
        private const int num = 4;
        /// <summary>
        /// Start-index spacing between the four clouds of a ring, giving starts of 0, 225, 450 and
        /// 675.
        /// </summary>
        private const int num2 = 225;
        private const byte rgb_min = 40;
        private const byte rgb_max = 50;
        private const byte alpha_min = 230;
        private const byte alpha_max = 255;
        private const float roSpd = 2700f;
        /// <summary>
        /// Draw_Sub1 zeroes fRoTimes once it passes this, keeping intRo within 0..3599 for the
        /// c3600 lookups.
        /// </summary>
        private const int roLmt = 3599;
        private const int nextWaveLmt = 200;
        private const float cDecPrm = 130f;

        /// <summary>
        /// r2, r3 and r4 are 1.7, 1.5 and 1.3 times the base radius and belong to m1, m2 and m3, so
        /// m1 is the widest ring.
        /// </summary>
        float r2 = 21000f * AldeRen.Res.W * 1.7f;
        float r3 = 21000f * AldeRen.Res.W * 1.5f;
        float r4 = 21000f * AldeRen.Res.W * 1.3f;

        SwirlCloud_16[] m1 = new SwirlCloud_16[num];
        SwirlCloud_16[] m2 = new SwirlCloud_16[num];
        SwirlCloud_16[] m3 = new SwirlCloud_16[num];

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
            // Field initialisers run before any method, so ottIsOver exists here even though it is
            // declared last.
            ottIsOver.Init();
            Microsoft.Xna.Framework.Color c;
            for (int i = 0; i < m1.Length; i++)
            {
                c = new Microsoft.Xna.Framework.Color(AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(alpha_min, alpha_max));
                m1[i] = new SwirlCloud_16();
                m1[i].Init(i * num2, true, AldeRen.RanHlp.Int(0, 4), r2, c);
            }
            for (int i = 0; i < m2.Length; i++)
            {
                c = new Microsoft.Xna.Framework.Color(AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(alpha_min, alpha_max));
                m2[i] = new SwirlCloud_16();
                m2[i].Init(i * num2, true, AldeRen.RanHlp.Int(0, 4), r3, c);
            }
            for (int i = 0; i < m3.Length; i++)
            {
                c = new Microsoft.Xna.Framework.Color(AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(rgb_min, rgb_max), AldeRen.RanHlp.Int(alpha_min, alpha_max));
                m3[i] = new SwirlCloud_16();
                m3[i].Init(i * num2, true, AldeRen.RanHlp.Int(0, 4), r4, c);
            }
        }
        public void Draw(Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            if (isOver) return;
            // isOver latches: after Update reports true, the early return skips everything until
            // Init clears it.
            if (isStartDecrease) isOver = ottIsOver.Update(Cfg.ItvPlus);
            for (int i = 0; i < num; i++)
            {
                // Each cloud is advanced and then placed before any sprite is drawn, so intRo
                // matches this frame.
                Draw_Sub1(m1[i], 0.45f); Draw_Sub2(m1[i]);
                Draw_Sub1(m2[i], 0.45f); Draw_Sub2(m2[i]);
                Draw_Sub1(m3[i], 0.45f); Draw_Sub2(m3[i]);
                // Drawn in m3, m2, m1 order, widest ring last; under the immediate sort mode set
                // by Ctrl, the widest ring covers the narrower ones.
                DrawHelper(m3[i].Pos, m3[i].RanPicType, m3[i].intRo, m3[i].c, _sb);
                DrawHelper(m2[i].Pos, m2[i].RanPicType, m2[i].intRo, m2[i].c, _sb);
                DrawHelper(m1[i].Pos, m1[i].RanPicType, m1[i].intRo, m1[i].c, _sb);
            }
        }
        private void Draw_Sub1(SwirlCloud_16 _stct, float _spd)
        {
            // At 2700 * 0.45, the index gains 1215 per unit of TElps and wraps after about 2.96
            // units, over twice the inner swirl's 550.
            _stct.fRoTimes += AldeRen.MovTimeHlp.TElps * roSpd * _spd;
            if (_stct.fRoTimes > roLmt)
            {
                // Overshoot past roLmt is discarded, and a new texture is chosen for the next lap.
                _stct.fRoTimes = 0;
                _stct.RanPicType = AldeRen.RanHlp.Int(0, 4);
            }
            if (isStartDecrease) Draw_Sub1_DecreaseColor(_stct);
        }
        /// <summary>
        /// For each channel, subtracts the truncated step cDecPrm*TElps or clamps to 0 so the byte
        /// never wraps; when TElps is below 1/130, the step truncates to 0 and the colour is
        /// unchanged that frame.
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
        /// The offset from screen centre is the table's x/y times TElps times Radius, so the ring's
        /// size also tracks frame time.
        /// </summary>
        private void Draw_Sub2(SwirlCloud_16 _stct)
        {
            _stct.intRo = (int)_stct.fRoTimes;
            _stct.PosX = AldeRen.Res.ScrW / 2f + AldeRen.Cir.c3600.x[_stct.intRo] * AldeRen.MovTimeHlp.TElps * _stct.Radius;
            _stct.PosY = AldeRen.Res.ScrH / 2f + AldeRen.Cir.c3600.y[_stct.intRo] * AldeRen.MovTimeHlp.TElps * _stct.Radius;
        }
        private void DrawHelper(Microsoft.Xna.Framework.Vector2 _pos, int _ranPicType, int _ro, Microsoft.Xna.Framework.Color _c, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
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

        private AldeRen.OTT ottIsOver = new AldeRen.OTT(5f);
    }
}
