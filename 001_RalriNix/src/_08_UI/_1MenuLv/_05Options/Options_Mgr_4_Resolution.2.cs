/*
 * Steps the stored resolution index by 1, kept within 0..4, from the row-4 arrows or the left and
 * right keys, and draws the row. Each change parses the stored three-character string, clamps it,
 * pads it and writes it back through Game1.logMgr. Options.Draw_Delay_Back later calls
 * Game1.RestartApp_If_ResolutionChange when leaving the options screen.
 */
using RalriNix._00_Hlp;
using AldeRen;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    class Options_Mgr_4_Resolution : Options_Mgr_Base
    {
        public int vol;
        public string getStr { get { return Game1.logMgr.MyGet.GetStr_6_5_Resolution; } }
        /// <summary>
        /// The stored string is parsed on every call, for example "002" gives 2.
        /// </summary>
        public int getInt { get { return int.Parse(getStr); } }

        public Options_Mgr_4_Resolution() { }
        public void UpdateStatus_Mouse(OTT2 ottMouse)
        {
            isRecInMouseL = recL4.Contains(InputChk.MousePos); isRecInMouseR = recR4.Contains(InputChk.MousePos);
            if (InputChk.IsMouseLPressed)
            {
                // Example: the stored value is "004" and right is clicked. 5 is clamped to 4, so
                // "004" is written again. Left at "000" stays at 0.
                if (isRecInMouseL) if (!ottMouse._1_GetIsClose) { vol = 范围修正0To4(getInt - 1); Game1.logMgr.MySet.Set_6_5_Resolution(返回三位Str(vol)); ottMouse._1_SetClose(); }
                if (isRecInMouseR) if (!ottMouse._1_GetIsClose) { vol = 范围修正0To4(getInt + 1); Game1.logMgr.MySet.Set_6_5_Resolution(返回三位Str(vol)); ottMouse._1_SetClose(); }
            }
        }
        public void UpdateStatus_Keyboard(OTT2 ottA, OTT2 ottD)
        {
            // A held key steps the value only once. Releasing it reopens the gate.
            if (InputChk.Is左Down) { if (!ottA._1_GetIsClose) { vol = 范围修正0To4(getInt - 1); Game1.logMgr.MySet.Set_6_5_Resolution(返回三位Str(vol)); ottA._1_SetClose(); } }
            else { if (ottA._1_GetIsClose) ottA.Init(); }
            if (InputChk.Is右Down) { if (!ottD._1_GetIsClose) { vol = 范围修正0To4(getInt + 1); Game1.logMgr.MySet.Set_6_5_Resolution(返回三位Str(vol)); ottD._1_SetClose(); } }
            else { if (ottD._1_GetIsClose) ottD.Init(); }
        }
        public void Draw()
        {
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pL4, Cir.c0360.ro[270], isRecInMouseL ? ScaleBig : ScaleSmall);
            DrawStr(Cfg.GetOptionStr_Res(getStr), pStr4);
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pR4, Cir.c0360.ro[90], isRecInMouseR ? ScaleBig : ScaleSmall);
        }
    }
}
