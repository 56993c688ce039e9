/*
 * Loads a fixed set of 2D art and one sprite font through the inherited content manager, adding
 * Prefix1 in front of every asset path, and exposes small wrappers that draw them with
 * SpriteBatch. Each asset is kept either as a bare Texture2D or as a PicM_OnePic record holding
 * texture, source rectangle, center and a base scale already multiplied by ResScale_V2. The
 * constructor calls every Init_ method once, so all fields are filled before any draw method can
 * read them. Draw calls must happen between the caller's SpriteBatch.Begin and End, and most of
 * them tint with the shared white c at layer depth 0. Animated effects read the current frame
 * rectangle from anime1图所有帧; this class only reads those frames and never advances them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using System.Collections.Generic;
using ContentSys.ContentCtrl.Ctt;

namespace ContentSys.ContentCtrl
{
	/// <summary>
	/// Resource holder derived from BaseContentMgr; Prefix1, ResScale_V2 and cttMgr are the
	/// inherited fields that every Init_ method reads.
	/// </summary>
	public class Ctt2D : BaseContentMgr
	{	
		public Title title;
		/// <summary>
		/// Frame state for the explosion, shock wave and laser sheets; created in the constructor
		/// before any texture is loaded, and read by Braver爆炸, Braver冲击波 and DrawBLaserFA.
		/// </summary>
		public Anime_1图所有帧 anime1图所有帧;

        /// <summary>
        /// Its texture is the shared bullet sheet table1; draw菱形红 and draw菱形紫 use only that texture
        /// and take their rectangles, center and scale from Ctt2DPrmDefine instead of this record's
        /// own rectangle and scale.
        /// </summary>
        public PicM_OnePic 弹幕姐妹素材;

        /// <summary>
        /// Read by DrawMagic1 through the 128x128 cell at (128,80); Init_Leaf loads the same asset
        /// name, and ContentManager hands back its cached texture for a repeated name.
        /// </summary>
        public Texture2D Magic1;
		public Rectangle recMagic1 = new Rectangle(128, 80, 128, 128);
		/// <summary>
		/// Exactly half of the 128x128 cell in recMagic1, so DrawMagic1 rotates and scales around
		/// the middle of that cell.
		/// </summary>
		public Vector2 v2CenterMagic1 = new Vector2(64,64);

        public Texture2D SquareLaser;

        public Texture2D ExplosionA_rb_10F_xp;//传送门开启中心方块产生的爆炸冲击

        public Texture2D Wave01_bw_xp;//NextBlock的爆炸波冲击

        /// <summary>
        /// Init_Shadow2D sets Shadow2DRec and Shadow2DCenter from the loaded texture's full width
        /// and height.
        /// </summary>
        public Texture2D Shadow2D;//所有的阴影 用Rectangle截取的中间部分 （Texture很大）
		public Rectangle Shadow2DRec;
		public Vector2 Shadow2DCenter;

		public PicM_OnePic Leaf;

        public PicM_OnePic MissionComplete;//全money清掉界面
        public PicM_OnePic Alert;//老板出现界面

        public SpriteFont fontCH;

		#region 一图切图

		public Texture2D LaserA_xp;
        public PicM_OnePic 正面闭眼;
        public PicM_OnePic 正面睁眼;

        #endregion

        #region 颜色定义

        /// <summary>
        /// Default tint for draw methods that take no color; white leaves the texture's colors
        /// unchanged.
        /// </summary>
        Color c = Color.White;
        Color cEffArcade1 = new Color(100, 100, 100, 100);
        Color cEffArcade2 = new Color(50, 50, 50, 255);
        /// <summary>
        /// Used by DrawEff_Arcade. Components are bytes in R,G,B,A order and the tint multiplies
        /// the texel, so 50 keeps about 50/255 ≈ 0.2 of each channel.
        /// </summary>
        Color cEffArcade3 = new Color(50, 50, 50, 50);

        Color cEffArcade4 = new Color(255, 255, 255, 255);
        Color cEffArcade5 = new Color(200, 200, 200, 200);
        Color cEffArcade6 = new Color(100, 100, 100, 70);
        static Color cShadow = new Color(255, 255, 255, 45);
        /// <summary>
        /// Static, so one value is shared by every instance; DrawShadow2D_Big tints with it, and
        /// its alpha of 90 out of 255 is about 35 percent.
        /// </summary>
        static Color cShadow_Big = new Color(255, 255, 255, 90);

        #endregion

        #region 选关界面的图片显示

        public PicM_OnePic ArcadeEffect1;//气泡容器效果图

        public PicM_OnePic Background1;

		public PicM_OnePic DarkPtc;//黑色金币效果
		public PicM_OnePic PinkBlt;//粉色炮弹

		public PicM_OnePic 羽毛1;//大休息背景效果
		public PicM_OnePic 羽毛2;//大休息背景效果

		public PicM_OnePic 符咒1;//大选关界面效果1
		public PicM_OnePic 符咒2;//大选关界面效果2

		public Texture2D BreakFire01;//大选关界面中绽放之后爆炸开的火花纹理

		public Texture2D RedLine;//红色线条
		public Texture2D BlueLine;//蓝色线条

        //3个5位寻路的龙部分
        public PicM_OnePic DragonBody_Red;
        public PicM_OnePic DragonBody_Blue;

		/// <summary>
		/// Holds five clouds in the order CL04, CL05, CL07, CL12, CL13; DrawCloud001 to
		/// DrawCloud005 read indices 0 to 4, so the list must keep this order.
		/// </summary>
		public List<PicM_OnePic> Cloud_4_5_7_12_13;//低云层 天空1

        public Texture2D Braver;//正面图片 有线
        public Texture2D BraverNoLine;//无线 宽脸
        

        public PicM_OnePic Icon_妹;//妹妹Icon
        public PicM_OnePic Icon_姐;//姐姐Icon

		/// <summary>
		/// Init_RightMenu gives both menu records a zero center and origin, so they are placed by
		/// their top-left corner rather than their middle.
		/// </summary>
		public PicM_OnePic MenuR1;//美军菜单右侧 魔法和Silver Ball键都是图片 只有返回键是文字
		public PicM_OnePic MenuR2;//右侧背景图1上半部分属于四角，下半部分长度根据文字多少自动伸长
        public PicM_OnePic White;//白色Idle效果（测试ing放大缩小）
        public PicM_OnePic Black;//黑色Idle效果（测试ing放大缩小）
		public PicM_OnePic Keyboard2;//键盘按键设置Idle效果（测试ing放大缩小）
		public PicM_OnePic Gamepad1;//手柄按键设置Idle效果（测试ing放大缩小）

		#endregion
        #region 故事关卡触发图片

        public Texture2D G1_3DBg;//背景加的3D效果 小三角

        #endregion

        #region 故事关卡切换的魔法阵

        /// <summary>
        /// Filled by Init_MagicG1 with eleven entries: indices 0 to 8 are the gear pictures at base
        /// scale 0.07, and 9 and 10 are two direction images at 0.28. DrawArrowRed reads index 10.
        /// </summary>
        public List<PicM_OnePic> MagicG1;//齿轮切换魔法阵1
        #endregion

        #region BOSS关卡 旋转向的魔法阵

        public PicM_OnePic Magic2;//旋转向的魔法阵

        #endregion

        #region BOSS关卡 花量绽放效果
        //最大直径 55像素

        public PicM_OnePic Flower1_1;
		/// <summary>
		/// Flower1_1 to Flower1_8 all get base scale 0.025 times ResScale_V2 and are picked by
		/// number in DrawFlowerRan.
		/// </summary>
		public PicM_OnePic Flower1_2;
		public PicM_OnePic Flower1_3;
		public PicM_OnePic Flower1_4;
		public PicM_OnePic Flower1_5;
		public PicM_OnePic Flower1_6;
		public PicM_OnePic Flower1_7;
		public PicM_OnePic Flower1_8;
        #endregion

        /// <summary>
        /// Loads all content during construction; a missing asset makes ContentManager.Load throw,
        /// and then construction fails.
        /// </summary>
        public Ctt2D(
			string _Prefix1,
			Vector2 _ResScale_V2,
			ContentManager _cttMgr)
			: base(
				_Prefix1,
				_ResScale_V2,
				_cttMgr)
		{			
            anime1图所有帧 = new Anime_1图所有帧();
			// Sets the three inherited fields again after the base call, so the Init_ calls below
			// read exactly the values passed to this constructor.
			Prefix1 = _Prefix1;
			ResScale_V2 = _ResScale_V2;
			cttMgr = _cttMgr;

			// Each Init_ call writes only its own fields, so their order does not change the
			// result; only anime1图所有帧 has to exist before drawing, and it is created above.
			Init_Magic2 ();
			Init_MagicG1 ();
			Init_Flower1();
			Init_Font ();
			Init_Laser ();
            Init_SquareLaser ();
			Init_符咒1();
			Init_羽毛 ();
            Init_BreakFire01();
            Init_RedLineBlueLine();

            Init_Magic1();

			Init_Background1 ();
			Init_正面闭眼睁眼 ();
            Init_Braver爆炸效果();
            Init_冲击波();
            Init_DragonBody();
			Init_CloudPic ();
			Init_Braver ();
			Init_Icon_妹 ();
			Init_Icon_姐 ();
			Init_DarkPtc ();
			Init_PinkBlt ();
            Init_Shadow2D();
            Init_ArcadeEffect1();
            Init_RightMenu();
            Init_Keyboard2();
            Init_GamePad1();
            Init_Black();
            Init_White();
            Init_G1_3dBg();
            Init_弹幕姐妹素材();
            Init_Leaf();
            Init_净化完毕();
            Init_Alert();
		}

        /// <summary>
        /// The stored rectangle is a 32x32 cell at (0,56) with its center at (16,16), and the base
        /// scale is 0.8 times ResScale_V2.
        /// </summary>
        private void Init_弹幕姐妹素材()
        {
            弹幕姐妹素材 = new PicM_OnePic();
            弹幕姐妹素材._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Bullet/table1");
            弹幕姐妹素材._02Rec = new Rectangle(0, 56, 32, 32);
            弹幕姐妹素材._03Center = new Vector2(16, 16);
            弹幕姐妹素材._04Scale = 0.8f*ResScale_V2;
        }
        /// <summary>
        /// Draws the rhombus cell at index 0 of Ctt2DPrmDefine.TexTable1_Rhombus_Rec with a fixed
        /// scale of 1.2 times ResScale_V2; at ResScale (1,1) that is 1.2 on both axes. The stored
        /// 0.8 base scale is not used here.
        /// </summary>
        public void draw菱形红(Vector2 _p, float _ro, SpriteBatch _sb)
        {
         _sb.Draw(弹幕姐妹素材._01Texture,
                             _p, Ctt2DPrmDefine.TexTable1_Rhombus_Rec[0],
                             c
                             , _ro
                              , Ctt2DPrmDefine.TexTable1_Rhombus_Center, 1.2f * ResScale_V2,
                             SpriteEffects.None, 0
                             );
        }
        /// <summary>
        /// Same as draw菱形红, but takes the rhombus cell at index 6 of the same rectangle table.
        /// </summary>
        public void draw菱形紫(Vector2 _p, float _ro, SpriteBatch _sb)
        {
            _sb.Draw(弹幕姐妹素材._01Texture,
                                _p, Ctt2DPrmDefine.TexTable1_Rhombus_Rec[6],
                                c
                                , _ro
                                 , Ctt2DPrmDefine.TexTable1_Rhombus_Center, 1.2f * ResScale_V2,
                                SpriteEffects.None, 0
                                );
        }
        private void Init_Magic1()
		{
			Magic1 = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Effect2D/Magic1");
		}
		/// <summary>
		/// The caller's _scale is used as given and is not multiplied by ResScale_V2, so resolution
		/// scaling is the caller's job.
		/// </summary>
		public void DrawMagic1(SpriteBatch _sb, Vector2 _p, float _ro, Vector2 _scale)
		{
			_sb.Draw(Magic1, _p,
				recMagic1, c, _ro,
                v2CenterMagic1, _scale, SpriteEffects.None, 0);
		}

        private void Init_SquareLaser()
        {
            SquareLaser = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Effect2D/TextureLaser");
        }
        /// <summary>
        /// The caller supplies the source rectangle, tint, rotation and origin; _og goes into
        /// SpriteBatch.Draw's scale slot and _center is the origin.
        /// </summary>
        public void DrawSLaser( SpriteBatch _sb, Vector2 _p, float _ro, Color _c,
            Vector2 _og,
            Rectangle _rect, Vector2 _center
            )
        {
            _sb.Draw(SquareLaser, _p,
               _rect, _c, _ro,
               _center, _og, SpriteEffects.None, 0);
        }
        private void Init_Braver爆炸效果()
		{//TEX_Effect2D/explosionA_rb_10F_xp
			ExplosionA_rb_10F_xp = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Effect2D/explosionA_rb_10F_xp");
		}
		/// <summary>
		/// Draws the current frame of the 10-frame explosion sheet at scale 1 and no rotation,
		/// around the origin kept in anime1图所有帧; repeated calls show the same frame until that
		/// frame state moves on.
		/// </summary>
		public void Braver爆炸(SpriteBatch _sb, Vector2 _p)
		{
			_sb.Draw(
				ExplosionA_rb_10F_xp, _p,
				anime1图所有帧.stctFAExplA_rb_10F_xp.CrtRec, c, 0,
				anime1图所有帧.v2ExplA_rb_10F_xp_Origin, 1, SpriteEffects.None, 0);
		}
		private void Init_冲击波()
		{
			Wave01_bw_xp = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Effect2D/wave01_bw_xp");
		}
        /// <summary>
        /// Like Braver爆炸, but reads the shock-wave frame state and draws at a fixed scale of 2.5,
        /// again without ResScale_V2.
        /// </summary>
        public void Braver冲击波(SpriteBatch _sb, Vector2 _p)
        {

            _sb.Draw(
            Wave01_bw_xp, _p,
                anime1图所有帧.stctFAWave01_bw_xp.CrtRec, c, 0, anime1图所有帧.v2Wave01_bw_xp_Origin, 2.5f, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Center uses float division, so an odd size stays exact: a 129-pixel-wide texture gets x
        /// = 64.5.
        /// </summary>
        private void Init_Shadow2D()
		{
			Shadow2D = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Effect2D/Shadow");
			Shadow2DCenter = new Vector2 (Shadow2D.Width/2f, Shadow2D.Height/2f);
			Shadow2DRec = new Rectangle (0, 0, Shadow2D.Width, Shadow2D.Height);
		}
		/// <summary>
		/// The final scale multiplies component by component: shadowScale (1.5,0.5) × 1.7 =
		/// (2.55,0.85), then × _scale × ResScale_V2. With both at (1,1) the shadow is 2.55 times as
		/// wide and 0.85 times as tall as the texture, which makes a flat ellipse.
		/// </summary>
		public void DrawShadow2D_Big(Vector2 _p, Vector2 _scale, SpriteBatch _sb)
		{
			_sb.Draw (
				Shadow2D, _p, Shadow2DRec, cShadow_Big,
				0, Shadow2DCenter, shadowScale * 1.7f*_scale *ResScale_V2, SpriteEffects.None, 0);
		}
 		/// <summary>
 		/// Reuses the Magic1 asset and cuts the 32x32 cell at (32,224), centered at (16,16).
 		/// </summary>
 		private void Init_Leaf()
		{
			Leaf = new PicM_OnePic ();
			Leaf._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Effect2D/Magic1");
			Leaf._02Rec = new Rectangle(32, 224, 32, 32);
			Leaf._03Center = new Vector2(16, 16);
			Leaf._04Scale=1*ResScale_V2 ;
        }
        /// <summary>
        /// _og is a uniform float scale that replaces Leaf._04Scale, so ResScale_V2 is not applied
        /// unless the caller folds it in.
        /// </summary>
        public void DrawLeaf(SpriteBatch _sb, Vector2 _p, float _ro, float _og)
        {
            _sb.Draw(Leaf._01Texture, _p, Leaf._02Rec, c, _ro, Leaf._03Center, _og, SpriteEffects.None, 0);
        }
        /// <summary>
        /// Whole-texture rectangle, with the origin 186 pixels from the left edge and halfway down,
        /// so a draw position marks that point rather than the image's middle. There is no
        /// dedicated draw method; callers pass the record to DrawPublic or drawpicModel.
        /// </summary>
        private void Init_净化完毕()
        {
            MissionComplete = new PicM_OnePic();
            MissionComplete._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_BG/MissionComplete");
            MissionComplete._02Rec = new Rectangle(0, 0, MissionComplete._01Texture.Width, MissionComplete._01Texture.Height);
            MissionComplete._03Center = new Vector2(186, MissionComplete._01Texture.Height/2f);
            MissionComplete._04Scale = 1 * ResScale_V2;
        }

        /// <summary>
        /// Same layout as MissionComplete: full texture, origin at x 186 and half the height, base
        /// scale ResScale_V2.
        /// </summary>
        private void Init_Alert()
        {
            Alert = new PicM_OnePic();
            Alert._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_BG/Alert");
            Alert._02Rec = new Rectangle(0, 0, Alert._01Texture.Width, Alert._01Texture.Height);
            Alert._03Center = new Vector2(186, Alert._01Texture.Height / 2f);
            Alert._04Scale = 1 * ResScale_V2;
        }


        private void Init_Font()
		{
			fontCH =
				cttMgr.Load<SpriteFont>(Prefix1 + "SpriteFontCh");
		}
        /// <summary>
        /// Skips a null string. Any exception from DrawString, such as a character the font cannot
        /// draw or a call outside Begin/End, is caught and dropped, so the text simply does not
        /// appear.
        /// </summary>
        public void DrawT(SpriteBatch _sb
           , string _str
       , Vector2 _p, Color _c, 
            
            Vector2 _scale)
        {
            try
            {
                if (_str != null)
                {
                    _sb.DrawString(fontCH, _str, _p, _c, 0, Vector2.Zero, _scale, SpriteEffects.None, 0);
                }
            }
            catch {
            }
        }
        /// <summary>
        /// Argument order differs from the other DrawT (position before string). This overload has
        /// no null check or catch, and it multiplies the uniform _scale by Res.W.
        /// </summary>
        public void DrawT(SpriteBatch _sb
            , Vector2 _p, string _s, Color _c, float _scale)
		{
			_sb.DrawString (
				fontCH, _s,
				_p, _c, 0, Vector2.Zero, _scale*Res.W, SpriteEffects.None, 0);
		}
		private void Init_Laser()
		{
			LaserA_xp = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Bullet/LaserA_xp");
		}
		/// <summary>
		/// i picks one entry of the stctFALaserA_xp frame-state array, so it must be a valid index
		/// into that array; every entry shares the same origin, and _og is the scale vector.
		/// </summary>
		public void DrawBLaserFA(SpriteBatch _sb, Vector2 _p, float _ro, Vector2 _og, int i)
		{
            _sb.Draw(
				LaserA_xp, _p,
				anime1图所有帧.stctFALaserA_xp[i].CrtRec, c, _ro, anime1图所有帧.v2LaserA_xp_Origin, _og, SpriteEffects.None, 0);
		}

		/// <summary>
		/// Both face pictures use their full texture, their exact center and base scale 0.7 times
		/// ResScale_V2, so the open-eye and closed-eye images line up when swapped at the same
		/// position.
		/// </summary>
		private void Init_正面闭眼睁眼()
		{
			正面闭眼 = new PicM_OnePic ();
			正面闭眼._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Character/Braverzhengmianjingzhibiyan");
			正面闭眼._02Rec =new Rectangle(0,0,正面闭眼._01Texture.Width,正面闭眼._01Texture.Height);
			正面闭眼._03Center=new Vector2(正面闭眼._01Texture.Width/2f,正面闭眼._01Texture.Height/2f) ;
			正面闭眼._04Scale=0.7f*ResScale_V2;

			正面睁眼 = new PicM_OnePic ();
			正面睁眼._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Character/Braverzhengmianjingzhizhengyan");
			正面睁眼._02Rec = new Rectangle (0, 0,  正面睁眼._01Texture.Width,  正面睁眼._01Texture.Height);
			正面睁眼._03Center=new Vector2(正面睁眼._01Texture.Width/2f,正面睁眼._01Texture.Height/2f);
			正面睁眼._04Scale=0.7f*ResScale_V2;
		}
		/// <summary>
		/// Draws at the stored base scale; the overload below multiplies it by an extra factor.
		/// </summary>
		public void DrawBraver正面睁眼(SpriteBatch _sb, Vector2 _p, Color _c)
		{
			_sb.Draw (正面睁眼._01Texture, _p,
				正面睁眼._02Rec, _c, 0, 正面睁眼._03Center, 正面睁眼._04Scale, SpriteEffects.None, 0);
		}
		/// <summary>
		/// _scalePrm multiplies the stored scale: 0.7 × (1,1) × 2 gives (1.4,1.4).
		/// </summary>
		public void DrawBraver正面睁眼(SpriteBatch _sb, Vector2 _p, Color _c, float _scalePrm)
		{
			_sb.Draw (正面睁眼._01Texture, _p,
				正面睁眼._02Rec, _c, 0, 正面睁眼._03Center, 正面睁眼._04Scale*_scalePrm, SpriteEffects.None, 0);
		}
		public void DrawBraver正面闭眼(SpriteBatch _sb, Vector2 _p, Color _c)
		{
			_sb.Draw (正面闭眼._01Texture, _p,
				正面闭眼._02Rec, _c, 0, 正面闭眼._03Center, 正面闭眼._04Scale, SpriteEffects.None, 0);
		}

		/// <summary>
		/// Public, so it can be called again; the asset comes back from the ContentManager cache
		/// and the record is rebuilt with the same values.
		/// </summary>
		public void Init_ArcadeEffect1()
		{
			ArcadeEffect1 = new PicM_OnePic ();
			ArcadeEffect1._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Effect2D/ArcadeEff");
			ArcadeEffect1._02Rec =new Rectangle(0,0,ArcadeEffect1._01Texture.Width,ArcadeEffect1._01Texture.Height);
			ArcadeEffect1._03Center=new Vector2(ArcadeEffect1._01Texture.Width/2f,ArcadeEffect1._01Texture.Height/2f) ;
			ArcadeEffect1._04Scale=1*ResScale_V2;
		}
		/// <summary>
		/// Centered at _p, with no rotation, using the stored scale and the faint cEffArcade3 tint.
		/// </summary>
		public void DrawEff_Arcade(Vector2 _p, SpriteBatch _sb)
		{
		    _sb.Draw(ArcadeEffect1._01Texture, _p,
				ArcadeEffect1._02Rec, cEffArcade3, 0, ArcadeEffect1._03Center, ArcadeEffect1._04Scale, SpriteEffects.None, 0);
		}
		private void Init_Background1()
		{
			Background1 = new PicM_OnePic ();
			Background1._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Background/Background1");
			Background1._02Rec =new Rectangle(0,0,Background1._01Texture.Width,Background1._01Texture.Height);
			Background1._03Center=new Vector2(Background1._01Texture.Width/2f,Background1._01Texture.Height/2f) ;
			Background1._04Scale=1*ResScale_V2;
		}
		/// <summary>
		/// Draws the whole background centered at _p with the stored scale and the caller's tint.
		/// </summary>
		public void DrawBackground1(SpriteBatch _sb, Vector2 _p, float _ro, Color _c)
		{
			_sb.Draw (Background1._01Texture, _p,
				Background1._02Rec, _c, 0, Background1._03Center, Background1._04Scale, SpriteEffects.None, 0);
		}



		/// <summary>
		/// Center uses integer division, so odd sizes round down: a 33-pixel width gives x = 16
		/// rather than 16.5. The same holds for PinkBlt, the feathers, the charms, the icons,
		/// White, Black, Keyboard2 and Gamepad1.
		/// </summary>
		private void Init_DarkPtc()
		{
			DarkPtc = new PicM_OnePic ();
			DarkPtc._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Effect2D/Dark_Bullet");
			DarkPtc._02Rec =new Rectangle(0,0,DarkPtc._01Texture.Width,DarkPtc._01Texture.Height);
			DarkPtc._03Center=new Vector2(DarkPtc._01Texture.Width/2,DarkPtc._01Texture.Height/2) ;
			DarkPtc._04Scale=1*ResScale_V2;
		}
		private void Init_PinkBlt()
		{
			PinkBlt = new PicM_OnePic ();
			PinkBlt._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Effect2D/Pink_Bullet");
			PinkBlt._02Rec =new Rectangle(0,0,PinkBlt._01Texture.Width,PinkBlt._01Texture.Height);
			PinkBlt._03Center=new Vector2(PinkBlt._01Texture.Width/2,PinkBlt._01Texture.Height/2) ;
			PinkBlt._04Scale=1*ResScale_V2;
		}

		/// <summary>
		/// The float _scale multiplies the stored Vector2 base scale; the tint is white.
		/// </summary>
		public void DrawDarkPtc(SpriteBatch _sb, Vector2 _p, float _scale)
		{
			_sb.Draw(DarkPtc._01Texture, _p,
				DarkPtc._02Rec, c, 0, DarkPtc._03Center, DarkPtc._04Scale*_scale, SpriteEffects.None, 0);
		}
		/// <summary>
		/// Draws the same sprite _count times at the same spot, so translucent pixels build up with
		/// each pass; zero or a negative count draws nothing.
		/// </summary>
		public void DrawDarkPtcCount(SpriteBatch _sb, Vector2 _p, float _scale, int _count)
		{
			for (int i = 0; i < _count; i++) {DrawDarkPtc (_sb, _p, _scale);}
		}
		public void DrawDarkPtc(SpriteBatch _sb, Vector2 _p, float _scale, Color _c)
		{
			_sb.Draw(DarkPtc._01Texture, _p,
				DarkPtc._02Rec, _c, 0, DarkPtc._03Center, DarkPtc._04Scale*_scale, SpriteEffects.None, 0);
		}
		/// <summary>
		/// The only DarkPtc overload with rotation; here _scale is a Vector2 and multiplies the
		/// base scale component by component.
		/// </summary>
		public void DrawDarkPtc(SpriteBatch _sb, Vector2 _p, float _ro, Vector2 _scale, Color _c)
		{
			_sb.Draw(DarkPtc._01Texture, _p,
				DarkPtc._02Rec, _c, _ro, DarkPtc._03Center, DarkPtc._04Scale*_scale, SpriteEffects.None, 0);
		}
		/// <summary>
		/// Same form as DrawDarkPtc with white tint, using the pink bullet record.
		/// </summary>
		public void DrawPinkPtc(SpriteBatch _sb, Vector2 _p, float _scale)
		{
			_sb.Draw(PinkBlt._01Texture, _p,
				PinkBlt._02Rec, c, 0, PinkBlt._03Center, PinkBlt._04Scale*_scale, SpriteEffects.None, 0);
		}



		/// <summary>
		/// Both feathers use their full texture, an integer-rounded center and base scale
		/// ResScale_V2.
		/// </summary>
		private void Init_羽毛()
		{
			羽毛1 = new PicM_OnePic ();
			羽毛1._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Effect2D/yumao1");
			羽毛1._02Rec =new Rectangle(0,0,羽毛1._01Texture.Width,羽毛1._01Texture.Height);
			羽毛1._03Center=new Vector2(羽毛1._01Texture.Width/2,羽毛1._01Texture.Height/2) ;
			羽毛1._04Scale=1*ResScale_V2;

			羽毛2 = new PicM_OnePic ();
			羽毛2._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Effect2D/yumao2");
			羽毛2._02Rec =new Rectangle(0,0,羽毛2._01Texture.Width,羽毛2._01Texture.Height);
			羽毛2._03Center=new Vector2(羽毛2._01Texture.Width/2,羽毛2._01Texture.Height/2) ;
			羽毛2._04Scale=1*ResScale_V2;
		}
		/// <summary>
		/// The feather turns around its center by _ro; the white tint is fixed for 羽毛1, while 羽毛2's
		/// method takes a color.
		/// </summary>
		public void Draw羽毛1(Vector2 _p, SpriteBatch _sb, float _scale, float _ro)
		{
			_sb.Draw(羽毛1._01Texture, _p,
				羽毛1._02Rec, c, _ro, 羽毛1._03Center, 羽毛1._04Scale*_scale, SpriteEffects.None, 0);
		}
		public void Draw羽毛2(Vector2 _p, SpriteBatch _sb, float _scale, float _ro, Color _c)
		{
			_sb.Draw(羽毛2._01Texture, _p,
				羽毛2._02Rec, _c, _ro, 羽毛2._03Center, 羽毛2._04Scale*_scale, SpriteEffects.None, 0);
		}


		/// <summary>
		/// Both charm records are built the same way and differ only in the asset loaded.
		/// </summary>
		private void Init_符咒1()
		{
			符咒1 = new PicM_OnePic ();
			符咒1._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Effect2D/fuzhou1");
			符咒1._02Rec =new Rectangle(0,0,符咒1._01Texture.Width,符咒1._01Texture.Height);
			符咒1._03Center=new Vector2(符咒1._01Texture.Width/2,符咒1._01Texture.Height/2) ;
			符咒1._04Scale=1*ResScale_V2;

			符咒2 = new PicM_OnePic ();
			符咒2._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Effect2D/fuzhou2");
			符咒2._02Rec =new Rectangle(0,0,符咒2._01Texture.Width,符咒2._01Texture.Height);
			符咒2._03Center=new Vector2(符咒2._01Texture.Width/2,符咒2._01Texture.Height/2) ;
			符咒2._04Scale=1*ResScale_V2;
		}
		/// <summary>
		/// Rotation and tint come from the caller; the float _scale multiplies the stored base
		/// scale.
		/// </summary>
		public void Draw符咒1(Vector2 _p, SpriteBatch _sb, float _scale, float _ro, Color _c)
		{
			_sb.Draw(符咒1._01Texture, _p,
				符咒1._02Rec, _c, _ro, 符咒1._03Center, 符咒1._04Scale*_scale, SpriteEffects.None, 0);
		}
		public void Draw符咒2(Vector2 _p, SpriteBatch _sb, float _scale, float _ro, Color _c)
		{
			_sb.Draw(符咒2._01Texture, _p,
				符咒2._02Rec, _c, _ro, 符咒2._03Center, 符咒2._04Scale*_scale, SpriteEffects.None, 0);
		}

        private void Init_BreakFire01()
        {
            BreakFire01 = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Effect2D/fire01_xp");
        }
        /// <summary>
        /// The caller picks the source rectangle, origin and scale, so frame selection on this
        /// sheet happens outside this class; the tint is white and there is no rotation.
        /// </summary>
        public void Draw_BreakFire01(
            SpriteBatch _sb, Vector2 _p, Rectangle _rec,
            Vector2 _og, Vector2 _scale)
        {
            _sb.Draw(
                BreakFire01, _p, _rec,
                      c, 0, _og, _scale, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Only the two bare textures are loaded; every draw parameter comes from the caller.
        /// </summary>
        private void Init_RedLineBlueLine()
        {
            RedLine = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Effect2D/RedLine");
            BlueLine = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Effect2D/BlueLine");
        }
        /// <summary>
        /// Fully caller-driven: source rectangle, tint, rotation, origin and scale are passed
        /// straight to SpriteBatch.Draw.
        /// </summary>
        public void Draw_RedLine(SpriteBatch _sb,
            Vector2 _p, Rectangle _rec, Color _c, float _ro,
            Vector2 _og, Vector2 _scale)
        {
            _sb.Draw(
                RedLine, _p, _rec,
                     _c, _ro, _og, _scale, SpriteEffects.None, 0);
        }
        public void Draw_BlueLine(SpriteBatch _sb,
             Vector2 _p, Rectangle _rec, Color _c, float _ro,
             Vector2 _og, Vector2 _scale)
        {
            _sb.Draw(
                BlueLine, _p, _rec,
                     _c, _ro, _og, _scale, SpriteEffects.None, 0);
        }


        /// <summary>
        /// Both body records are centered with float division at base scale ResScale_V2; there are
        /// no dedicated draw methods, so callers draw them through DrawPublic or drawpicModel.
        /// </summary>
        private void Init_DragonBody()
        {
            DragonBody_Red = new PicM_OnePic();
            DragonBody_Red._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Character/DragonBody_Red");
            DragonBody_Red._02Rec = new Rectangle(0, 0, DragonBody_Red._01Texture.Width, DragonBody_Red._01Texture.Height);
            DragonBody_Red._03Center = new Vector2(DragonBody_Red._01Texture.Width / 2f, DragonBody_Red._01Texture.Height / 2f);
            DragonBody_Red._04Scale = 1 * ResScale_V2;

            DragonBody_Blue = new PicM_OnePic();
            DragonBody_Blue._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Character/DragonBody_Blue");
            DragonBody_Blue._02Rec = new Rectangle(0, 0, DragonBody_Blue._01Texture.Width, DragonBody_Blue._01Texture.Height);
            DragonBody_Blue._03Center = new Vector2(DragonBody_Blue._01Texture.Width / 2f, DragonBody_Blue._01Texture.Height / 2f);
            DragonBody_Blue._04Scale = 1 * ResScale_V2;
        }
            /// <summary>
            /// The order of the Add calls sets the indices used by DrawCloud001 to DrawCloud005.
            /// </summary>
            private void Init_CloudPic()
		{
			Cloud_4_5_7_12_13 = new List<PicM_OnePic> ();

			PicM_OnePic _new = new PicM_OnePic ();
			_new._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Cloud/CL04");
			_new._02Rec =new Rectangle(0,0,_new._01Texture.Width,_new._01Texture.Height);
			_new._03Center=new Vector2(_new._01Texture.Width/2f,_new._01Texture.Height/2f) ;
			_new._04Scale=1*ResScale_V2;
			Cloud_4_5_7_12_13.Add(_new);

			_new = new PicM_OnePic ();
			_new._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Cloud/CL05");
			_new._02Rec =new Rectangle(0,0,_new._01Texture.Width,_new._01Texture.Height);
			_new._03Center=new Vector2(_new._01Texture.Width/2f,_new._01Texture.Height/2f) ;
			_new._04Scale=1*ResScale_V2;
			Cloud_4_5_7_12_13.Add(_new);

			_new = new PicM_OnePic ();
			_new._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Cloud/CL07");
			_new._02Rec =new Rectangle(0,0,_new._01Texture.Width,_new._01Texture.Height);
			_new._03Center=new Vector2(_new._01Texture.Width/2f,_new._01Texture.Height/2f) ;
			_new._04Scale=1*ResScale_V2;
			Cloud_4_5_7_12_13.Add(_new);

			_new = new PicM_OnePic ();
			_new._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Cloud/CL12");
			_new._02Rec =new Rectangle(0,0,_new._01Texture.Width,_new._01Texture.Height);
			_new._03Center=new Vector2(_new._01Texture.Width/2f,_new._01Texture.Height/2f) ;
			_new._04Scale=1*ResScale_V2;
			Cloud_4_5_7_12_13.Add(_new);

			_new = new PicM_OnePic ();
			_new._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Cloud/CL13");
			_new._02Rec =new Rectangle(0,0,_new._01Texture.Width,_new._01Texture.Height);
			_new._03Center=new Vector2(_new._01Texture.Width/2f,_new._01Texture.Height/2f) ;
			_new._04Scale=1*ResScale_V2;
			Cloud_4_5_7_12_13.Add(_new);
		}
		/// <summary>
		/// Draws index 0 (CL04) through the DrawPublic overload that multiplies the stored base
		/// scale by _scale and uses the caller's tint.
		/// </summary>
		public void DrawCloud001(Vector2 _p, Vector2 _scale, Color _c,
			SpriteBatch _sb)
		{
			DrawPublic (_p, Cloud_4_5_7_12_13 [0],_scale, _c, _sb);
		}
		/// <summary>
		/// Index 1, which is CL05.
		/// </summary>
		public void DrawCloud002(Vector2 _p, Vector2 _scale, Color _c,
			SpriteBatch _sb)
		{
			DrawPublic (_p, Cloud_4_5_7_12_13 [1],_scale, _c, _sb);
		}
		/// <summary>
		/// Index 2, which is CL07.
		/// </summary>
		public void DrawCloud003(Vector2 _p, Vector2 _scale, Color _c,
			SpriteBatch _sb)
		{
			DrawPublic (_p, Cloud_4_5_7_12_13 [2],_scale, _c, _sb);
		}
		/// <summary>
		/// Index 3, which is CL12.
		/// </summary>
		public void DrawCloud004(Vector2 _p, Vector2 _scale, Color _c,
			SpriteBatch _sb)
		{
			DrawPublic (_p, Cloud_4_5_7_12_13 [3],_scale, _c, _sb);
		}
		/// <summary>
		/// Index 4, which is CL13.
		/// </summary>
		public void DrawCloud005(Vector2 _p, Vector2 _scale, Color _c, 
			SpriteBatch _sb)
		{
			DrawPublic (_p, Cloud_4_5_7_12_13 [4],_scale, _c, _sb);
		}
       

		/// <summary>
		/// Kept as bare textures with no draw wrapper here.
		/// </summary>
		private void Init_Braver()
		{
			Braver = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Character/Braver");
            BraverNoLine = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Character/BraverNoLine");

        }
		/// <summary>
		/// Icon base scale is 0.6 times ResScale_V2, with an integer-rounded center.
		/// </summary>
		private void Init_Icon_妹()
		{
			Icon_妹 = new PicM_OnePic ();
			Icon_妹._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Character/Icon_Bravermei");
			Icon_妹._02Rec =new Rectangle(0,0,Icon_妹._01Texture.Width,Icon_妹._01Texture.Height);
			Icon_妹._03Center=new Vector2(Icon_妹._01Texture.Width/2,Icon_妹._01Texture.Height/2) ;
			Icon_妹._04Scale=0.6f*ResScale_V2;
		}
		private void Init_Icon_姐()
		{
			Icon_姐 = new PicM_OnePic ();
			Icon_姐._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Character/Icon_Braverjie");
			Icon_姐._02Rec =new Rectangle(0,0,Icon_姐._01Texture.Width,Icon_姐._01Texture.Height);
			Icon_姐._03Center=new Vector2(Icon_姐._01Texture.Width/2,Icon_姐._01Texture.Height/2) ;
			Icon_姐._04Scale=0.6f*ResScale_V2;
		}
		/// <summary>
		/// The float _scale multiplies the 0.6 base: _scale 2 at ResScale (1,1) gives (1.2,1.2).
		/// </summary>
		public void DrawIcon妹(Vector2 _p, SpriteBatch _sb, float _scale, Color _c)
		{
			_sb.Draw(Icon_妹._01Texture, _p,
				Icon_妹._02Rec, _c, 0, Icon_妹._03Center, Icon_妹._04Scale*_scale, SpriteEffects.None, 0);
		}
		public void DrawIcon姐(Vector2 _p, SpriteBatch _sb, float _scale, Color _c)
		{
			_sb.Draw(Icon_姐._01Texture, _p,
				Icon_姐._02Rec, _c, 0, Icon_姐._03Center, Icon_姐._04Scale*_scale, SpriteEffects.None, 0);
		}
		/// <summary>
		/// MenuR1 keeps base scale ResScale_V2 while MenuR2 uses half of it; both are placed by
		/// their top-left corner.
		/// </summary>
		private void Init_RightMenu()
		{
			MenuR1 = new PicM_OnePic ();
			MenuR1._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Background/59584044_p0_master1200");
			MenuR1._02Rec =new Rectangle(0,0,MenuR1._01Texture.Width,MenuR1._01Texture.Height);
			MenuR1._03Center=Vector2.Zero;
			MenuR1._04Scale=1*ResScale_V2 ;
			MenuR1._05Origin=Vector2.Zero;

			MenuR2 = new PicM_OnePic ();
			MenuR2._01Texture = cttMgr.Load<Texture2D> (Prefix1 + "TEX_Background/59584044_p1_master1200");
			MenuR2._02Rec =new Rectangle(0,0,MenuR2._01Texture.Width,MenuR2._01Texture.Height);
			MenuR2._03Center=Vector2.Zero;
			MenuR2._04Scale=0.5f*ResScale_V2;
			MenuR2._05Origin=Vector2.Zero;
		}
		/// <summary>
		/// The caller chooses which part of MenuR1's texture to show with _rec; it is placed by its
		/// top-left corner, since MenuR1's center is zero.
		/// </summary>
		public void DrawMenuR(SpriteBatch _sb, Vector2 _p, Rectangle _rec, Vector2 _center)
		{
			_sb.Draw (MenuR1._01Texture, _p,
				_rec, c, 0, MenuR1._03Center, MenuR1._04Scale, SpriteEffects.None, 0);
		}
		/// <summary>
		/// Rotates by the angle stored at index 45 of Cir.c0180.ro; because the origin is
		/// Vector2.Zero, the turn happens around the texture's top-left corner at _p.
		/// </summary>
		public void DrawMenuL(SpriteBatch _sb, Vector2 _p)
		{
			_sb.Draw (MenuR1._01Texture, _p,
				MenuR1._02Rec, c, 
				Cir.c0180.ro[45], Vector2.Zero, 
				MenuR1._04Scale, SpriteEffects.None, 0);
		}


        /// <summary>
        /// White and Black both set _03Center and _05Origin to the same integer-rounded texture
        /// center.
        /// </summary>
        private void Init_White()
        {
            White = new PicM_OnePic();
            White._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_BG/White");
            White._02Rec = new Rectangle(0, 0, White._01Texture.Width, White._01Texture.Height);
            White._03Center = new Vector2(White._01Texture.Width / 2, White._01Texture.Height / 2);
            White._04Scale = 1 * ResScale_V2;
            White._05Origin = new Vector2(White._01Texture.Width / 2, White._01Texture.Height / 2);
        }
        private void Init_Black()
        {
            Black = new PicM_OnePic();
            Black._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_BG/Black");
            Black._02Rec = new Rectangle(0, 0, Black._01Texture.Width, Black._01Texture.Height);
            Black._03Center = new Vector2(Black._01Texture.Width / 2, Black._01Texture.Height / 2);
            Black._04Scale = 1 * ResScale_V2;
            Black._05Origin = new Vector2(Black._01Texture.Width / 2, Black._01Texture.Height / 2);
        }
        /// <summary>
        /// Shortcut that draws with the default white tint.
        /// </summary>
        public void Draw_White(SpriteBatch _sb,float _scale)
        {
            Draw_White(_sb, _scale, c);
        }
        /// <summary>
        /// Always drawn at Res.ScrCenter, around the texture's center. _scale is used as the whole
        /// scale, so the stored ResScale_V2 base does not apply here.
        /// </summary>
        public void Draw_White(SpriteBatch _sb, float _scale, Color _c)
        {
            _sb.Draw(White._01Texture, Res.ScrCenter,
                White._02Rec, _c, 0, White._03Center, _scale, SpriteEffects.None, 0);
        }

        private void Init_Keyboard2()
        {
            Keyboard2 = new PicM_OnePic();
            Keyboard2._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_BG/Keyboard2");
            Keyboard2._02Rec = new Rectangle(0, 0, Keyboard2._01Texture.Width, Keyboard2._01Texture.Height);
            Keyboard2._03Center = new Vector2(Keyboard2._01Texture.Width / 2, Keyboard2._01Texture.Height / 2);
            Keyboard2._04Scale = 1 * ResScale_V2;
            Keyboard2._05Origin = new Vector2(Keyboard2._01Texture.Width / 2, Keyboard2._01Texture.Height / 2);
        }
        private void Init_GamePad1()
        {
            Gamepad1 = new PicM_OnePic();
            Gamepad1._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_BG/Gamepad1");
            Gamepad1._02Rec = new Rectangle(0, 0, Gamepad1._01Texture.Width, Gamepad1._01Texture.Height);
            Gamepad1._03Center = new Vector2(Gamepad1._01Texture.Width / 2, Gamepad1._01Texture.Height / 2);
            Gamepad1._04Scale = 1 * ResScale_V2;
            Gamepad1._05Origin = new Vector2(Gamepad1._01Texture.Width / 2, Gamepad1._01Texture.Height / 2);
        }
        /// <summary>
        /// The float _scale multiplies the stored base scale, and the image is centered at _p.
        /// </summary>
        public void DrawKeyboard(Vector2 _p, SpriteBatch _sb
            , float _scale
            ,Color _c
            )
        {
            _sb.Draw(Keyboard2._01Texture, _p,
                Keyboard2._02Rec, _c, 0, Keyboard2._03Center, Keyboard2._04Scale * _scale,SpriteEffects.None, 0);
        }
        /// <summary>
        /// Same as DrawKeyboard, but for the gamepad picture.
        /// </summary>
        public void DrawGamepad(Vector2 _p, SpriteBatch _sb
            , float _scale, Color _c)
        {
            _sb.Draw(Gamepad1._01Texture, _p,
                Gamepad1._02Rec, _c , 0, Gamepad1._03Center, Gamepad1._04Scale * _scale, SpriteEffects.None, 0);
        }


        private void Init_G1_3dBg()
        {
            G1_3DBg = cttMgr.Load<Texture2D>(Prefix1 + "TEX_BG/bg1");
        }
        /// <summary>
        /// Entries are added in a fixed order that callers address by index, so inserting or
        /// reordering loads shifts every later index, including the 10 hard-coded in DrawArrowRed.
        /// </summary>
        private void Init_MagicG1()
        {
            MagicG1 = new List<PicM_OnePic>();
            //bg0～bg9 旧版魔法阵
            PicM_OnePic _New;
            _New = new PicM_OnePic();
			_New._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_Magic_Gear/64862709_p1_master1200");
			_New._02Rec = new Rectangle(0,0,_New._01Texture.Width,_New._01Texture.Height);
			_New._03Center=new Vector2(_New._01Texture.Width/2f,_New._01Texture.Height/2f);
            _New._04Scale = 0.07f*ResScale_V2;
            MagicG1.Add(_New);

			
			_New = new PicM_OnePic();
			_New._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_Magic_Gear/64862709_p2_master1200");
			_New._02Rec = new Rectangle(0,0,_New._01Texture.Width,_New._01Texture.Height);
			_New._03Center=new Vector2(_New._01Texture.Width/2f,_New._01Texture.Height/2f);
            _New._04Scale = 0.07f*ResScale_V2;
            MagicG1.Add(_New);

			
			_New = new PicM_OnePic();
			_New._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_Magic_Gear/64862709_p3_master1200");
			_New._02Rec = new Rectangle(0,0,_New._01Texture.Width,_New._01Texture.Height);
			_New._03Center=new Vector2(_New._01Texture.Width/2f,_New._01Texture.Height/2f);
			_New._04Scale=0.07f*ResScale_V2;
            MagicG1.Add(_New);

			
			_New = new PicM_OnePic();
			_New._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_Magic_Gear/64862709_p4_master1200");
			_New._02Rec = new Rectangle(0,0,_New._01Texture.Width,_New._01Texture.Height);
			_New._03Center=new Vector2(_New._01Texture.Width/2f,_New._01Texture.Height/2f);
            _New._04Scale = 0.07f*ResScale_V2;
            MagicG1.Add(_New);

			
			_New = new PicM_OnePic();
			_New._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_Magic_Gear/64862709_p5_master1200");
			_New._02Rec = new Rectangle(0,0,_New._01Texture.Width,_New._01Texture.Height);
			_New._03Center=new Vector2(_New._01Texture.Width/2f,_New._01Texture.Height/2f);
            _New._04Scale = 0.07f*ResScale_V2;
            MagicG1.Add(_New);
			
			
			_New = new PicM_OnePic();
			_New._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_Magic_Gear/64862709_p6_master1200");
			_New._02Rec = new Rectangle(0,0,_New._01Texture.Width,_New._01Texture.Height);
			_New._03Center=new Vector2(_New._01Texture.Width/2f,_New._01Texture.Height/2f);
            _New._04Scale = 0.07f*ResScale_V2;
            MagicG1.Add(_New);

			
			_New = new PicM_OnePic();
			_New._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_Magic_Gear/64862709_p7_master1200");
			_New._02Rec = new Rectangle(0,0,_New._01Texture.Width,_New._01Texture.Height);
			_New._03Center=new Vector2(_New._01Texture.Width/2f,_New._01Texture.Height/2f);
			_New._04Scale=0.07f*ResScale_V2;
            MagicG1.Add(_New);

			
			_New = new PicM_OnePic();
			_New._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_Magic_Gear/64862709_p8_master1200");
			_New._02Rec = new Rectangle(0,0,_New._01Texture.Width,_New._01Texture.Height);
			_New._03Center=new Vector2(_New._01Texture.Width/2f,_New._01Texture.Height/2f);
            _New._04Scale = 0.07f*ResScale_V2;
			MagicG1.Add(_New);
			
			_New = new PicM_OnePic();
			_New._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_Magic_Gear/64862709_p9_master1200");
			_New._02Rec = new Rectangle(0,0,_New._01Texture.Width,_New._01Texture.Height);
			_New._03Center=new Vector2(_New._01Texture.Width/2f,_New._01Texture.Height/2f);
			_New._04Scale=0.07f*ResScale_V2;
            MagicG1.Add(_New);

            //处决魔法阵方向指示
            _New = new PicM_OnePic();
            _New._01Texture = cttMgr.Load<Texture2D>(Prefix1 + "TEX_Magic_Gear/20100811202917435");
            _New._02Rec = new Rectangle(0, 0, _New._01Texture.Width, _New._01Texture.Height);
            _New._03Center = new Vector2(_New._01Texture.Width / 2f, _New._01Texture.Height / 2f);
            _New._04Scale = 0.28f*ResScale_V2;
            MagicG1.Add(_New);

			
			_New = new PicM_OnePic();
			_New._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_Magic_Gear/20100811202917435_1");
			_New._02Rec = new Rectangle(0,0,_New._01Texture.Width,_New._01Texture.Height);
			_New._03Center=new Vector2(_New._01Texture.Width/2f,_New._01Texture.Height/2f);
			_New._04Scale=0.28f*ResScale_V2;
			MagicG1.Add(_New);
		}
		/// <summary>
		/// _num must be 0 to 10; any other value makes the List indexer throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void DrawMagicG1_Sub(SpriteBatch _sb, Vector2 _p, float _ro, Color _c, int _num)
		{
			_sb.Draw(MagicG1[_num]._01Texture, _p,
				MagicG1[_num]._02Rec, _c, _ro,
				MagicG1[_num]._03Center, MagicG1[_num]._04Scale, SpriteEffects.None, 0);
		}
		/// <summary>
		/// The origin is still the center of the full texture, so it is measured from the top-left
		/// of _rec; a small _rec can leave the origin outside the drawn area.
		/// </summary>
		public void DrawMagicG1_Sub(SpriteBatch _sb, Vector2 _p, Rectangle _rec, float _ro, Color _c, int _num)
		{
			_sb.Draw(MagicG1[_num]._01Texture, _p,
				_rec, _c, _ro,
				MagicG1[_num]._03Center, MagicG1[_num]._04Scale, SpriteEffects.None, 0);
		}
		/// <summary>
		/// The float _scale multiplies the entry's stored base scale: 0.07 × 3 gives 0.21 at
		/// ResScale (1,1).
		/// </summary>
		public void DrawMagicG1_Sub(SpriteBatch _sb,
			Vector2 _p, float _ro, Color _c, float _scale, int _num)
		{
			_sb.Draw(MagicG1[_num]._01Texture, _p,
				MagicG1[_num]._02Rec, _c, _ro,
				MagicG1[_num]._03Center, MagicG1[_num]._04Scale*_scale, SpriteEffects.None, 0);
		}
		/// <summary>
		/// Always draws entry 10 with white tint; the rotation comes from Cir.c0360.ro at index
		/// _ro360, which must be inside that table.
		/// </summary>
		public void DrawArrowRed( Vector2 _p, int _ro360, SpriteBatch _sb)
		{
			_sb.Draw(MagicG1[10]._01Texture, _p,
				MagicG1[10]._02Rec, c, Cir.c0360.ro[_ro360],
				MagicG1[10]._03Center, MagicG1[10]._04Scale, SpriteEffects.None, 0);
		}


		private void Init_Magic2()
		{
			Magic2 = new PicM_OnePic ();
			Magic2._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_Effect2D/Magic2");
			Magic2._02Rec = new Rectangle(0,0,Magic2._01Texture.Width,Magic2._01Texture.Height);
			Magic2._03Center=new Vector2(Magic2._01Texture.Width/2f,Magic2._01Texture.Height/2f);
			Magic2._04Scale=0.65f*ResScale_V2;
		}
		/// <summary>
		/// The caller's _scale replaces Magic2's stored 0.65 base scale, so ResScale_V2 is applied
		/// only if the caller includes it.
		/// </summary>
		public void DrawMagic2(SpriteBatch _sb, Vector2 _p, float _ro, Vector2 _scale)
		{
			_sb.Draw(Magic2._01Texture, _p,
				Magic2._02Rec, c, _ro,
				Magic2._03Center, _scale, SpriteEffects.None, 0);
		}

		#region Flower
		/// <summary>
		/// Every flower shares the same local scale, so the final size follows each texture's pixel
		/// size: a 2000-pixel-wide image at 0.025 covers 50 pixels when ResScale is (1,1).
		/// </summary>
		private void Init_Flower1()
		{
            //直径是92个像素 半径45个像素
            float _scale = 0.025f;




			Flower1_1 = new PicM_OnePic ();
			Flower1_1._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_FLOWER1/62660815_p1_master1200");
			Flower1_1._02Rec = new Rectangle(0,0,Flower1_1._01Texture.Width,Flower1_1._01Texture.Height);
			Flower1_1._03Center=new Vector2(Flower1_1._01Texture.Width/2f,Flower1_1._01Texture.Height/2f);
			Flower1_1._04Scale=_scale*ResScale_V2;

			Flower1_2 = new PicM_OnePic ();
			Flower1_2._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_FLOWER1/62660815_p2_master1200");
			Flower1_2._02Rec = new Rectangle(0,0,Flower1_2._01Texture.Width,Flower1_2._01Texture.Height);
			Flower1_2._03Center=new Vector2(Flower1_2._01Texture.Width/2f,Flower1_2._01Texture.Height/2f);
			Flower1_2._04Scale=_scale*ResScale_V2;

			Flower1_3 = new PicM_OnePic ();
			Flower1_3._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_FLOWER1/62660815_p3_master1200");
			Flower1_3._02Rec = new Rectangle(0,0,Flower1_3._01Texture.Width,Flower1_3._01Texture.Height);
			Flower1_3._03Center=new Vector2(Flower1_3._01Texture.Width/2f,Flower1_3._01Texture.Height/2f);
			Flower1_3._04Scale=_scale*ResScale_V2;

			Flower1_4 = new PicM_OnePic ();
			Flower1_4._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_FLOWER1/62660815_p4_master1200");
			Flower1_4._02Rec = new Rectangle(0,0,Flower1_4._01Texture.Width,Flower1_4._01Texture.Height);
			Flower1_4._03Center=new Vector2(Flower1_4._01Texture.Width/2f,Flower1_4._01Texture.Height/2f);
			Flower1_4._04Scale=_scale*ResScale_V2;

			Flower1_5 = new PicM_OnePic ();
			Flower1_5._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_FLOWER1/62660815_p5_master1200");
			Flower1_5._02Rec = new Rectangle(0,0,Flower1_5._01Texture.Width,Flower1_5._01Texture.Height);
			Flower1_5._03Center=new Vector2(Flower1_5._01Texture.Width/2f,Flower1_5._01Texture.Height/2f);
			Flower1_5._04Scale=_scale*ResScale_V2;

			Flower1_6 = new PicM_OnePic ();
			Flower1_6._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_FLOWER1/62660815_p6_master1200");
			Flower1_6._02Rec = new Rectangle(0,0,Flower1_6._01Texture.Width,Flower1_6._01Texture.Height);
			Flower1_6._03Center=new Vector2(Flower1_6._01Texture.Width/2f,Flower1_6._01Texture.Height/2f);
			Flower1_6._04Scale=_scale*ResScale_V2;

			Flower1_7 = new PicM_OnePic ();
			Flower1_7._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_FLOWER1/62660815_p7_master1200");
			Flower1_7._02Rec = new Rectangle(0,0,Flower1_7._01Texture.Width,Flower1_7._01Texture.Height);
			Flower1_7._03Center=new Vector2(Flower1_7._01Texture.Width/2f,Flower1_7._01Texture.Height/2f);
			Flower1_7._04Scale=_scale*ResScale_V2;

			Flower1_8 = new PicM_OnePic ();
			Flower1_8._01Texture=cttMgr.Load<Texture2D>(Prefix1+"TEX_FLOWER1/62660815_p8_master1200");
			Flower1_8._02Rec =new Rectangle(0,0,Flower1_8._01Texture.Width,Flower1_8._01Texture.Height);
			Flower1_8._03Center=new Vector2(Flower1_8._01Texture.Width/2f,Flower1_8._01Texture.Height/2f);
			Flower1_8._04Scale=_scale*ResScale_V2;
		}
		/// <summary>
		/// Maps 0 to 7 onto Flower1_1 to Flower1_8, so _ran 3 draws Flower1_4; any other value,
		/// including negatives, draws nothing and does not throw.
		/// </summary>
		public void DrawFlowerRan(Vector2 _p, SpriteBatch _sb, int _ran)
		{
			switch (_ran) {
			case 0:
				DrawFlowerRan_1 (_p, _sb);
				break;
			case 1:
				DrawFlowerRan_2 (_p, _sb);
				break;
			case 2:
				DrawFlowerRan_3 (_p, _sb);
				break;
			case 3:
				DrawFlowerRan_4 (_p, _sb);
				break;
			case 4:
				DrawFlowerRan_5 (_p, _sb);
				break;
			case 5:
				DrawFlowerRan_6 (_p, _sb);
				break;
			case 6:
				DrawFlowerRan_7 (_p, _sb);
				break;
			case 7:
				DrawFlowerRan_8 (_p, _sb);
				break;
			default:
				break;
			}
		}
		/// <summary>
		/// Each DrawFlowerRan_ helper draws its flower unrotated and white, at the stored base
		/// scale.
		/// </summary>
		private void DrawFlowerRan_1(Vector2 _p, SpriteBatch _sb)
		{
			_sb.Draw(Flower1_1._01Texture, _p,
				Flower1_1._02Rec, c, 0, Flower1_1._03Center, Flower1_1._04Scale, SpriteEffects.None, 0);
		}
		private void DrawFlowerRan_2(Vector2 _p, SpriteBatch _sb)
		{
			_sb.Draw(Flower1_2._01Texture, _p,
				Flower1_2._02Rec, c, 0, Flower1_2._03Center, Flower1_2._04Scale, SpriteEffects.None, 0);
		}
		private void DrawFlowerRan_3(Vector2 _p, SpriteBatch _sb)
		{
			_sb.Draw(Flower1_3._01Texture, _p,
				Flower1_3._02Rec, c, 0, Flower1_3._03Center, Flower1_3._04Scale, SpriteEffects.None, 0);
		}
		private void DrawFlowerRan_4(Vector2 _p, SpriteBatch _sb)
		{
			_sb.Draw(Flower1_4._01Texture, _p,
				Flower1_4._02Rec, c, 0, Flower1_4._03Center, Flower1_4._04Scale, SpriteEffects.None, 0);
		}
		private void DrawFlowerRan_5(Vector2 _p, SpriteBatch _sb)
		{
			_sb.Draw(Flower1_5._01Texture, _p,
				Flower1_5._02Rec, c, 0, Flower1_5._03Center, Flower1_5._04Scale, SpriteEffects.None, 0);
		}
		private void DrawFlowerRan_6(Vector2 _p, SpriteBatch _sb)
		{
			_sb.Draw(Flower1_6._01Texture, _p,
				Flower1_6._02Rec, c, 0, Flower1_6._03Center, Flower1_6._04Scale, SpriteEffects.None, 0);
		}
		private void DrawFlowerRan_7(Vector2 _p, SpriteBatch _sb)
		{
			_sb.Draw(Flower1_7._01Texture, _p,
				Flower1_7._02Rec, c, 0, Flower1_7._03Center, Flower1_7._04Scale, SpriteEffects.None, 0);
		}
		private void DrawFlowerRan_8(Vector2 _p, SpriteBatch _sb)
		{
			_sb.Draw(Flower1_8._01Texture, _p,
				Flower1_8._02Rec, c, 0, Flower1_8._03Center, Flower1_8._04Scale, SpriteEffects.None, 0);
		}
		#endregion

		/// <summary>
		/// Generic draw for any prepared record: white tint, no rotation, stored rectangle, center
		/// and base scale.
		/// </summary>
		public void drawpicModel(SpriteBatch _sb, Vector2 _p, PicM_OnePic _m)
		{
			_sb.Draw(_m._01Texture, _p,
				_m._02Rec, c, 0, _m._03Center, _m._04Scale, SpriteEffects.None, 0);
		}
		/// <summary>
		/// Adds rotation around the record's center.
		/// </summary>
		public void drawpicModel(SpriteBatch _sb, Vector2 _p, PicM_OnePic _m,float _ro)
		{
			_sb.Draw(_m._01Texture, _p,
				_m._02Rec, c, _ro, _m._03Center, _m._04Scale, SpriteEffects.None, 0);
		}
		/// <summary>
		/// Multiplies the record's base scale by a uniform factor.
		/// </summary>
		public void drawpicModel2(SpriteBatch _sb, Vector2 _p, PicM_OnePic _m, float _scale )
		{
			_sb.Draw(_m._01Texture, _p,
				_m._02Rec, c, 0, _m._03Center, _m._04Scale*_scale, SpriteEffects.None, 0);
		}
		/// <summary>
		/// The DrawPublic overloads differ only in argument order and in whether they take a tint
		/// or an extra scale; a float or Vector2 _scale always multiplies the record's base scale
		/// and never replaces it.
		/// </summary>
		public void DrawPublic(Vector2 _p, PicM_OnePic _m,
			SpriteBatch _sb)
		{
			_sb.Draw(_m._01Texture, _p,
				_m._02Rec, c, 0, _m._03Center, _m._04Scale, SpriteEffects.None, 0);
		}
		public void DrawPublic(Vector2 _p, PicM_OnePic _m,
			SpriteBatch _sb, Color _c)
		{
			_sb.Draw(_m._01Texture, _p,
				_m._02Rec, _c, 0, _m._03Center, _m._04Scale, SpriteEffects.None, 0);
		}

		public void DrawPublic(Vector2 _p, PicM_OnePic _m,
			SpriteBatch _sb, Color _c, float _scale)
		{
			_sb.Draw(_m._01Texture, _p,
				_m._02Rec, _c, 0, _m._03Center, _m._04Scale*_scale, SpriteEffects.None, 0);
		}
		public void DrawPublic(Vector2 _p, PicM_OnePic _m,
			Vector2 _scale,
			SpriteBatch _sb)
		{
			_sb.Draw(_m._01Texture, _p,
				_m._02Rec, c, 0, _m._03Center, _m._04Scale*_scale, SpriteEffects.None, 0);
		}
		public void DrawPublic(Vector2 _p, PicM_OnePic _m,Vector2 _scale,
			Color _c,
			SpriteBatch _sb)
		{
			_sb.Draw(_m._01Texture, _p,
				_m._02Rec, _c, 0, _m._03Center, _m._04Scale*_scale, SpriteEffects.None, 0);
		}

		public void DrawPublic(Vector2 _p, PicM_OnePic _m,
			Color _c,
			SpriteBatch _sb)
		{
			_sb.Draw(_m._01Texture, _p,
				_m._02Rec, _c, 0, _m._03Center, _m._04Scale, SpriteEffects.None, 0);
		}
		/// <summary>
		/// The only DrawPublic overload that catches and drops any exception from Draw, for example
		/// a record whose texture was never set, so the sprite is just skipped.
		/// </summary>
		public void DrawPublic(Vector2 _p, PicM_OnePic _m,
			float _scale,Color _c,
			SpriteBatch _sb)
		{
            try
            {
                _sb.Draw(_m._01Texture, _p,
                    _m._02Rec, _c, 0, _m._03Center, _m._04Scale * _scale, SpriteEffects.None, 0);
            }
            catch {
            }
		}


		/// <summary>
		/// Static field, initialized before any instance exists; only DrawShadow2D_Big reads it, to
		/// flatten shadows into a horizontal ellipse.
		/// </summary>
		static Vector2 shadowScale= new Vector2(1.5f,0.5f);
	}
}
