/*
 * Drives the resolution row: the stored value is stepped by 1, passed through 范围修正0To1, formatted
 * with 返回三位Str and saved through Set_6_5_Resolution. Hovering or clicking the row's own arrow
 * rectangles and, when the row is selected, the left and right keys trigger the steps, with the
 * OTT2 latches limiting each press to one step.
 */
using System;
using System.Linq;

using AldeRen;
using RalriNix._00_Hlp;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    class Options_Mgr_4_Resolution : Options_Mgr_Base
    {
        public int vol;
        public string getStr { get { return Game1.logMgr.MyGet.GetStr_6_5_Resolution; } }
        /// <summary>
        /// Reads and parses the stored string anew on each access; a non-integer string makes
        /// int.Parse throw a FormatException.
        /// </summary>
        public int getInt { get { return int.Parse(getStr); } }
        public bool getIsNorScr { get { return (getStr == "y" ? true : false); } }


        public void UpdateStatus_Mouse(OTT2 ottMouse)
        {
            isRecInMouseL = recL4.Contains(InputChk.MousePos);
            isRecInMouseR = recR4.Contains(InputChk.MousePos);
            if (InputChk.IsMouseLPressed)
            {
                if (isRecInMouseL)
                {
                    if (!ottMouse._1_GetIsClose)
                    {
                        // Example: with "0" stored, a left click passes -1 to 范围修正0To1 and a right
                        // click passes 1, and the corrected value becomes the new stored string.
                        vol = 范围修正0To1(getInt - 1);
                        Game1.logMgr.MySet.Set_6_5_Resolution(返回三位Str(vol));
                        ottMouse._1_SetClose();
                    }
                }
                if (isRecInMouseR)
                {
                    if (!ottMouse._1_GetIsClose)
                    {
                        vol = 范围修正0To1(getInt + 1);
                        Game1.logMgr.MySet.Set_6_5_Resolution(返回三位Str(vol));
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
                    vol = 范围修正0To1(getInt - 1);
                    Game1.logMgr.MySet.Set_6_5_Resolution(返回三位Str(vol));
                    ottA._1_SetClose();
                }
            }
            else
            {
                // Reset only while the key is up, so holding it does not repeat the step.
                if (ottA._1_GetIsClose) ottA.Init();
            }
            if (InputChk.Is右Down)
            {
                if (!ottD._1_GetIsClose)
                {
                    vol = 范围修正0To1(getInt + 1);
                    Game1.logMgr.MySet.Set_6_5_Resolution(返回三位Str(vol));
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
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pL4, Cir.c0360.ro[270], isRecInMouseL ? ScaleBig : ScaleSmall);

            // The stored string is mapped to display text by Cfg.GetOptionStr_Resolution before
            // drawing.
            DrawStr(Cfg.GetOptionStr_Resolution(getStr), pStr4);

            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pR4, Cir.c0360.ro[90], isRecInMouseR ? ScaleBig : ScaleSmall);
        }
    }
}
