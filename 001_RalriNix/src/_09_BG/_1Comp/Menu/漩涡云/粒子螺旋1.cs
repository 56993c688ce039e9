/*
 * Plays a one-shot spiral of 100 particles. Particle i starts once the elapsed fTimes exceeds i *
 * 0.08. Each particle then turns two points that start 1800 steps apart, while its radius shrinks
 * from the screen width toward the centre and its scale shrinks to a floor. A particle stops when
 * its radius reaches rLmt, and the whole spiral stops once the last one does. Time advances only
 * inside Draw, by Cfg.ItvPlus / Res.W per call, so Init must run first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


//-------------粒子螺旋3--------------
namespace RalriNix._09_BG._1Comp.Menu.漩涡云
{
    public class 粒子螺旋1
    {
        private float fTimes = 0;
        public bool IsLast = false;
        private bool isOver = false;//1个构造周期结束了

        /// <summary>
        /// Release gap: particle 99 starts once fTimes passes 7.92, just before IsLast turns true
        /// at 8.
        /// </summary>
        private const float itv = 0.08f;//毫秒1周期3880
        
        //r半径螺旋
        private const float spd_Ro = 840.00006f;//30转
        
        /// <summary>
        /// Radius lost per unit of fTimes; going from ScrW 1280 down to rLmt 45 (Res.W 1) takes
        /// about 11.4 units.
        /// </summary>
        private const float spd_RDec = 108.00001f;
        /// <summary>
        /// Scale lost per unit of fTimes; a start of 2.4 reaches the 0.2 floor after about 6.9
        /// units.
        /// </summary>
        private const float spd_scaleDec = 0.32f;//最小0.2
        private float rLmt;

        //1个构造周期
        private const int count = 100; //个数
        private M粒子螺旋2[] listM = new M粒子螺旋2[count];

        public void Init()
        {
            IsLast = false;
            isOver = false;
            rLmt = 45 * AldeRen.Res.W;
            fTimes = 0;
            for (int i = 0; i < listM.Length; i ++)
            {
                listM[i] = new M粒子螺旋2();
                listM[i].Init();
            }
        }

        public void Draw(SpriteBatch _sb)
        {
            // isOver is set by IsOverChk, so once the last particle finishes, no more time passes
            // and nothing is drawn.
            if (isOver) return;
            IsOverChk();
            IsLastChk();
            fTimes += Cfg.ItvPlus / AldeRen.Res.W;
            for (int i = 0; i < count; i++)
                if (fTimes > i * itv) 
                    Draw_Sub(_sb, ref listM[i]);
        }

        private void Draw_Sub(SpriteBatch _sb, ref M粒子螺旋2 _m)
        {
            if (_m.isOver) return;
            //scale半径变小
            if (_m.scalePrm > 0.2f * AldeRen.Res.W)
                _m.scalePrm -= spd_scaleDec * Cfg.ItvPlus / AldeRen.Res.W;
            else
            {
                // Clamps any undershoot from the last decrement back to the floor.
                if (_m.scalePrm < 0.2f * AldeRen.Res.W) //scale最小值
                    _m.scalePrm = 0.2f * AldeRen.Res.W;
            }
            //左旋转
            _m.roL += Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
            // Reset to 0 rather than wrapped, keeping the index within 0..3599.
            if (_m.roL >= 3600) _m.roL = 0;
            _m.pL = AldeRen.Cir.c3600.cir[(int)_m.roL] * AldeRen.Res.W;
            //右旋转
            _m.roR += Cfg.ItvPlus / AldeRen.Res.W * spd_Ro;
            if (_m.roR >= 3600) _m.roR = 0;
            _m.pR = AldeRen.Cir.c3600.cir[(int)_m.roR] * AldeRen.Res.W;
            //draw
            if (_m.r > 0)
            {
                // r shrinks before drawing, so the first drawn radius is slightly under ScrW.
                _m.r -= Cfg.ItvPlus / AldeRen.Res.W * spd_RDec;//半径减小
                // Position = centre + table point * Res.W * r + a fixed random offset for each
                // point.
                Draw_Sub_1(_sb, AldeRen.Res.ScrCenter + _m.pL * _m.r + _m.pLAmend, _m.scalePrm, _m.cL);
                Draw_Sub_1(_sb, AldeRen.Res.ScrCenter + _m.pR * _m.r + _m.pRAmend, _m.scalePrm, _m.cR);
            }
            // Checked after drawing, so the frame that crosses rLmt is still drawn; after that the
            // early return skips the particle.
            _m.isOver = _m.r <= rLmt;//终止，赋值需在draw前
        }

        private void Draw_Sub_1(SpriteBatch _sb, Vector2 _p, float _scalePrm, int _cType)
        {
            // 0, 1 and 2 pick the red, green or blue particle draw; any other value draws nothing.
            switch (_cType)
            {
                case 0:
                    Game1.Ctt.cPtc.DrawR(_p, _scalePrm, _sb);
                    break;
                case 1:
                    Game1.Ctt.cPtc.DrawG(_p, _scalePrm, _sb);
                    break;
                case 2:
                    Game1.Ctt.cPtc.DrawB(_p, _scalePrm, _sb);
                    break;
            }
        }

        private void IsOverChk()
        {
            // The null check lets this run before Init fills the array.
            if (listM[listM.Length - 1] != null)
            {
                if(listM[listM.Length - 1].r <= rLmt)
                    isOver = true;
            }
        }

        private void IsLastChk()
        {
            // Turns true just after all 100 particles have been released, the last at 7.92.
            IsLast = fTimes > 8;
        }

        public bool ChkIsLast
        {
            get { return IsLast; }
        }
    }

    /// <summary>
    /// One spiral particle: its left and right points share radius and scale but each has its own
    /// angle, offset and colour type.
    /// </summary>
    class M粒子螺旋2//个体
    {
        public bool isOver = false;
        public float r;
        public Vector2 pL, pR;
        public float roL, roR;
        public int cL, cR;
        public float scalePrm;
        private const float scalePrm_Min = 2.4f;
        private const float scalePrm_Max = 2.7f;
        public Vector2 pLAmend, pRAmend;
        private const float pAmend = 15;

        public void Init()
        {
            // Runs before roL and roR are set below, so it reads their earlier values; Draw_Sub
            // recomputes pL and pR before any draw.
            pL = AldeRen.Cir.c3600.cir[(int)roL] * AldeRen.Res.W;
            pR = AldeRen.Cir.c3600.cir[(int)roR] * AldeRen.Res.W;
            // Start radius is the screen width, multiplying the Res.W-scaled table point.
            r = AldeRen.Res.ScrW;
            roL = 2250;
            roR = 450;
            scalePrm = AldeRen.RanHlp.Flt(scalePrm_Min, scalePrm_Max) * AldeRen.Res.W;
            isOver = false;
            // Each offset axis is random in -15..15, times Res.W.
            pLAmend = new Vector2(AldeRen.RanHlp.Flt(-15, pAmend), AldeRen.RanHlp.Flt(-15, pAmend)) * AldeRen.Res.W;
            pRAmend = new Vector2(AldeRen.RanHlp.Flt(-15, pAmend), AldeRen.RanHlp.Flt(-15, pAmend)) * AldeRen.Res.W;
            cL = AldeRen.RanHlp.Int(0, 3);
            cR = AldeRen.RanHlp.Int(0, 3);
        }
    }
}
