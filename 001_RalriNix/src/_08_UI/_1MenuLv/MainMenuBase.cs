/*
 * Draws the shared parts of a menu screen onto Game1's sprite batches: item icons with hover
 * enlargement, titles, a description panel, a yellow selection outline and a small caption naming
 * the current arcade or stage-select level, difficulty and cover-fire type. It also tracks whether
 * the mouse or the keyboard is driving the menu. Every item-drawing method first writes the hit
 * rectangle x1..y2, and MenuItem_Rect then tests the mouse against it, so the rectangle always
 * belongs to the last method that ran. BaseInit puts the flags, timers and control mode back to
 * their start values. Draw_List_Sub accepts a confirm press only after Do_IsFirstRunCheck has seen
 * the J key released.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace RalriNix._08_UI._1MenuLv { 
    public class MainMenuBase {
       

        /// <summary>
        /// Both flags are cleared by BaseInit, and nothing in this class sets them.
        /// </summary>
        public bool IsWPressed; public bool IsSPressed;
        /// <summary>
        /// Draw_List_Sub accepts a confirm press only while delay is exactly 0, and BaseInit puts
        /// it back to 0. pZero is the text origin used by Draw项Sub.
        /// </summary>
        public float delay; public const float delayLmt = 0.1f;  Vector2 pZero = new Vector2(0, 0);

        /// <summary>
        /// Extra hit-rectangle width in unscaled pixels, added to the icon width and multiplied by
        /// Res.W. For example, with p1.X = 100, a 64-pixel texture and Res.W = 1, x2 = 100 + 64 +
        /// 300 = 464.
        /// </summary>
        public const float wPrm1=300;

        /// <summary>
        /// Starts at 1, which is the first number DrawBox_选中框 outlines. SelNum exposes it
        /// read-only, although the field itself is public.
        /// </summary>
        public int selNum = 1;
        /// <summary>
        /// Set_All_IsBegin_False clears all eight flags and Draw_List_Sub then raises the one
        /// passed to it, so a confirmed press leaves just that flag true.
        /// </summary>
        public bool isBg0 = false, isBg1 = false, isBg2 = false, isBg3 = false, isBg4 = false, isBg5 = false, isBg6 = false, isBg7 = false; 
        /// <summary>
        /// This is the shared hit rectangle. Each Draw method overwrites it before MenuItem_Rect
        /// reads it, so a caller reading it afterwards sees the last rectangle written.
        /// </summary>
        public float x1, y1,  x2, y2;
        
        public int SelNum { get { return this.selNum; } }
        public string[] StrDcSub = new string[] { "000", "111", "222", "333", "444", "555" };
        /// <summary>
        /// BaseInit sets both flags to true. Do_IsFirstRunCheck and Do_IsFirstEscCheck clear them
        /// once the key is no longer held.
        /// </summary>
        public bool isFirstRun = true , isFirstEscPress;

        /// <summary>
        /// The fill is dark grey with alpha 200 and the outline is opaque olive. Both frame methods
        /// and any caller reading the static fields use them.
        /// </summary>
        static public Color cTitleGround = new Color(50, 50, 50, 200), cTitleGroundHollow = new Color(140, 140, 0, 255);
        /// <summary>
        /// This draws the filled box first and then the outline over the same corners, with the
        /// bottom edge at Cfg.BoxY2_3. Any exception from either call is swallowed, so a failed
        /// draw leaves the frame partly drawn or missing.
        /// </summary>
        public void 边框_3()
        {
            try
            {
                RalriNix._00_Hlp.DrawLine2D.Box(Cfg.BoxX1, Cfg.BoxY1, Cfg.BoxX2, Cfg.BoxY2_3, cTitleGround);
                RalriNix._00_Hlp.DrawLine2D.HollowBox(Cfg.BoxX1, Cfg.BoxY1, Cfg.BoxX2, Cfg.BoxY2_3, cTitleGroundHollow);
            }
            catch { }
        }
        /// <summary>
        /// This is the same two-step frame as 边框_3, but its bottom edge is Cfg.BoxY2_8. It touches
        /// only static members, so it is declared static.
        /// </summary>
        static public void 边框_8()
        {
            try
            {
                RalriNix._00_Hlp.DrawLine2D.Box(Cfg.BoxX1, Cfg.BoxY1, Cfg.BoxX2, Cfg.BoxY2_8, cTitleGround);
                RalriNix._00_Hlp.DrawLine2D.HollowBox(Cfg.BoxX1, Cfg.BoxY1, Cfg.BoxX2, Cfg.BoxY2_8, cTitleGroundHollow);
            }
            catch { }
          }
         



        /// <summary>
        /// Returns false and adds the frame's elapsed time until the total passes
        /// Cfg.Delay_Continue. The call that crosses the limit still returns false. For example,
        /// with a limit of 0.25 and TElps of 0.1, calls one to three return false and the fourth
        /// returns true. It stays true until BaseInit zeroes the counter.
        /// </summary>
        public bool IsEnOperate()
        {
            if (delay_Continue > Cfg.Delay_Continue) return true; else { delay_Continue += AldeRen.MovTimeHlp.TElps; return false; }
        }
         
        public bool IsMouseOnItem = false;
        /// <summary>
        /// This counter belongs to IsEnOperate and is reset only by BaseInit.
        /// </summary>
        float delay_Continue = 0;
        /// <summary>
        /// BaseInit calls Init on it, and DarkToLightChk advances it.
        /// </summary>
        public AldeRen.OTT ott_DarkToLightCplt = new AldeRen.OTT(1);
        public Vector2 scale = new Vector2(0.85f, 0.6f);
        static Vector2 pScaleOptionEn = new Vector2(0.65f, 1);

        /// <summary>
        /// CttPlay and CttClose read straight through to the loaded title textures on every access.
        /// </summary>
        public ContentSys.PicM_OnePic CttPlay { get { return Game1.Ctt.c.title.BtnPlay; } }
        public ContentSys.PicM_OnePic CttClose { get { return Game1.Ctt.c.title.BtnClose; } }
         
        /// <summary>
        /// These offsets scale with resolution. pAmend1 moves the secondary line of an item, and
        /// pAmend2 moves the secondary line of a title.
        /// </summary>
        Vector2 pAmend1 = new Vector2(50, 25) * AldeRen.Res.V2;
        Vector2 pAmend2 = new Vector2(50, 10) * AldeRen.Res.V2;
        /// <summary>
        /// Hovered text uses txtScale1, which is 100% of the resolution scale. Other text uses
        /// txtScale2, which is 90%.
        /// </summary>
        public Vector2 txtScale1 = AldeRen.Res.V2 * 1;
        public Vector2 txtScale2 = AldeRen.Res.V2 * 0.9f;
        public AldeRen.ECtrlType ctrlType = AldeRen.ECtrlType.Mouse;
        /// <summary>
        /// This is the mouse position recorded when keyboard control took over. BaseInit resets it
        /// to (9999, 9999), so after a reset any real mouse reading counts as a move.
        /// </summary>
        public Vector2 pMouse = new Vector2(9999, 9999);

        /// <summary>
        /// True when either coordinate of the current mouse differs from the recorded pMouse.
        /// BaseCtrlChk uses it to hand control back to the mouse.
        /// </summary>
        public bool IsMousePosChange
        {
            get
            {
               return RalriNix._00_Hlp.InputChk.MouseX != pMouse.X || RalriNix._00_Hlp.InputChk.MouseY != pMouse.Y;
            }
        }
        #region 
        /// <summary>
        /// DrawFlashTxt alternates between these two colours, and 菜单备忘Sub draws in cWhite.
        /// </summary>
        Color cYellow = new Color(255, 255, 0, 255),cWhite = new Color(255, 255, 255, 255); 
        /// <summary>
        /// The description lines sit below Cfg.p1_1.Y at 137 + 21·k units for k = 1 to 5, so the
        /// rows are at 158, 179, 200, 221 and 242, each multiplied by Res.H. The title sits 21
        /// units above p1_1.Y.
        /// </summary>
        Vector2 pDesTitle = new Vector2(155 * AldeRen.Res.W, Cfg.p1_1.Y - 21 * AldeRen.Res.H),      
            pDes0= new Vector2(155 * AldeRen.Res.W, Cfg.p1_1.Y +  21 * AldeRen.Res.H + 137 * AldeRen.Res.H),
            pDes1 = new Vector2(155 * AldeRen.Res.W, Cfg.p1_1.Y + 42 * AldeRen.Res.H + 137 * AldeRen.Res.H),
            pDes2 = new Vector2(155 * AldeRen.Res.W, Cfg.p1_1.Y + 63 * AldeRen.Res.H + 137 * AldeRen.Res.H),
            pDes3 = new Vector2(155 * AldeRen.Res.W, Cfg.p1_1.Y + 84 * AldeRen.Res.H + 137 * AldeRen.Res.H),
            pDes4 = new Vector2(155 * AldeRen.Res.W, Cfg.p1_1.Y + 105 * AldeRen.Res.H + 137 * AldeRen.Res.H);

        /// <summary>
        /// These are the description box corners in unscaled units. Draw_Des_Title multiplies the X
        /// values by Res.W and the Y values by Res.H.
        /// </summary>
        float fDescPrmX1 = 150, fDescPrmY1 = 310, fDescPrmX2 = 500, fDescPrmY2 = 400;

        #endregion


       

        /// <summary>
        /// The test is inclusive on all four edges. Mouse coordinates exactly on x1, x2, y1 or y2
        /// count as inside.
        /// </summary>
        public bool MenuItem_Rect
        {
            get 
            {
               return x1 <= RalriNix._00_Hlp.InputChk.MouseX && RalriNix._00_Hlp.InputChk.MouseX <= x2 && y1 <= RalriNix._00_Hlp.InputChk.MouseY && RalriNix._00_Hlp.InputChk.MouseY <= y2;       
                }
        }
        /// <summary>
        /// The alpha-50 variants draw faint secondary text. cWhite2 also dims the icon of a
        /// disabled item.
        /// </summary>
        static public Color cBlack = new Color(0, 0, 0, 255), cBlack2 = new Color(0, 0, 0, 50);
        static public Color cWhite2 = new Color(100,100,100,50);
         

        /// <summary>
        /// Keeps isFirstRun true for as long as J stays held. This stops the J press that opened
        /// the menu from also confirming an item in Draw_List_Sub.
        /// </summary>
        public void Do_IsFirstRunCheck()
        {
            if (isFirstRun) if (!RalriNix._00_Hlp.InputChk.IsJ) { isFirstRun = false; }
        }
        /// <summary>
        /// Clears isFirstEscPress once Esc is released, in the same way that Do_IsFirstRunCheck
        /// handles J.
        /// </summary>
        public void Do_IsFirstEscCheck()
        {
            if (isFirstEscPress) if (!RalriNix._00_Hlp.InputChk.IsEsc) { isFirstEscPress = false; }
        }
        /// <summary>
        /// Restores the menu's start state. Hover and key flags are cleared, the fade timer
        /// restarts, every isBg flag is lowered (which also refreshes logMgr's menu status), both
        /// delays are zeroed, and the mouse mode is back. The first-press guards are set again, so
        /// the held keys are ignored until they are released.
        /// </summary>
        public void BaseInit()
        {
            IsWPressed = false;IsSPressed = false;IsMouseOnItem = false;           
            
            ott_DarkToLightCplt.Init();
            Set_All_IsBegin_False();
            delay = 0;
            pMouse = new Vector2(9999, 9999);
            ctrlType = AldeRen.ECtrlType.Mouse;
            isFirstRun = true;
            isFirstEscPress = true;
            delay_Continue = 0;
        }
       
        
        /// <summary>
        /// Up or down arrows switch to keyboard mode and store the current mouse position. Any
        /// later movement away from that position switches back to mouse mode. The caption is drawn
        /// on every call, whatever the mode.
        /// </summary>
        public void BaseCtrlChk()
        {
            switch (ctrlType)
            {
                case AldeRen.ECtrlType.Mouse:
                    if (RalriNix._00_Hlp.InputChk.Is上Down || RalriNix._00_Hlp.InputChk.Is下Down)
                    {
                        ctrlType = AldeRen.ECtrlType.Keyboard;
                        pMouse.X = RalriNix._00_Hlp.InputChk.MouseX;
                        pMouse.Y = RalriNix._00_Hlp.InputChk.MouseY;
                    }
                    break;
                case AldeRen.ECtrlType.Keyboard:
                    if (this.IsMousePosChange)
                    { 
                        ctrlType = AldeRen.ECtrlType.Mouse; 
                    }
                    break;
                default:
                    break;
            }
            菜单备忘();

           

        }

        /// <summary>
        /// When the mouse is enabled and inside the rectangle, the icon is drawn at 1.4 times its
        /// size and the text uses txtScale1. Otherwise the icon is drawn at 1 and the text at
        /// txtScale2. Black text is drawn at PTxtAdj first, so the white copy lands on top.
        /// </summary>
        public void Draw项(Vector2 _p1, Vector2 _p2, ContentSys.PicM_OnePic _pic, string _strUp, string _strDown)
        { 
                x1 = _p1.X;  y1 = _p1.Y;
                // The height is the texture height × 0.8 × Res.W. For example, a 50-pixel icon at
                // Res.W = 1 gives y2 = y1 + 40.
                x2 = _p1.X + _pic._01Texture.Width + wPrm1 * AldeRen.Res.W;  y2 = _p1.Y + _pic._01Texture.Height * 0.8f * AldeRen.Res.W;
                if (this.MenuItem_Rect && Game1.GetIsMouseEn)
                {
                    Game1.Ctt.c.DrawPublic(_p1, _pic, 1.4f, Color.White, Game1.sbPause);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2 + AldeRen.Res.PTxtAdj, cBlack, 0f, Vector2.Zero, txtScale1, SpriteEffects.None, 0f);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2, Color.White, 0f, Vector2.Zero, txtScale1, SpriteEffects.None, 0f);
                }
                else
                {
                    Game1.Ctt.c.DrawPublic(_p1, _pic, 1, Color.White, Game1.sbPause);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2 + AldeRen.Res.PTxtAdj, cBlack, 0f, Vector2.Zero, txtScale2, SpriteEffects.None, 0f);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2, Color.White, 0f, Vector2.Zero, txtScale2, SpriteEffects.None, 0f);
                }
                // Draw项Sub rewrites x1..y2, so after this method MenuItem_Rect reports the shifted
                // secondary rectangle, not the icon's.
                Draw项Sub(_p1, _p2, _pic, _strDown, txtScale1);
            
        }
        /// <summary>
        /// This overload is the same as the first, except that a disabled item's icon is tinted
        /// with the faint cWhite2 in both hover states.
        /// </summary>
        public void Draw项(Vector2 _p1, Vector2 _p2, ContentSys.PicM_OnePic _pic, string _strUp, string _strDown, bool _isEnabled)
        {
            x1 = _p1.X; y1 = _p1.Y;
            x2 = _p1.X + _pic._01Texture.Width + wPrm1 * AldeRen.Res.W; y2 = _p1.Y + _pic._01Texture.Height * 0.8f * AldeRen.Res.W;
            if (this.MenuItem_Rect && Game1.GetIsMouseEn)
            {
                Game1.Ctt.c.DrawPublic(_p1, _pic, 1.4f, _isEnabled ? Color.White : cWhite2, Game1.sbPause);
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2 + AldeRen.Res.PTxtAdj, cBlack, 0f, Vector2.Zero, txtScale1, SpriteEffects.None, 0f);
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2, Color.White, 0f, Vector2.Zero, txtScale1, SpriteEffects.None, 0f);
            }
            else
            {
                Game1.Ctt.c.DrawPublic(_p1, _pic, 1, _isEnabled ? Color.White : cWhite2, Game1.sbPause);
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2 + AldeRen.Res.PTxtAdj, cBlack, 0f, Vector2.Zero, txtScale2, SpriteEffects.None, 0f);
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2, Color.White, 0f, Vector2.Zero, txtScale2, SpriteEffects.None, 0f);
            }
            Draw项Sub(_p1, _p2, _pic, _strDown, txtScale1);

        }

        /// <summary> 没图片
        /// </summary>
        public void Draw项(Vector2 _p1, Vector2 _p2, string _strUp, string _strDown)
        { 
                // Without a texture, the rectangle's width is only wPrm1 × Res.W, and only _strUp
                // is drawn.
                x1 = _p1.X;  y1 = _p1.Y;
                x2 = _p1.X + wPrm1 * AldeRen.Res.W; y2 = _p1.Y ;
                if (this.MenuItem_Rect && Game1.GetIsMouseEn)
                {
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2 + AldeRen.Res.PTxtAdj, cBlack, 0f, Vector2.Zero, txtScale1, SpriteEffects.None, 0f);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2, Color.White, 0f, Vector2.Zero, txtScale1, SpriteEffects.None, 0f);
                }
                else
                {
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2 + AldeRen.Res.PTxtAdj, cBlack, 0f, Vector2.Zero, txtScale2, SpriteEffects.None, 0f);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2, Color.White, 0f, Vector2.Zero, txtScale2, SpriteEffects.None, 0f);
                }
              
            
        }
         

        /// <summary>
        /// This overload is the same as the first, with _scale multiplying both text scales and
        /// also the secondary text scale passed to Draw项Sub.
        /// </summary>
        public void Draw项(Vector2 _p1, Vector2 _p2, ContentSys.PicM_OnePic _pic, string _strUp, string _strDown,float _scale)
        { 
                x1 = _p1.X;  y1 = _p1.Y;
                x2 = _p1.X + _pic._01Texture.Width + wPrm1 * AldeRen.Res.W; y2 = _p1.Y + _pic._01Texture.Height * 0.8f * AldeRen.Res.W;
                if (this.MenuItem_Rect && Game1.GetIsMouseEn)
                {
                    Game1.Ctt.c.DrawPublic(_p1, _pic, 1.4f, Color.White, Game1.sbPause);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2 + AldeRen.Res.PTxtAdj, cBlack, 0f, Vector2.Zero, txtScale1 * _scale, SpriteEffects.None, 0f);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2, Color.White, 0f, Vector2.Zero, txtScale1 * _scale, SpriteEffects.None, 0f);
                }
                else
                {try {
                    Game1.Ctt.c.DrawPublic(_p1, _pic, 1, Color.White, Game1.sbPause);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2 + AldeRen.Res.PTxtAdj, cBlack, 0f, Vector2.Zero, txtScale2 * _scale, SpriteEffects.None, 0f);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, _p2, Color.White, 0f, Vector2.Zero, txtScale2 * _scale, SpriteEffects.None, 0f); } catch { }
                }
                Draw项Sub(_p1, _p2, _pic, _strDown, txtScale1 * _scale);
            
        }
        /// <summary>
        /// Draws the secondary string offset by pAmend1, in faint colours and squeezed horizontally
        /// by pScaleOptionEn (65% width). Its own hover test decides between txtScale1 and
        /// txtScale2 as the base of the scale, which is not the _scale argument passed in.
        /// </summary>
        void Draw项Sub(Vector2 _p1, Vector2 _p2, ContentSys.PicM_OnePic _pic, string _str, Vector2 _scale)
        {
                // The rectangle is the icon rectangle moved 8 units right (× Res.W) and 8 down (×
                // Res.H). It is used both for this hover test and by later MenuItem_Rect reads.
                x1 = _p1.X + 8 * AldeRen.Res.W;
                y1 = _p1.Y + 8 * AldeRen.Res.H;
                x2 = _p1.X + 8 * AldeRen.Res.W + _pic._01Texture.Width + wPrm1 * AldeRen.Res.W;
                y2 = _p1.Y + 8 * AldeRen.Res.H + _pic._01Texture.Height * 0.8f * AldeRen.Res.W;

                if (this.MenuItem_Rect && Game1.GetIsMouseEn)
                {
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, _p2 + AldeRen.Res.PTxtAdj + pAmend1, cBlack2, 0f, pZero, txtScale1 * pScaleOptionEn, SpriteEffects.None, 0f);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, _p2 + pAmend1, cWhite2, 0f, pZero, txtScale1 * pScaleOptionEn , SpriteEffects.None, 0f);
                }
                else
                {
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, _p2 + AldeRen.Res.PTxtAdj + pAmend1, cBlack2, 0f, pZero, txtScale2 * pScaleOptionEn, SpriteEffects.None, 0f);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, _p2 + pAmend1, cWhite2, 0f, pZero, txtScale2 * pScaleOptionEn, SpriteEffects.None, 0f);
                }
            
        }
        /// <summary>
        /// This uses the same hover and icon logic as Draw项, but the text is red with a yellow copy
        /// offset underneath it.
        /// </summary>
        public void Draw_Sub_Color(Vector2 _p1, Vector2 _p2, ContentSys.PicM_OnePic _pic, string _str, float _scale)
        { 
                x1 = _p1.X; y1 = _p1.Y;
                x2 = _p1.X + _pic._01Texture.Width + wPrm1 * AldeRen.Res.W; y2 = _p1.Y + _pic._01Texture.Height * 0.8f * AldeRen.Res.W;
                if (this.MenuItem_Rect && Game1.GetIsMouseEn)
                {
                    Game1.Ctt.c.DrawPublic(_p1, _pic, 1.4f, Color.White, Game1.sbPause);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, _p2 + AldeRen.Res.PTxtAdj, Color.Yellow, 0f, Vector2.Zero, txtScale1 * _scale, SpriteEffects.None, 0f);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, _p2, Color.Red, 0f, Vector2.Zero, txtScale1 * _scale, SpriteEffects.None, 0f);
                }
                else
                {
                    Game1.Ctt.c.DrawPublic(_p1, _pic, 1, Color.White, Game1.sbPause);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, _p2 + AldeRen.Res.PTxtAdj, Color.Yellow, 0f, Vector2.Zero, txtScale2 * _scale, SpriteEffects.None, 0f);
                    Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, _p2, Color.Red, 0f, Vector2.Zero, txtScale2 * _scale, SpriteEffects.None, 0f);
                }
            
        }


        /// <summary>
        /// Starts as the default Color, which equals neither cYellow nor cWhite, so the first
        /// DrawFlashTxt call picks yellow.
        /// </summary>
        Color cYellow_White = new Color();
        public void DrawFlashTxt(Vector2 _p1, Vector2 _p2, ContentSys.PicM_OnePic _pic, string _str)
        {
            // The colour flips on every call: yellow, white, yellow… so the text flashes at the
            // rate the method is called. The offset copy uses the same colour, which means it
            // gives no dark shadow.
            this.cYellow_White = (this.cYellow_White == this.cYellow ? this.cWhite : this.cYellow);
            x1 = _p1.X; y1 = _p1.Y;
            x2 = _p1.X + _pic._01Texture.Width + wPrm1 * AldeRen.Res.W; y2 = _p1.Y + _pic._01Texture.Height * 0.8f * AldeRen.Res.W;
            if (this.MenuItem_Rect && Game1.GetIsMouseEn)
            {
                Game1.Ctt.c.DrawPublic(_p1, _pic, 1.4f, Color.White, Game1.sbPause);
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, _p2 + AldeRen.Res.PTxtAdj, this.cYellow_White, 0f, Vector2.Zero, txtScale1 * 1.2f, SpriteEffects.None, 0f);
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, _p2, this.cYellow_White, 0f, Vector2.Zero, txtScale1 * 1.2f, SpriteEffects.None, 0f);
            }
            else
            {
                Game1.Ctt.c.DrawPublic(_p1, _pic, 1f, Color.White, Game1.sbPause);
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, _p2 + AldeRen.Res.PTxtAdj,  this.cYellow_White, 0f, Vector2.Zero, txtScale2 * 1.2f, SpriteEffects.None, 0f);
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, _p2,  this.cYellow_White, 0f, Vector2.Zero, txtScale2 * 1.2f, SpriteEffects.None, 0f);
            }
        }


        /// <summary>
        /// Draws the title line with a shadow and the subtitle offset by pAmend2 in faint colours,
        /// both at 1.1 × txtScale2, with no hover check. The rectangle is set twice, and the second
        /// (shifted 8 × Res.W right) is what remains for later MenuItem_Rect reads.
        /// </summary>
        public void Draw标题(Vector2 _p0_1, Vector2 p0_2, string _strUp, string _strDown)
        { 
                x1 = _p0_1.X; y1 = _p0_1.Y;
                x2 = _p0_1.X + Game1.Ctt.c.title.BtnPlay._01Texture.Width + wPrm1 * AldeRen.Res.W; y2 = _p0_1.Y + Game1.Ctt.c.title.BtnPlay._01Texture.Height * 0.8f * AldeRen.Res.W;
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, p0_2 + AldeRen.Res.PTxtAdj, cBlack, 0f, Vector2.Zero, txtScale2 * 1.1f, SpriteEffects.None, 0f);
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, p0_2, Color.White, 0f, Vector2.Zero, txtScale2 * 1.1f, SpriteEffects.None, 0f);
                x1 = _p0_1.X + 8 * AldeRen.Res.W; y1 = _p0_1.Y;
                x2 = _p0_1.X + 8 * AldeRen.Res.W + Game1.Ctt.c.title.BtnPlay._01Texture.Width + wPrm1 * AldeRen.Res.W; y2 = _p0_1.Y + Game1.Ctt.c.title.BtnPlay._01Texture.Height * 0.8f * AldeRen.Res.W;
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strDown, p0_2 + AldeRen.Res.PTxtAdj + pAmend2, cBlack2, 0f, Vector2.Zero, txtScale2 * 1.1f, SpriteEffects.None, 0f);
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strDown, p0_2 + pAmend2, cWhite2, 0f, Vector2.Zero, txtScale2 * 1.1f, SpriteEffects.None, 0f);
            
        }
        /// <summary>
        /// This is the same as Draw标题, with _scale multiplying every text scale.
        /// </summary>
        public void Draw标题(Vector2 _p0_1, Vector2 p0_2, string _strUp, string _strDown, float _scale)
        { 
                x1 = _p0_1.X; y1 = _p0_1.Y;
                x2 = _p0_1.X + Game1.Ctt.c.title.BtnPlay._01Texture.Width + wPrm1 * AldeRen.Res.W; y2 = _p0_1.Y + Game1.Ctt.c.title.BtnPlay._01Texture.Height * 0.8f * AldeRen.Res.W;
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, p0_2 + AldeRen.Res.PTxtAdj, cBlack, 0f, Vector2.Zero, txtScale2 * 1.1f * _scale, SpriteEffects.None, 0f);
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strUp, p0_2, Color.White, 0f, Vector2.Zero, txtScale2 * 1.1f * _scale, SpriteEffects.None, 0f);
                x1 = _p0_1.X + 8 * AldeRen.Res.W; y1 = _p0_1.Y;
                x2 = _p0_1.X + 8 * AldeRen.Res.W + Game1.Ctt.c.title.BtnPlay._01Texture.Width + wPrm1 * AldeRen.Res.W; y2 = _p0_1.Y + Game1.Ctt.c.title.BtnPlay._01Texture.Height * 0.8f * AldeRen.Res.W;
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strDown, p0_2 + AldeRen.Res.PTxtAdj + pAmend2, cBlack2, 0f, Vector2.Zero, txtScale2 * 1.1f * _scale, SpriteEffects.None, 0f);
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _strDown, p0_2 + pAmend2, cWhite2, 0f, Vector2.Zero, txtScale2 * 1.1f * _scale, SpriteEffects.None, 0f);
            
        }
        /// <summary>
        /// This is the first half of Draw标题: it draws just the main title line and sets the
        /// unshifted rectangle.
        /// </summary>
        public void Draw_MenuTitle1(Vector2 _p0_1, Vector2 p0_2, string _str)
        { 
                x1 = _p0_1.X; y1 = _p0_1.Y;
                x2 = _p0_1.X + Game1.Ctt.c.title.BtnPlay._01Texture.Width + wPrm1 * AldeRen.Res.W; y2 = _p0_1.Y + Game1.Ctt.c.title.BtnPlay._01Texture.Height * 0.8f * AldeRen.Res.W;
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, p0_2 + AldeRen.Res.PTxtAdj, cBlack, 0f, Vector2.Zero, txtScale2 * 1.1f, SpriteEffects.None, 0f);
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, p0_2, Color.White, 0f, Vector2.Zero, txtScale2 * 1.1f, SpriteEffects.None, 0f);
            
        }
        /// <summary>
        /// This is the second half of Draw标题: it draws just the faint subtitle and sets the shifted
        /// rectangle.
        /// </summary>
        public void Draw_MenuTitle2(Vector2 _p0_1, Vector2 p0_2, string _str)
        { 
                x1 = _p0_1.X + 8 * AldeRen.Res.W; y1 = _p0_1.Y;
                x2 = _p0_1.X + 8 * AldeRen.Res.W + Game1.Ctt.c.title.BtnPlay._01Texture.Width + wPrm1 * AldeRen.Res.W; y2 = _p0_1.Y + Game1.Ctt.c.title.BtnPlay._01Texture.Height * 0.8f * AldeRen.Res.W;
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, p0_2 + AldeRen.Res.PTxtAdj + pAmend2, cBlack2, 0f, Vector2.Zero, txtScale2 * 1.1f, SpriteEffects.None, 0f);
                Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, p0_2 + pAmend2, cWhite2, 0f, Vector2.Zero, txtScale2 * 1.1f, SpriteEffects.None, 0f);
            
        }
        /// <summary>
        /// A null item draws nothing. Otherwise _item.des must hold at least five entries, because
        /// indices 0–4 are read, but any of them may be null.
        /// </summary>
        public void Draw_Des(AldeRen.MenuStr.MMenuItm _item)
        {
            if (_item != null)
            {
                Draw_Des_Title(_item.desTitle);
                Draw_Des_Content(_item.des[0], _item.des[1], _item.des[2], _item.des[3], _item.des[4]);
            }
        }
        /// <summary>
        /// A null title skips the box and the text entirely.
        /// </summary>
        void Draw_Des_Title(string _str)
        {
            if (_str == null) return;
            // The box is drawn outside the sbNM batch, which is ended first and restarted with
            // deferred sorting before the text is queued.
            Game1.sbNM.End();
            // For example, at Res.W = Res.H = 1.5 the grey box spans (225, 465) to (750, 600) with
            // a yellow outline.
            RalriNix._00_Hlp.DrawLine2D.Box(fDescPrmX1 * AldeRen.Res.W, fDescPrmY1 * AldeRen.Res.H, fDescPrmX2 * AldeRen.Res.W, fDescPrmY2 * AldeRen.Res.H, Color.Gray);
            RalriNix._00_Hlp.DrawLine2D.HollowBox(fDescPrmX1 * AldeRen.Res.W, fDescPrmY1 * AldeRen.Res.H, fDescPrmX2 * AldeRen.Res.W, fDescPrmY2 * AldeRen.Res.H, Color.Yellow);
            Game1.sbNM.Begin(SpriteSortMode.Deferred, null, null, null, null);
            Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, pDesTitle, Color.White);
        }
        void Draw_Des_Content(string _s0, string _s1, string _s2, string _s3, string _s4)
        {
            // Each non-null line goes to its fixed row, so a gap leaves that row empty instead of
            // moving the later lines up.
            if (_s0 != null) { Draw_Des_ContentSub(_s0, pDes0); }
            if (_s1 != null) { Draw_Des_ContentSub(_s1, pDes1); }
            if (_s2 != null) { Draw_Des_ContentSub(_s2, pDes2); }
            if (_s3 != null) { Draw_Des_ContentSub(_s3, pDes3); }
            if (_s4 != null) { Draw_Des_ContentSub(_s4, pDes4); }           
        }
        void Draw_Des_ContentSub(string _s, Vector2 _p)
        {
            // The text scale is 0.61 × Res.W on both axes, so it does not follow txtScale1 or
            // txtScale2.
            Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _s, _p + AldeRen.Res.PTxtAdj, Color.Black, 0f, Vector2.Zero, 0.61f * AldeRen.Res.W, SpriteEffects.None, 0f);
            Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _s, _p, Color.White, 0f, Vector2.Zero, 0.61f * AldeRen.Res.W, SpriteEffects.None, 0f);
        }


        /// <summary>
        /// A press is accepted only when J is down, the opening J press has been released, delay is
        /// 0, and the caller passes _isLogMgrEn true. Then the sound plays and the chosen flag
        /// becomes the single raised isBg flag.
        /// </summary>
        public void Draw_List_Sub(ref bool _isBg, bool _isLogMgrEn)
        {
            if (RalriNix._00_Hlp.InputChk.IsJ && !isFirstRun && delay == 0 && _isLogMgrEn)
            {
                PlaySE();
                // Clearing comes before setting, so passing a ref to one of this class's own isBg
                // fields still ends with that field true.
                this.Set_All_IsBegin_False();
                _isBg = true; 
            }
        }
        
        /// <summary>
        /// Ends sbNM, outlines the Cfg slot for _num in yellow, and restarts sbNM. Numbers outside
        /// 1–7 draw nothing. Exceptions from End and Begin are swallowed, so the outline is still
        /// attempted when ending fails.
        /// </summary>
        public void DrawBox_选中框(int _num)
        {
            try { Game1.sbNM.End(); } catch { }

            switch (_num)
            {
                case 1: RalriNix._00_Hlp.DrawLine2D.HollowBox(Cfg.p1_1.X, Cfg.p1_1.Y, Cfg.p1_2_End.X, Cfg.p1_2_End.Y, Color.Yellow); break;
                case 2: RalriNix._00_Hlp.DrawLine2D.HollowBox(Cfg.p2_1.X, Cfg.p2_1.Y, Cfg.p2_2_End.X, Cfg.p2_2_End.Y, Color.Yellow); break;
                case 3: RalriNix._00_Hlp.DrawLine2D.HollowBox(Cfg.p3_1.X, Cfg.p3_1.Y, Cfg.p3_2_End.X, Cfg.p3_2_End.Y, Color.Yellow); break;
                case 4: RalriNix._00_Hlp.DrawLine2D.HollowBox(Cfg.p4_1.X, Cfg.p4_1.Y, Cfg.p4_2_End.X, Cfg.p4_2_End.Y, Color.Yellow); break;
                case 5: RalriNix._00_Hlp.DrawLine2D.HollowBox(Cfg.p5_1.X, Cfg.p5_1.Y, Cfg.p5_2_End.X, Cfg.p5_2_End.Y, Color.Yellow); break;
                case 6: RalriNix._00_Hlp.DrawLine2D.HollowBox(Cfg.p6_1.X, Cfg.p6_1.Y, Cfg.p6_2_End.X, Cfg.p6_2_End.Y, Color.Yellow); break;
                case 7: RalriNix._00_Hlp.DrawLine2D.HollowBox(Cfg.p7_1.X, Cfg.p7_1.Y, Cfg.p7_2_End.X, Cfg.p7_2_End.Y, Color.Yellow); break;
            }
            try { Game1.sbNM.Begin(SpriteSortMode.Deferred, null, null, null, null); } catch { }

            
        }
         

        public void PlaySE()
        {            
            Game1.SE.PlaySE_Pause();
        }

         
        /// <summary>
        /// Update is called twice with Cfg.ItvPlus on every call, and only the second result is
        /// returned.
        /// </summary>
        public bool DarkToLightChk()
        {
            ott_DarkToLightCplt.Update(Cfg.ItvPlus);
            return ott_DarkToLightCplt.Update(Cfg.ItvPlus);
        }



        /// <summary>
        /// This draws the arcade caption and then the stage-select caption. Each one checks Cfg.eLv
        /// itself, so at most the one matching the current level draws anything.
        /// </summary>
        public void 菜单备忘()
        {
            菜单备忘Arc();
            菜单备忘ChapterSel();
        }

        /// <summary>
        /// The caption rows are 18 units apart (y = 350, 368, 386), pre-scaled by Res.V2. 菜单备忘Sub
        /// adds p菜单备忘Sub × Res.V2 as well, so at V2 = (1, 1) the first row lands at (470, 400).
        /// </summary>
        Vector2 p菜单备忘1 = new Vector2(460, 350) * AldeRen.Res.V2, p菜单备忘2 = new Vector2(460, 368) * AldeRen.Res.V2, p菜单备忘3 = new Vector2(460, 386) * AldeRen.Res.V2,
            scale菜单备忘 = new Vector2(0.5f, 0.5f) * AldeRen.Res.V2, p菜单备忘Sub = new Vector2(10, 50);
        /// <summary>
        /// Both arcade levels show "Arcade". Only _01Arc_02 adds the difficulty on the second row.
        /// </summary>
        void 菜单备忘Arc()
        {
            switch (Cfg.eLv)
            {
                case AldeRen.ELv._01Arc_01:
                case AldeRen.ELv._01Arc_02: 菜单备忘Sub("Arcade", p菜单备忘1); break;
                default: break;
            }
            if (Cfg.eLv == AldeRen.ELv._01Arc_02)
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N:
                        菜单备忘Sub("Normal", p菜单备忘2);
                        break;
                    case AldeRen.EDifficulty._2H:
                        菜单备忘Sub("Hard", p菜单备忘2);
                        break;
                    case AldeRen.EDifficulty._3L:
                        菜单备忘Sub("Lunatic", p菜单备忘2);
                        break;
                    // An unlisted difficulty leaves the method early, which skips nothing else
                    // because this switch ends the method.
                    default: return;
                }
            }
        }
        /// <summary>
        /// All three stage-select levels show "StageSel". Levels 02 and 03 add the difficulty, and
        /// level 03 also adds the cover-fire type on the third row.
        /// </summary>
        void 菜单备忘ChapterSel()
        {
            switch (Cfg.eLv)
            {
                case AldeRen.ELv._03ChapterSelect_01:
                case AldeRen.ELv._03ChapterSelect_02:
                case AldeRen.ELv._03ChapterSelect_03: 菜单备忘Sub("StageSel", p菜单备忘1); break;
                default: break;
            }
            switch (Cfg.eLv)
            {
                case AldeRen.ELv._03ChapterSelect_02:
                case AldeRen.ELv._03ChapterSelect_03:
                    switch (Cfg.eDifficulty)
                    {
                        case AldeRen.EDifficulty._1N:
                            菜单备忘Sub("Normal", p菜单备忘2);
                            break;
                        case AldeRen.EDifficulty._2H:
                            菜单备忘Sub("Hard", p菜单备忘2);
                            break;
                        case AldeRen.EDifficulty._3L:
                            菜单备忘Sub("Lunatic", p菜单备忘2);
                            break;
                        default: break;
                    }
                    break;
                default: break;
            }



            if (Cfg.eLv == AldeRen.ELv._03ChapterSelect_03)
            {
                switch (Cfg.eCoverFireType)
                {
                    case AldeRen.ECoverFireType.Concentrate:
                        菜单备忘Sub("Concentrate", p菜单备忘3);
                        break;
                    case AldeRen.ECoverFireType.Radiation:
                        菜单备忘Sub("Radiation", p菜单备忘3);
                        break;
                    case AldeRen.ECoverFireType.Trace:
                        菜单备忘Sub("Trace", p菜单备忘3);
                        break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// Each caption is drawn twice: black at PTxtAdj, then white, at half scale.
        /// </summary>
        void 菜单备忘Sub(string _str, Vector2 _p)
        {
            Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, _p + AldeRen.Res.PTxtAdj + p菜单备忘Sub * AldeRen.Res.V2, cBlack, 0f, Vector2.Zero, scale菜单备忘, SpriteEffects.None, 0f);
            Game1.sbPause.DrawString(Game1.Ctt.c.fontCH, _str, _p + p菜单备忘Sub * AldeRen.Res.V2, cWhite, 0f, Vector2.Zero, scale菜单备忘, SpriteEffects.None, 0f);
        }



        /// <summary>
        /// Lowers all eight flags and then refreshes logMgr's menu status, so every caller
        /// (BaseInit, Draw_List_Sub) triggers that refresh.
        /// </summary>
        public void Set_All_IsBegin_False()
        {
            isBg0 = false;  isBg1 = false; isBg2 = false; isBg3 = false; isBg4 = false; isBg5 = false; isBg6 = false; isBg7 = false;
            Game1.logMgr.Refresh_Menu_Status();
        }
        /// <summary>
        /// Forwards to the pictureless Draw项, so the hit rectangle is the text-only one.
        /// </summary>
        public void Draw_Items_Sub(Vector2 _p1, Vector2 _p2, string _str, string _strBack)
        {
            Draw项(_p1, _p2, _str, _strBack);
        }
    }
} 
