/*
 * Drives the music volume row in the same way as the sound-effect row, but it reads
 * GetStr_6_1_Sound, steps by SetVol_1_Sound and saves through Set_6_1_Sound. Clicks on its own
 * arrow rectangles and the left or right key, when this row is selected, each give one step per
 * press through the OTT2 latches they are passed.
 */
using System;
using System.Linq;

using AldeRen;
using RalriNix._00_Hlp;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    class Options_Mgr_1_Sound : Options_Mgr_Base
    {
        public int vol;
        public string getStr { get { return Game1.logMgr.MyGet.GetStr_6_1_Sound; } }
        /// <summary>
        /// Parses the stored string each time it is read; a non-integer value makes int.Parse
        /// throw, both here and in any step that uses it.
        /// </summary>
        public int getInt { get { return int.Parse(getStr); } }

        public void UpdateStatus_Mouse(OTT2 ottMouse)
        {
            // Uses this row's own rectangles recL1 and recR1; the flags also set the arrow size in
            // Draw.
            isRecInMouseL = recL1.Contains(InputChk.MousePos);
            isRecInMouseR = recR1.Contains(InputChk.MousePos);
            if (InputChk.IsMouseLPressed)
            {
                if (isRecInMouseL)
                {
                    if (!ottMouse._1_GetIsClose)
                    {
                        // Adds nothing to the stored value until the step passes through 范围修正0To9
                        // and 返回三位Str; only the saved string matters, since vol is not read back.
                        vol = 范围修正0To9(getInt - SetVol_1_Sound);
                        Game1.logMgr.MySet.Set_6_1_Sound(返回三位Str(vol));
                        ottMouse._1_SetClose();
                    } 
                }
                if (isRecInMouseR)
                {
                    if (!ottMouse._1_GetIsClose)
                    {
                        vol = 范围修正0To9(getInt + SetVol_1_Sound);
                        Game1.logMgr.MySet.Set_6_1_Sound(返回三位Str(vol));
                        ottMouse._1_SetClose();
                    } 
                }
            }
        }
        public void UpdateStatus_Keyboard(OTT2 ottA, OTT2 ottD)
        {
              //键盘
            if (InputChk.Is左Down)
            {
                if (!ottA._1_GetIsClose)
                {
                    vol = 范围修正0To9(getInt - SetVol_1_Sound);
                    Game1.logMgr.MySet.Set_6_1_Sound(返回三位Str(vol));
                    ottA._1_SetClose();
                } 
            }
            else
            {
                // Without this reset ottA would stay closed after the first left press, and later
                // presses would not step.
                if (ottA._1_GetIsClose) ottA.Init();
            }
            if (InputChk.Is右Down)
            {
                if (!ottD._1_GetIsClose)
                {
                    vol = 范围修正0To9(getInt + SetVol_1_Sound);
                    Game1.logMgr.MySet.Set_6_1_Sound(返回三位Str(vol));
                    ottD._1_SetClose();
                } 
            }
            else
            {
                if (ottD._1_GetIsClose) ottD.Init();
            }
        }


        public void Draw()
        {
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pL1, Cir.c0360.ro[270], isRecInMouseL ? ScaleBig : ScaleSmall);

            // The stored string is shown as it is, between the two arrows.
            DrawStr(getStr, pStr1);

            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pR1, Cir.c0360.ro[90], isRecInMouseR ? ScaleBig : ScaleSmall);
        }
    }
}
