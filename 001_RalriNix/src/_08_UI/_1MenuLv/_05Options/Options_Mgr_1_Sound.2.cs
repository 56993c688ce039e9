/*
 * Changes the stored sound volume in steps of 5, kept within 0..100, from clicks on the row-1
 * arrows or from the left and right keys, and draws that row. Each change parses the stored
 * three-character string, clamps it, pads it and writes it back through Game1.logMgr. The OTT2
 * gates limit each press or click to one step.
 */
using RalriNix._00_Hlp;
using AldeRen;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    class Options_Mgr_1_Sound : Options_Mgr_Base
    {
        public int vol;
        public string getStr { get { return Game1.logMgr.MyGet.GetStr_6_2_Sound; } }
        /// <summary>
        /// Parsed from the stored string on every call, for example "100" gives 100.
        /// </summary>
        public int getInt { get { return int.Parse(getStr); } }

        public Options_Mgr_1_Sound() { }
        public void UpdateStatus_Mouse(OTT2 ottMouse)
        {
            isRecInMouseL = recL1.Contains(InputChk.MousePos); isRecInMouseR = recR1.Contains(InputChk.MousePos);
            if (InputChk.IsMouseLPressed)
            {
                // Example: the stored value is "100" and the right arrow is clicked. 105 is
                // clamped to 100, so "100" is written again. The gate then blocks repeats while
                // the button is held.
                if (isRecInMouseL) if (!ottMouse._1_GetIsClose) { vol = 范围修正0To100(getInt - 5); Game1.logMgr.MySet.Set_6_2_Sound(返回三位Str(vol)); ottMouse._1_SetClose(); }
                if (isRecInMouseR) if (!ottMouse._1_GetIsClose) { vol = 范围修正0To100(getInt + 5); Game1.logMgr.MySet.Set_6_2_Sound(返回三位Str(vol)); ottMouse._1_SetClose(); }
            }
        }
        public void UpdateStatus_Keyboard(OTT2 ottA, OTT2 ottD)
        {
            // A key held down steps the value only once. Releasing it reopens the gate.
            if (InputChk.Is左Down) { if (!ottA._1_GetIsClose) { vol = 范围修正0To100(getInt - 5); Game1.logMgr.MySet.Set_6_2_Sound(返回三位Str(vol)); ottA._1_SetClose(); } }
            else { if (ottA._1_GetIsClose) ottA.Init(); }
            if (InputChk.Is右Down) { if (!ottD._1_GetIsClose) { vol = 范围修正0To100(getInt + 5); Game1.logMgr.MySet.Set_6_2_Sound(返回三位Str(vol)); ottD._1_SetClose(); } }
            else { if (ottD._1_GetIsClose) ottD.Init(); }
        }
        public void Draw()
        {
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pL1, Cir.c0360.ro[270], isRecInMouseL ? ScaleBig : ScaleSmall);
            // The text is formatted with the same Cfg.GetOptionStr_SE call that the sound-effect
            // row uses.
            DrawStr(Cfg.GetOptionStr_SE(getStr), pStr1);
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pR1, Cir.c0360.ro[90], isRecInMouseR ? ScaleBig : ScaleSmall);
        }
    }
}
