/*
 * Runs the player character (the Braver): its position, left/right lean animation, trail history,
 * collision rectangle and on-screen rendering, plus the cover-fire, bomb and break objects it
 * owns. The constructor builds the owned objects, and Init must follow before Update or Draw,
 * since Init creates the animation structs and trail lists and calls Init on each owned object.
 * Each frame, Update takes the touch position, shifts both trail lists, picks the normal, right or
 * left animation from horizontal movement and centres the collision rectangle. Draw then renders
 * the sprite style chosen by the active Cfg.IsOnPlay_G* flag, with magic circles or an arrow
 * around it that grow while K is held.
 */
namespace RalriNix._01_Braver
{
    using RalriNix._00_Hlp;
    using ContentSys;
    using ContentCtrl = ContentSys.ContentCtrl;
    using AldeRen;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using System;
    using System.Collections.Generic;

    public class FA
    {
        /// <summary>
        /// Per-frame textures for the second sprite style, read from the fa2 animation objects and
        /// indexed by the matching struct's CrtFrm in DrawSpriteBatch2_*.
        /// </summary>
        private List<Texture2D> t2_N { get { return fa2_N.fa.pic._01Texture; } }
        private List<Texture2D> t2_L { get { return fa2_L.fa.pic._01Texture; } }
        private List<Texture2D> t2_R { get { return fa2_R.fa.pic._01Texture; } }
        /// <summary>
        /// Ten-entry position history. Each Update feeds both lists, but this one shifts only when
        /// PReal differs from its first entry.
        /// </summary>
        public List<Vector2> ListLastFrame制动;
        public List<Vector2> ListLastFrame缩;
        public Vector2 PReal;
        /// <summary>
        /// isR and isL are never both true, and both false selects the normal animation.
        /// </summary>
        private bool isR;
        private bool isL;
        private ContentSys.FA.StctFrmAnime2 stctFA_N;
        private ContentSys.FA.StctFrmAnime2 stctFA_L;
        private ContentSys.FA.StctFrmAnime2 stctFA_R;
        private Texture2D tBraver;
        private Texture2D tBraverNoLine;
        /// <summary>
        /// 0 at the bottom of the screen and 1 at the top. With ScrH 800 and Y 600 this is (800 -
        /// 600) / 800 = 0.25.
        /// </summary>
        private float yRatio { get { return (Res.ScrH - PReal.Y)/Res.ScrH; } }
        private Rectangle rec2;
        private Vector2 og2;
        private Vector2 scale2;
        private Color c2;
        private FA1_Braver2Inv_Normal fa2_N;
        private FA1_Braver2Inv_L fa2_L;
        private FA1_Braver2Inv_R fa2_R;
        /// <summary>
        /// Shared rotation angle for the magic circles. Draw_Magic_Ro advances it and wraps it from
        /// past 10 back to 0.
        /// </summary>
        private float fMagicRo;
        private Vector2 pTmp = default(Vector2);
        /// <summary>
        /// Also reused, scaled by Res.V2, as the X offset of the second sprite drawn in the G4
        /// style.
        /// </summary>
        private const float fMagicRoLmt = 10f;
        private const float RealPos_Adj = 4;
        /// <summary>
        /// fK holds fKMin while K is up and climbs at fKPrm per unit of elapsed time while K is
        /// held, stopping once it reaches fKMax.
        /// </summary>
        private const float fKMin = 0.3f;
        private const float fKMax = 1.1f;
        private const float fKPrm = 26f;
        public bool IsDraw;
        private Vector2 pBefore = default(Vector2);
        /// <summary>
        /// Origin at the centre of a 32x48 frame, matching the frame size given to the three
        /// animation structs in Init.
        /// </summary>
        private Vector2 og1 = new Vector2(16, 24);
        private float fK = 0;
        private Vector2 lv4Braver2Amend = new Vector2();
        private FA_椭圆符咒 a1 = new FA_椭圆符咒(true);

        public void Init()
        {
            fK = fKMin;

            PReal = Game1.PBraverDef;
            isR = false;
            isL = false;
            IsDraw = false;

            // All three structs start with 40, the value Draw_Braver_1_Itv later restores as their
            // interval, and with 32x48 frames at the sheet coordinates from Ctt2DPrmDefine.
            stctFA_N = new ContentSys.FA.StctFrmAnime2(40, ContentCtrl.Ctt2DPrmDefine.X_FABraverNormal, ContentCtrl.Ctt2DPrmDefine.Y_FABraverNormal, 32, 48);
            stctFA_N.CrtFrm = 0;

            stctFA_L = new ContentSys.FA.StctFrmAnime2(40, ContentCtrl.Ctt2DPrmDefine.X_FABraverLeft, ContentCtrl.Ctt2DPrmDefine.Y_FABraverLeft, 32, 48);
            stctFA_L.CrtFrm = 0;

            stctFA_R = new ContentSys.FA.StctFrmAnime2(40, ContentCtrl.Ctt2DPrmDefine.X_FABraverRight, ContentCtrl.Ctt2DPrmDefine.Y_FABraverRight, 32, 48);
            stctFA_R.CrtFrm = 0;

            fa2_N = new FA1_Braver2Inv_Normal(9999);
            fa2_L = new FA1_Braver2Inv_L(9999);
            fa2_R = new FA1_Braver2Inv_R(9999);

            rec2 = fa2_N.fa.pic._02Rec;
            og2 = fa2_N.fa.pic._03Center;
            scale2 = fa2_N.fa.pic._04Scale;
            c2 = Color.White;

            a1.Init();

            ListLastFrame制动 = new List<Vector2>();
            ListLastFrame缩 = new List<Vector2>();
            // The 9999 entries are a marker. The first Update finds it in slot 0 and fills the
            // whole list with the current position.
            for (int i = 0; i < 10; i++)
            {
                ListLastFrame制动.Add(new Vector2(9999, 9999));
                ListLastFrame缩.Add(new Vector2(9999, 9999));
            }

            // These objects are created in the constructor, so the constructor must have run
            // before Init.
            this.Bomb.Init();
            BraverBreak.Init();

            副1_L1.Init();
            副1_L2.Init();
            副1_L3.Init();
            副1_R1.Init();
            副1_R2.Init();
            副1_R3.Init();

            副2_L1.Init();
            副2_L2.Init();
            副2_L3.Init();
            副2_R1.Init();
            副2_R2.Init();
            副2_R3.Init();

            副3_1.Init();
            副3_2.Init();
        }

        public Blt._2WaySystem Blt_2Way;

        public CoverFire._1Radiation.L1 副1_L1;
        public CoverFire._1Radiation.L2 副1_L2;
        public CoverFire._1Radiation.L3 副1_L3;
        public CoverFire._1Radiation.R1 副1_R1;
        public CoverFire._1Radiation.R2 副1_R2;
        public CoverFire._1Radiation.R3 副1_R3;

        public CoverFire._2Concentrate.L1 副2_L1;
        public CoverFire._2Concentrate.L2 副2_L2;
        public CoverFire._2Concentrate.L3 副2_L3;
        public CoverFire._2Concentrate.R1 副2_R1;
        public CoverFire._2Concentrate.R2 副2_R2;
        public CoverFire._2Concentrate.R3 副2_R3;

        public CoverFire._3Trace.TraceBlt1 副3_1;
        public CoverFire._3Trace.TraceBlt2 副3_2;

        public FA(Texture2D _tBraver, Texture2D _t)
        {
            fMagicRo = 0;

            tBraver = _tBraver;
            tBraverNoLine = _t;
            lv4Braver2Amend = Cfg.Lv4Braver2_PosAmend * Res.V2;
            this.Bomb = new Bomb.Ctrl();

            BraverBreak = new FA_Break();


            副1_L1 = new CoverFire._1Radiation.L1();
            副1_L2 = new CoverFire._1Radiation.L2();
            副1_L3 = new CoverFire._1Radiation.L3();
            副1_R1 = new CoverFire._1Radiation.R1();
            副1_R2 = new CoverFire._1Radiation.R2();
            副1_R3 = new CoverFire._1Radiation.R3();

            副2_L1 = new CoverFire._2Concentrate.L1();
            副2_L2 = new CoverFire._2Concentrate.L2();
            副2_L3 = new CoverFire._2Concentrate.L3();
            副2_R1 = new CoverFire._2Concentrate.R1();
            副2_R2 = new CoverFire._2Concentrate.R2();
            副2_R3 = new CoverFire._2Concentrate.R3();

            副3_1 = new CoverFire._3Trace.TraceBlt1();
            副3_2 = new CoverFire._3Trace.TraceBlt2();

            Blt_2Way = new Blt._2WaySystem();
        }

        public Bomb.Ctrl Bomb;
        public FA_Break BraverBreak;

        public float BltPowAdj
        {
            get
            {
                // Radiation and Concentrate scale bullet power by yRatio through BraverPow. Trace
                // and any other type give 1.
                switch (Cfg.eCoverFireType)
                {
                    case ECoverFireType.Radiation:
                        return BraverPow.BltPowAdj_散弹(yRatio);
                    case ECoverFireType.Concentrate:
                        return BraverPow.BltPowAdj_集束(yRatio);
                    case ECoverFireType.Trace:
                        return this.BltPowAdj_Trace();
                    default:
                        return 1;
                }
            }
        }

        private float BltPowAdj_Trace()
        {
            return 1f;
        }

        public void Draw_CoverFireSample(SpriteBatch _sb, Vector2 _p)
        {
            this.Draw_Braver_CoverFireSample(_sb, _p);
        }

        public void Draw(SpriteBatch _sb)
        {
            // With IsDraw false nothing is drawn, and the magic rotation does not advance either.
            if (!IsDraw) return;

            Draw_Magic_Ro();

            if (!Cfg.IsStatus_擦弹)
            {
                // Outside the graze state, the Braver and its effects share one position.
                pTmp = PReal;
                Draw_Braver(_sb, pTmp);
                Draw_非擦弹_按下减速K键时的逻辑(_sb);
                Draw_非擦弹_周身魔法效果逻辑(_sb);
            }
            else
            {
                pTmp = PReal;
                // In the graze state pTmp shakes by up to 4 units per axis (scaled by Res). Only
                // the effects drawn from pTmp shake; the Braver itself stays at PReal.
                pTmp.X += RanHlp.Flt(-4, 4) * Res.W;
                pTmp.Y += RanHlp.Flt(-4, 4) * Res.H;
                Draw_Braver(_sb, PReal);
                Draw_擦弹_按下减速K键时的逻辑(_sb);
            }
            DrawTxt(PReal);

            Game1.Ctt.Blt1.Draw_Sub1(PReal, 0.7f, _sb);
        }

        private void Draw_非擦弹_按下减速K键时的逻辑(SpriteBatch _sb)
        {
            if (InputChk.IsK)
            {
                // fK is checked before each step, so the last step can pass fKMax. From 0.3 with a
                // TElps of 0.0167, the steps give 0.734, then 1.168, and growth stops there.
                if (fK < fKMax) fK += MovTimeHlp.TElps * fKPrm;
                if (Cfg.IsOnPlay_G1 || Cfg.IsOnPlay_G2)
                {
                    // While K is held in G1 or G2, the circles are drawn here and again in
                    // Draw_非擦弹_周身魔法效果逻辑, so they appear twice per frame.
                    this.Draw_Magic_Inside(_sb, pTmp, fK);
                    this.Draw_Magic_Outside(_sb, pTmp, fK);
                }
                else if (Cfg.IsOnPlay_G3 || Cfg.IsOnPlay_G4 || Cfg.IsOnPlay_G4L)
                {
                    this.Draw_Arrow(_sb, pTmp, fK);
                }
                else if (Cfg.IsOnPlay_G5)
                {
                }
            }
            else
            {
                fK = fKMin;
            }
        }

        /// <summary>
        /// Draws the surrounding effect every frame whether or not K is held, at the current fK
        /// (0.3 when K is up).
        /// </summary>
        private void Draw_非擦弹_周身魔法效果逻辑(SpriteBatch _sb)
        {
            if (Cfg.IsOnPlay_G1 || Cfg.IsOnPlay_G2)
            {
                Draw_Magic_Inside(_sb, pTmp, fK);
                Draw_Magic_Outside(_sb, pTmp, fK);
            }
            else if (Cfg.IsOnPlay_G3 || Cfg.IsOnPlay_G4 || Cfg.IsOnPlay_G4L)
            {
                Draw_Arrow(_sb, pTmp, fK);
            }
            else if (Cfg.IsOnPlay_G5)
            {
            }
        }

        private void Draw_擦弹_按下减速K键时的逻辑(SpriteBatch _sb)
        {
            if (InputChk.IsK)
            {
                if (Cfg.IsOnPlay_G1 || Cfg.IsOnPlay_G2)
                {
                    // In the graze state fK is neither grown nor reset, so these draws use the
                    // value left by the last non-graze frame times fKMax. Each circle pair is
                    // drawn three times.
                    this.Draw_Magic_Inside(_sb, pTmp, fK * fKMax);
                    this.Draw_Magic_Outside(_sb, pTmp, fK * fKMax);
                    this.Draw_Magic_Inside(_sb, pTmp, fK * fKMax);
                    this.Draw_Magic_Outside(_sb, pTmp, fK * fKMax);
                    this.Draw_Magic_Inside(_sb, pTmp, fK * fKMax);
                    this.Draw_Magic_Outside(_sb, pTmp, fK * fKMax);
                }
                else if (Cfg.IsOnPlay_G3 || Cfg.IsOnPlay_G4 || Cfg.IsOnPlay_G4L)
                {
                    this.Draw_Arrow(_sb, pTmp, fK * fKMax);
                }
                else if (Cfg.IsOnPlay_G5)
                {
                }
            }
            // The graze flag is cleared after every graze frame, so the state lasts only while
            // something sets it again before each Draw.
            Cfg.IsStatus_擦弹 = false;
        }

        private void Draw_Braver(SpriteBatch _sb, Vector2 _p)
        {
            if (Cfg.IsOnPlay_G1 || Cfg.IsOnPlay_G2)
            {
                // G1/G2 draw from the single sheet tBraver by frame rectangle, after setting all
                // intervals back to 40.
                Draw_Braver_1_Itv();
                Draw_Braver_1(_sb, _p, Color.White);
            }
            else if (Cfg.IsOnPlay_G3)
            {
                Draw_Braver_2_Itv();
                Draw_Braver_2(_sb, _p);
            }
            else if (Cfg.IsOnPlay_G4 || Cfg.IsOnPlay_G4L)
            {
                // G4 layers both styles: first the per-frame-texture sprite, then the line-less
                // sheet sprite offset by (10, 7) * Res.V2, with tint and rotation taken from Cfg.
                // Both interval setters run in this order, so the normal animation's interval ends
                // each call at 40.
                Draw_Braver_2_Itv();
                Draw_Braver_2(_sb, _p);
                Draw_Braver_1_Itv();
                Draw_Braver_1_NoLine(_sb, _p + new Vector2(fMagicRoLmt, 7) * Res.V2, Cfg.Lv4Braver2_Color, Cfg.Lv4Braver2_Ro);
            }
            else if (Cfg.IsOnPlay_G5)
            {
            }
        }

        private void Draw_Braver_CoverFireSample(SpriteBatch _sb, Vector2 _p)
        {
            Draw_Braver_1_Itv();
            Draw_Braver_1(_sb, _p, Color.White);
        }

        private void Draw_Arrow(SpriteBatch _sb, Vector2 _p, float _scale)
        {
            a1.Draw(_sb, _p, _scale * 0.4f * Res.V2, E符咒Type._1Yellow);
        }

        // Draw
        private void Draw_Braver_1(SpriteBatch _sb, Vector2 _p, Color _c)
        {
            // Normal, right and left are checked in that order; Update never sets both flags.
            if (!isR && !isL) DrawSpriteBatch1(_p, stctFA_N.CrtRec, _sb, tBraver, _c);
            else if (isR) DrawSpriteBatch1(_p, stctFA_R.CrtRec, _sb, tBraver, _c);
            else if (isL) DrawSpriteBatch1(_p, stctFA_L.CrtRec, _sb, tBraver, _c);
        }

        private void Draw_Braver_1_NoLine(SpriteBatch _sb, Vector2 _p, Color _c, float _ro)
        {
            if (!isR && !isL) DrawSpriteBatch1(_p, stctFA_N.CrtRec, _sb, tBraverNoLine, _c, _ro);
            else if (isR) DrawSpriteBatch1(_p, stctFA_R.CrtRec, _sb, tBraverNoLine, _c, _ro);
            else if (isL) DrawSpriteBatch1(_p, stctFA_L.CrtRec, _sb, tBraverNoLine, _c, _ro);
        }

        private void Draw_Braver_2(SpriteBatch _sb, Vector2 _p)
        {
            // CrtFrm indexes the texture list directly, so it must stay below that list's Count.
            if (!isR && !isL) DrawSpriteBatch2_N(_p, stctFA_N.CrtFrm, _sb);
            else if (isR) DrawSpriteBatch2_R(_p, stctFA_R.CrtFrm, _sb);
            else if (isL) DrawSpriteBatch2_L(_p, stctFA_L.CrtFrm, _sb);
        }

        private void Draw_Braver_1_Itv()
        {
            // Writes only when the normal interval is not already 40. Coming back from G3, this
            // restores all three to 40.
            if (stctFA_N.itv != 40f)
            {
                stctFA_N.itv = 40f;
                stctFA_L.itv = 40f;
                stctFA_R.itv = 40f;
            }
        }

        public void Draw_Braver_2_Itv()
        {
            // Switches only from 40, and changes only the normal animation, to 55.555556; left and
            // right stay at 40.
            if (stctFA_N.itv == 40f)
            {
                stctFA_N.itv = 55.555556f;
                stctFA_L.itv = 40f;
                stctFA_R.itv = 40f;
            }
        }

        private void DrawTxt(Vector2 _p)
        {
            // The debug text shows Game1.Braver's BltPowAdj, drawn at _p.
            if (Cfg.IsEn_BraverDebug) Game1.Ctt.c.DrawT(Game1.sbMenuR, Game1.Braver.BltPowAdj.ToString(), _p, Color.Yellow, Res.V2);
        }

        // DrawSpriteBatch
        private void DrawSpriteBatch1(Vector2 _p, Rectangle _recCurFrm, SpriteBatch _sb, Texture2D _t, Color _c, float _ro)
        {
            // Scale is Res.W on both axes with origin og1, so _p is the sprite's centre.
            _sb.Draw(_t, _p, _recCurFrm, _c, _ro, og1, 1.00f * Res.W, SpriteEffects.None, 0);
        }

        private void DrawSpriteBatch1(Vector2 _p, Rectangle _recCurFrm, SpriteBatch _sb, Texture2D _t, Color _c)
        {
            _sb.Draw(_t, _p, _recCurFrm, _c, 0f, og1, 1.00f * Res.W, SpriteEffects.None, 0);
        }

        private void DrawSpriteBatch2_N(Vector2 _p, int _crtFrm, SpriteBatch _sb)
        {
            // The source rectangle, origin and scale were taken once in Init from fa2_N and are
            // shared by all three directions.
            _sb.Draw(t2_N[_crtFrm], _p, rec2, c2, 0f, og2, scale2, SpriteEffects.None, 0f);
        }

        private void DrawSpriteBatch2_R(Vector2 _p, int _crtFrm, SpriteBatch _sb)
        {
            _sb.Draw(t2_R[_crtFrm], _p, rec2, c2, 0f, og2, scale2, SpriteEffects.None, 0f);
        }

        private void DrawSpriteBatch2_L(Vector2 _p, int _crtFrm, SpriteBatch _sb)
        {
            _sb.Draw(t2_L[_crtFrm], _p, rec2, c2, 0f, og2, scale2, SpriteEffects.None, 0f);
        }

        // Draw_Magic
        private void Draw_Magic_Ro()
        {
            // The angle grows by 2 per unit of elapsed time and wraps to 0 once past 10.
            fMagicRo += MovTimeHlp.TElps * 2;
            if (fMagicRo > fMagicRoLmt) fMagicRo = 0f;
        }

        private void Draw_Magic_Inside(SpriteBatch _sb, Vector2 _p, float _scale)
        {
            // The inner circle turns with fMagicRo at 0.029 of _scale, and the outer one turns the
            // other way at 0.10. With fK 0.3 these give 0.0087 and 0.03, each times Res.V2.
            Game1.Ctt.cMagic.Draw_Magic4_27481859(_p, _sb, Color.White, fMagicRo, _scale * 0.029f * Res.V2);
        }

        private void Draw_Magic_Outside(SpriteBatch _sb, Vector2 _p, float _scale)
        {
            Game1.Ctt.cMagic.Draw_Magic4_27599954(_p, _sb, Color.White, -fMagicRo, _scale * 0.10f * Res.V2);
        }

        public void Update(Vector2 _touchPosThisFrm, ref Rectangle _recBraver)
        {
            // PReal follows the touch only when BraverCollChk allows movement. Otherwise the
            // trails record a still position.
            if (BraverCollChk.IsMovBraver) PReal = _touchPosThisFrm;

            #region Set 0 List --> P

            //Set 0
            if (ListLastFrame制动[0].X == 9999)
            {
                for (int i = 0; i < ListLastFrame制动.Count; i++) ListLastFrame制动[i] = PReal;
            }

            // Shifting only on change makes this list hold the last ten different positions.
            // ListLastFrame缩 below shifts on every call, so it holds the last ten frames even
            // while still.
            if (ListLastFrame制动[0] != PReal)
            {
                for (int i = ListLastFrame制动.Count - 1; i >= 1; i--) ListLastFrame制动[i] = ListLastFrame制动[i - 1];
                ListLastFrame制动[0] = PReal;
            }

            //Set 0
            if (ListLastFrame缩[0].X == 9999)
            {
                for (int i = 0; i < ListLastFrame缩.Count; i++) ListLastFrame缩[i] = PReal;
            }
            for (int i = ListLastFrame缩.Count - 1; i >= 1; i--) ListLastFrame缩[i] = ListLastFrame缩[i - 1];
            ListLastFrame缩[0] = PReal;

            #endregion

            #region FrmAs Out

            // Compares with last frame's X: a larger X picks the right animation, a smaller one
            // the left, and no change the normal one. The animation being left is rewound to frame
            // 0 so it starts from the beginning next time.
            if (pBefore.X != PReal.X)
            {
                if (pBefore.X - PReal.X < 0)
                {
                    isL = false;
                    isR = true;
                    stctFA_L.CrtFrm = 0;
                }
                else
                {
                    isL = true;
                    isR = false;
                    stctFA_R.CrtFrm = 0;
                }
            }
            else
            {
                isL = false;
                isR = false;
                stctFA_R.CrtFrm = 0;
                stctFA_L.CrtFrm = 0;
            }

            // Only X is stored, so vertical movement never changes the animation.
            pBefore.X = PReal.X;

            if (!isR && !isL) Update_Sub_N();
            else if (isR) Update_Sub_R();
            else if (isL) Update_Sub_L();

            #endregion

            // Centres the rectangle on PReal rounded to whole pixels. For example, X 100.6 with
            // width 20 gives 101 - 10 = 91. Game1.RecBraver_Big gets the same corner.
            _recBraver.X = Convert.ToInt32(Math.Round(PReal.X, 0)) - _recBraver.Width / 2;
            _recBraver.Y = Convert.ToInt32(Math.Round(PReal.Y, 0)) - _recBraver.Height / 2;

            Game1.RecBraver_Big.X = _recBraver.X;
            Game1.RecBraver_Big.Y = _recBraver.Y; 
        }

        private void Update_Sub_N()
        {
            // The normal animation advances by Game1.TimeSpan_Milli on every Update where it is
            // selected.
            stctFA_N.Update(Game1.TimeSpan_Milli);
        }

        private void Update_Sub_R()
        {
            // Left and right animations stop at their last frame and hold it while the movement
            // continues.
            if (stctFA_R.CrtFrm != stctFA_R.FrmCount - 1) stctFA_R.Update(Game1.TimeSpan_Milli);
        }

        private void Update_Sub_L()
        {
            if (stctFA_L.CrtFrm != stctFA_L.FrmCount - 1) stctFA_L.Update(Game1.TimeSpan_Milli);
        }
    }
}
