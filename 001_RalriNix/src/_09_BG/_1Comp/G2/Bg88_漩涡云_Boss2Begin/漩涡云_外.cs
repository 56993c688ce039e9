/*
 * Animates a fixed-colour outer cloud swirl in which three rings of four cloud sprites each circle
 * the screen centre at the wider radii. Init builds every sprite within a narrow dark colour range
 * and must run before Draw. Each Draw then advances, places and renders all twelve sprites;
 * nothing here fades or stops them.
 */
namespace RalriNix._09_BG._1Comp.G2.Bg88_漩涡云_Boss2Begin
{
    public class 漩涡云_外
    {
        private const int num = 4;
        /// <summary>
        /// Start-index spacing, giving 0, 225, 450 and 675 for the four clouds of each ring.
        /// </summary>
        private const int num2 = 225;
        private const byte rgb_min = 42;
        private const byte rgb_max = 48;
        private const byte alpha_min = 230;
        private const byte alpha_max = 235;
        private const float roSpd = 2700f;
        private const int roLmt = 3599;
        private const int nextWaveLmt = 200;

        /// <summary>
        /// m1, m2 and m3 use r2, r3 and r4, that is 1.7, 1.5 and 1.3 times the scaled base radius.
        /// </summary>
        float r2 = 21000f * AldeRen.Res.W * 1.7f;
        float r3 = 21000f * AldeRen.Res.W * 1.5f;
        float r4 = 21000f * AldeRen.Res.W * 1.3f;

        SwirlCloud_16[] m1 = new SwirlCloud_16[num];
        SwirlCloud_16[] m2 = new SwirlCloud_16[num];
        SwirlCloud_16[] m3 = new SwirlCloud_16[num];

        public void Init()
        {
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
            for (int i = 0; i < num; i++)
            {
                // Each cloud advances and is placed before drawing; all three rings share start
                // indices and speed, so matching clouds stay aligned on one angle.
                Draw_Sub1(m1[i], 0.45f); Draw_Sub2(m1[i]);
                Draw_Sub1(m2[i], 0.45f); Draw_Sub2(m2[i]);
                Draw_Sub1(m3[i], 0.45f); Draw_Sub2(m3[i]);
                // Drawn from the narrowest ring m3 to the widest m1, so under an immediate sort
                // mode m1 lands on top.
                DrawHelper(m3[i].Pos, m3[i].RanPicType, m3[i].intRo, m3[i].c, _sb);
                DrawHelper(m2[i].Pos, m2[i].RanPicType, m2[i].intRo, m2[i].c, _sb);
                DrawHelper(m1[i].Pos, m1[i].RanPicType, m1[i].intRo, m1[i].c, _sb);
            }
        }
        private void Draw_Sub1(SwirlCloud_16 _stct, float _spd)
        {
            // The index gains 2700 * 0.45 = 1215 steps per unit of TElps, about 2.96 units per
            // lap.
            _stct.fRoTimes += AldeRen.MovTimeHlp.TElps * roSpd * _spd;
            if (_stct.fRoTimes > roLmt)
            {
                // Resets to 0 and re-rolls the texture, dropping any overshoot past roLmt.
                _stct.fRoTimes = 0;
                _stct.RanPicType = AldeRen.RanHlp.Int(0, 4);
            }
        }
        private void Draw_Sub2(SwirlCloud_16 _stct)
        {
            // intRo is set before the c3600 lookups here and in DrawHelper; roLmt keeps it at most
            // 3599.
            _stct.intRo = (int)_stct.fRoTimes;
            _stct.PosX = AldeRen.Res.ScrW / 2f + AldeRen.Cir.c3600.x[_stct.intRo] * AldeRen.MovTimeHlp.TElps * _stct.Radius;
            _stct.PosY = AldeRen.Res.ScrH / 2f + AldeRen.Cir.c3600.y[_stct.intRo] * AldeRen.MovTimeHlp.TElps * _stct.Radius;
        }
        private void DrawHelper(Microsoft.Xna.Framework.Vector2 _pos, int _ranPicType, int _ro, Microsoft.Xna.Framework.Color _c, Microsoft.Xna.Framework.Graphics.SpriteBatch _sb)
        {
            // Scale is 2*Res.W for every ring, so the wider rings differ only in distance from the
            // centre, not in sprite size.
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
}
