/*
 * Builds the three parts of a crystal enemy and two particle effects around it. The constructor
 * creates each part's EnyFA with a very large HP value and one fixed colour, while Init creates
 * the Path objects that move and draw those parts, so Init must run before any path is used. Only
 * the outer part is exposed through IsHp0, RealPos and Hp. Crystal_Ptc_Round keeps 360 particles
 * orbiting a given point, each with its own random speed and size.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using System;
using AldeRen;
using EnyFA = RalriNix._043_FA._1.FA1C;

//TestCrystal

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl.Eny
{
    using Path = RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Path.Path0;
    public class Crystal
    {
        /// <summary>
        /// Shared scale for the three sprites, their position offsets and both particle rings.
        /// </summary>
        const float scalePrm = 0.65f;
        static Color c引导水晶 = new Color(100, 100, 100, 150);
        static Color c地球 = new Color(50, 5, 5, 5);
        static Color c引导水晶外围 = new Color(100, 100, 100, 150);

        static Color cPtc1 = new Color(100, 100, 100, 100);
        static Color cPtc2 = new Color(80, 80, 80, 80);

        //引导水晶
        EnyFA fa引导水晶;
        Vector2 pos_引导水晶;
        public Path path_引导水晶;
        Vector2 posAmend_引导水晶;

        //地球
        EnyFA fa地球;
        Vector2 pos_地球;
        public Path path_地球;
        Vector2 posAmend_地球;

        //引导水晶外围
        EnyFA fa引导水晶外围;
        Vector2 pos_引导水晶外围;
        public Path path_引导水晶外围;
        Vector2 posAmend_引导水晶外围;



        public bool IsHp0 { get { return path_引导水晶外围.IsHp0; } }
        public Vector2 RealPos { get { return path_引导水晶外围.RealPos; } }
        public string Hp { get { return path_引导水晶外围.eny1.HP.ToString(); } }


        Vector2 v2Base = Vector2.Zero;





        #region ptc
        public Crystal_Ptc_Round ptc圆 = new Crystal_Ptc_Round(scalePrm, cPtc1);
        public Crystal_Ptc_Center ptc中心 = new Crystal_Ptc_Center(scalePrm, cPtc2);
        #endregion






        public Crystal()
        {
            //引导水晶
            fa引导水晶 = new EnyFA(AldeRen.Hp._999999, Game1.Ctt.c引导水晶.Pic, scalePrm);
            // Both step-2 colours are set to the same value, so switching between them changes
            // nothing.
            fa引导水晶.hpColorCtrl_Step2.cWhite = c引导水晶; fa引导水晶.hpColorCtrl_Step2.cRed = c引导水晶;
            pos_引导水晶 = new Vector2(8 * Res.W, -11 * Res.H);
            // Offset passed to the Path in Init: (8, -11) scaled per axis by Res.V2 and by 0.65,
            // e.g. (5.2, -7.15) when Res.V2 is (1, 1).
            posAmend_引导水晶 = new Vector2(8, -11) * Res.V2 * scalePrm;
            //地球
            fa地球 = new EnyFA(AldeRen.Hp._999999, Game1.Ctt.c水晶地球.Pic, scalePrm);
            fa地球.hpColorCtrl_Step2.cWhite = c地球; fa地球.hpColorCtrl_Step2.cRed = c地球;
            pos_地球 = new Vector2(13 * Res.W, -15 * Res.H);
            posAmend_地球 = new Vector2(13, -15) * Res.V2 * scalePrm;
            //引导水晶外围
            fa引导水晶外围 = new EnyFA(AldeRen.Hp._999999, Game1.Ctt.c引导水晶外围.Pic, scalePrm);
            fa引导水晶外围.hpColorCtrl_Step2.cWhite = c引导水晶外围; fa引导水晶外围.hpColorCtrl_Step2.cRed = c引导水晶外围;
            pos_引导水晶外围 = Vector2.Zero;
            // The outer part gets no offset; zero times any scale stays zero.
            posAmend_引导水晶外围 = Vector2.Zero * scalePrm;
        }
        /// <summary>
        /// Called from Init.InitPrm; replaces all three Path objects, so a previous run's Path
        /// state is discarded, while the EnyFA objects from the constructor are reused. It also
        /// resets both particle rings.
        /// </summary>
        public void Init()
        {
            ptc圆.Init(); ptc中心.Init();

            v2Base = Res.ScrCenter;

            path_引导水晶 = new Path(fa引导水晶, Spd.E0200, 0, 0, posAmend_引导水晶); path_引导水晶.SetNoAddBlts();
            path_地球 = new Path(fa地球, Spd.E0200, 0, 0, posAmend_地球); path_地球.SetNoAddBlts();

            path_引导水晶外围 = new Path(fa引导水晶外围, Spd.E0200, 0, 0, posAmend_引导水晶外围); path_引导水晶外围.SetNoAddBlts();
        }
        public void Draw(SpriteBatch _sb)
        {
        }
    }

    #region ptc
    /// <summary>
    /// Ring of Count particles orbiting a centre point; each particle holds an angle index into
    /// Cir.c0360.cir, advanced every Draw by its own speed.
    /// </summary>
    public class Crystal_Ptc_Round
    {
        public bool IsOver = false;

        public const int Count = 360;
        const float RPrm = 110f;

        /// <summary>
        /// Poss uses (9999, 9999) as a not-placed-yet marker, set in Init.
        /// </summary>
        Vector2[] Poss = new Vector2[Count];
        float[] Poss_cir = new float[Count];
        float[] Poss_cir_RanSpdPrm = new float[Count];
        float[] Scales = new float[Count];
        float[] SpdPrms = new float[Count];

        AldeRen.OTT ott_1 = new AldeRen.OTT(1);

        float scalePrm = 1;
        Color c;
        /// <summary>
        /// Random speeds and sizes are drawn once here, not in Init, so a reused ring keeps the
        /// same pattern. Particle i starts at angle index i, so the ring starts evenly filled.
        /// </summary>
        public Crystal_Ptc_Round(float _scalePrm, Color _c)
        {
            c = _c;

            scalePrm = _scalePrm;
            for (int i = 0; i < Count; i++)
            {
                Poss_cir[i] = i;//开始位置
                Poss_cir_RanSpdPrm[i] = AldeRen.RanHlp.Flt(2, 4);
                Scales[i] = AldeRen.RanHlp.Flt(0.3f, 0.8f);
                SpdPrms[i] = AldeRen.RanHlp.Flt(30, 120);
            }
        }
        /// <summary>
        /// Must run before the first Draw: it clears IsOver, which Ctrl sets when the outer
        /// crystal's HP hits zero, and marks every position as unplaced.
        /// </summary>
        public void Init()
        {
            IsOver = false;
            ott_1.Init();
            for (int i = 0; i < Count; i++) Poss[i] = new Vector2(9999, 9999);
        }
        public void Draw(SpriteBatch _sb, Vector2 _pos)
        {
            // Once IsOver is set, angles stop advancing and nothing is drawn.
            if (IsOver) return;

            for (int i = 0; i < Count; i++)
            {
                // Speeds are 30 to 120 per unit of TElps; reaching 359 wraps to 0, so the rounded
                // index below stays within 0..359 (e.g. 358.6 rounds to 359).
                Poss_cir[i] += MovTimeHlp.TElps * SpdPrms[i];
                if (Poss_cir[i] >= 359) Poss_cir[i] = 0;
            }

            if (Poss[0].X == 9999 && Poss[0].Y == 9999)
            {
                for (int i = 0; i < Count; i++) Poss[i] = _pos + Cir.c0360.cir[i] * RPrm * scalePrm * Res.V2;
            }
            // Radius is RPrm * scalePrm = 110 * 0.65 = 71.5, then scaled per axis by Res.V2.
            for (int i = 0; i < Count; i++) Poss[i] = _pos + Cir.c0360.cir[Convert.ToInt32(Poss_cir[i])] * RPrm * scalePrm * Res.V2;

            // Each particle's size is its random 0.3 to 0.8 times scalePrm, e.g. 0.5 * 0.65 =
            // 0.325.
            for (int i = 0; i < Count; i++) Game1.Ctt.c.DrawDarkPtc(_sb, Poss[i], Scales[i] * scalePrm, c);

        }
    }

    #endregion


}
