/*
 * Changes the stored sound-effect volume in steps of 5, kept within 0..100. Input comes from mouse
 * clicks on the left or right arrow, or from the left and right keys, and Draw shows the arrows
 * and the current value. The value is stored in Game1.logMgr as a three-character string. Every
 * change reads that string, parses it, adds or subtracts, clamps the result, pads it and writes it
 * back. OTT2 gates make one press step the value only once.
 */
using RalriNix._00_Hlp;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    public class Options_Mgr_0_Se : Options_Mgr_Base
    {
        /// <summary>
        /// vol only holds the last value written. Both the display and each step start from the
        /// stored string, not from vol.
        /// </summary>
        public int vol;
        public string getStr { get { return Game1.logMgr.MyGet.GetStr_6_1_SE; } }
        /// <summary>
        /// The stored string is parsed on every call, for example "045" gives 45.
        /// </summary>
        public int getInt { get { return int.Parse(getStr); } }

        public Options_Mgr_0_Se() { }

        public void UpdateStatus_Mouse(OTT2 ottMouse)
        {
            isRecInMouseL = recL0.Contains(InputChk.MousePos); isRecInMouseR = recR0.Contains(InputChk.MousePos);
            if (InputChk.IsMouseLPressed)
            {
                // Example: the stored value is "045" and the left arrow is clicked, so 40 is
                // written back as "040". ottMouse is closed after the step, so a held button does
                // not repeat it, and nothing in this method reopens the gate.
                if (isRecInMouseL) if (!ottMouse._1_GetIsClose) { vol = 范围修正0To100(getInt - 5); Game1.logMgr.MySet.Set_6_1_SE(返回三位Str(vol)); ottMouse._1_SetClose(); }
                if (isRecInMouseR) if (!ottMouse._1_GetIsClose) { vol = 范围修正0To100(getInt + 5); Game1.logMgr.MySet.Set_6_1_SE(返回三位Str(vol)); ottMouse._1_SetClose(); }
            }
        }
        public void UpdateStatus_Keyboard(OTT2 _ottA, OTT2 _ottD)
        {
            // Releasing the key calls Init on its closed gate, so the next press can step the
            // value again.
            if (InputChk.Is左Down) { if (!_ottA._1_GetIsClose) { vol = 范围修正0To100(getInt - 5); Game1.logMgr.MySet.Set_6_1_SE(返回三位Str(vol)); _ottA._1_SetClose(); } }
            else { if (_ottA._1_GetIsClose) _ottA.Init(); }
            if (InputChk.Is右Down) { if (!_ottD._1_GetIsClose) { vol = 范围修正0To100(getInt + 5); Game1.logMgr.MySet.Set_6_1_SE(返回三位Str(vol)); _ottD._1_SetClose(); } }
            else { if (_ottD._1_GetIsClose) _ottD.Init(); }
        }
        public void Draw()
        {
            // The left arrow uses rotation index 270 and the right arrow 90. An arrow under the
            // mouse is drawn at scale 1.2.
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pL0, Cir.c0360.ro[270], isRecInMouseL ? ScaleBig : ScaleSmall);
            DrawStr(Cfg.GetOptionStr_SE(getStr), pStr0);
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pR0, Cir.c0360.ro[90], isRecInMouseR ? ScaleBig : ScaleSmall);
        }
    }
}
