/*
 * Drives the sound-effect volume row: it reads the stored value as a string from Game1.logMgr,
 * steps it down or up by SetVol_0_Se when its left or right arrow is clicked or the left or right
 * key is pressed, and writes the result back through Game1.logMgr.MySet. Each read goes back to
 * the log manager, and the OTT2 latches passed in allow one step per press.
 */
using System;
using System.Linq;

using AldeRen;
using RalriNix._00_Hlp;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    class Options_Mgr_0_Se : Options_Mgr_Base
    {
        public int vol;
        public string getStr { get {return Game1.logMgr.MyGet.GetStr_6_0_Se;} }
        /// <summary>
        /// int.Parse throws a FormatException when the stored string is not an integer, so every
        /// write through Set_6_0_Se has to keep it numeric.
        /// </summary>
        public int getInt { get { return int.Parse(getStr); } }

        public void UpdateStatus_Mouse(OTT2 ottMouse)
        {
            // Set on every call and read by Draw to enlarge the hovered arrow, so this must run
            // before Draw in the same frame.
            isRecInMouseL = recL0.Contains(InputChk.MousePos);
            isRecInMouseR = recR0.Contains(InputChk.MousePos);
            if (InputChk.IsMouseLPressed)
            {
                if (isRecInMouseL)
                {
                    if (!ottMouse._1_GetIsClose)
                    {
                        // The stored value minus the step is passed through 范围修正0To9 and formatted
                        // by 返回三位Str before saving; closing the latch keeps the same click from
                        // also taking the right-arrow branch.
                        vol = 范围修正0To9(getInt - SetVol_0_Se);
                        Game1.logMgr.MySet.Set_6_0_Se(返回三位Str(vol));
                        ottMouse._1_SetClose();
                    } 
                }
                if (isRecInMouseR)
                {
                    if (!ottMouse._1_GetIsClose)
                    {
                        vol = 范围修正0To9(getInt + SetVol_0_Se);
                        Game1.logMgr.MySet.Set_6_0_Se(返回三位Str(vol));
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
                    vol = 范围修正0To9(getInt - SetVol_0_Se);
                    Game1.logMgr.MySet.Set_6_0_Se(返回三位Str(vol));
                    ottA._1_SetClose();
                } 
            }
            else
            {
                // A key's latch is reset only while that key is up, so holding the left key gives
                // a single step.
                if (ottA._1_GetIsClose) ottA.Init();
            }
            if (InputChk.Is右Down)
            {
                if (!ottD._1_GetIsClose)
                {
                    vol = 范围修正0To9(getInt + SetVol_0_Se);
                    Game1.logMgr.MySet.Set_6_0_Se(返回三位Str(vol));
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
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pL0, Cir.c0360.ro[270], isRecInMouseL ? ScaleBig : ScaleSmall);

            DrawStr(getStr, pStr0);

            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pR0, Cir.c0360.ro[90], isRecInMouseR ? ScaleBig : ScaleSmall);
        }
}
}
