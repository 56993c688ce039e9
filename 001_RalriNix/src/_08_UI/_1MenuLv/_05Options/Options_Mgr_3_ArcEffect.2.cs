/*
 * Toggles the stored arc-effect setting between 0 and 1 from the row-3 arrows or the left and
 * right keys, and draws the row. Each change parses the stored string, adds or subtracts 1, clamps
 * the result to 0..1 and writes it back as three characters through Game1.logMgr. OTT2 gates allow
 * one change per press, and the label comes from Cfg.GetOptionStr_ArcEffect.
 */
using RalriNix._00_Hlp;
using AldeRen;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    class Options_Mgr_3_ArcEffect : Options_Mgr_Base
    {
        public int vol;
        public string getStr { get { return Game1.logMgr.MyGet.GetStr_6_4_ArcEffect1; } }
        /// <summary>
        /// The stored string is parsed on every call, for example "001" gives 1.
        /// </summary>
        public int getInt { get { return int.Parse(getStr); } }

        public Options_Mgr_3_ArcEffect() { }
        public void UpdateStatus_Mouse(OTT2 ottMouse)
        {
            isRecInMouseL = recL3.Contains(InputChk.MousePos); isRecInMouseR = recR3.Contains(InputChk.MousePos);
            if (InputChk.IsMouseLPressed)
            {
                // Example: the stored value is "001". Right gives 2, which is clamped to 1, so
                // nothing changes, while left writes "000". The arrows therefore set the value
                // rather than flip it.
                if (isRecInMouseL) if (!ottMouse._1_GetIsClose) { vol = 范围修正0To1(getInt - 1); Game1.logMgr.MySet.Set_6_4_ArcEffect1(返回三位Str(vol)); ottMouse._1_SetClose(); }
                if (isRecInMouseR) if (!ottMouse._1_GetIsClose) { vol = 范围修正0To1(getInt + 1); Game1.logMgr.MySet.Set_6_4_ArcEffect1(返回三位Str(vol)); ottMouse._1_SetClose(); }
            }
        }
        public void UpdateStatus_Keyboard(OTT2 ottA, OTT2 ottD)
        {
            // Releasing a key reopens its gate, so every press can change the value again.
            if (InputChk.Is左Down) { if (!ottA._1_GetIsClose) { vol = 范围修正0To1(getInt - 1); Game1.logMgr.MySet.Set_6_4_ArcEffect1(返回三位Str(vol)); ottA._1_SetClose(); } }
            else { if (ottA._1_GetIsClose) ottA.Init(); }
            if (InputChk.Is右Down) { if (!ottD._1_GetIsClose) { vol = 范围修正0To1(getInt + 1); Game1.logMgr.MySet.Set_6_4_ArcEffect1(返回三位Str(vol)); ottD._1_SetClose(); } }
            else { if (ottD._1_GetIsClose) ottD.Init(); }
        }
        public void Draw()
        {
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pL3, Cir.c0360.ro[270], isRecInMouseL ? ScaleBig : ScaleSmall);
            DrawStr(Cfg.GetOptionStr_ArcEffect(getStr), pStr3);
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pR3, Cir.c0360.ro[90], isRecInMouseR ? ScaleBig : ScaleSmall);
        }
    }
}
