/*
 * Steps the stored language index by 1, kept within 0..5, from the row-2 arrows or the left and
 * right keys, and draws the row. The index is stored in Game1.logMgr as a three-character string.
 * Each change parses it, clamps it, pads it and writes it back. OTT2 gates give one step per click
 * or key press, and Draw uses Cfg.GetOptionStr_Language to turn the stored string into its label.
 */
using RalriNix._00_Hlp;
using AldeRen;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    class Options_Mgr_2_Language : Options_Mgr_Base
    {
        public int vol;
        public string getStr { get { return Game1.logMgr.MyGet.GetStr_6_3_Language; } }
        public ELang getEnum { get { return Game1.logMgr.MyGet.GetStr_6_3_Language_Enum; } }
        /// <summary>
        /// The stored string is parsed on every call, for example "003" gives 3.
        /// </summary>
        public int getInt { get { return int.Parse(getStr); } }

        public Options_Mgr_2_Language() { }
        public void UpdateStatus_Mouse(OTT2 ottMouse)
        {
            isRecInMouseL = recL2.Contains(InputChk.MousePos); isRecInMouseR = recR2.Contains(InputChk.MousePos);
            if (InputChk.IsMouseLPressed)
            {
                // Example: the stored value is "005" and the right arrow is clicked. 6 is clamped
                // to 5, so "005" is written again. A click on the left arrow at "000" likewise
                // stays at 0.
                if (isRecInMouseL) if (!ottMouse._1_GetIsClose) { vol = 范围修正0To5(getInt - 1); Game1.logMgr.MySet.Set_6_3_Language(返回三位Str(vol)); ottMouse._1_SetClose(); }
                if (isRecInMouseR) if (!ottMouse._1_GetIsClose) { vol = 范围修正0To5(getInt + 1); Game1.logMgr.MySet.Set_6_3_Language(返回三位Str(vol)); ottMouse._1_SetClose(); }
            }
        }
        public void UpdateStatus_Keyboard(OTT2 ottA, OTT2 ottD)
        {
            // Keyboard steps are gated the same way as mouse steps. Releasing the key reopens its
            // gate.
            if (InputChk.Is左Down) { if (!ottA._1_GetIsClose) { vol = 范围修正0To5(getInt - 1); Game1.logMgr.MySet.Set_6_3_Language(返回三位Str(vol)); ottA._1_SetClose(); } }
            else { if (ottA._1_GetIsClose) ottA.Init(); }
            if (InputChk.Is右Down) { if (!ottD._1_GetIsClose) { vol = 范围修正0To5(getInt + 1); Game1.logMgr.MySet.Set_6_3_Language(返回三位Str(vol)); ottD._1_SetClose(); } }
            else { if (ottD._1_GetIsClose) ottD.Init(); }
        }
        public void Draw()
        {
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pL2, Cir.c0360.ro[270], isRecInMouseL ? ScaleBig : ScaleSmall);
            DrawStr(Cfg.GetOptionStr_Language(getStr), pStr2);
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pR2, Cir.c0360.ro[90], isRecInMouseR ? ScaleBig : ScaleSmall);
        }
    }
}
