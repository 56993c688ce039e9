/*
 * Drives the mouse-enable row: the stored value is stepped by 1, passed through 范围修正0To1 and saved
 * with Set_6_6_IsEnMouse as a 返回三位Str string. As in the other rows, the mouse check sets hover
 * flags and steps on a click inside its rectangles, the keyboard path runs only when the manager
 * selects this row, and Draw shows the value between two arrows.
 */
using System;
using System.Linq;

using AldeRen;
using RalriNix._00_Hlp;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    class Options_Mgr_5_IsEnMouse : Options_Mgr_Base
    {
        public int vol;
        public string getStr { get { return Game1.logMgr.MyGet.GetStr_6_6_IsEnMouse; } }
        /// <summary>
        /// A non-integer stored string makes int.Parse throw, which breaks both the click and key
        /// steps.
        /// </summary>
        public int getInt { get { return int.Parse(getStr); } }
        public bool getIsEnMouse { get { return (getStr == "y" ? true : false); } }

        public void UpdateStatus_Mouse(OTT2 ottMouse)
        {
            isRecInMouseL = recL5.Contains(InputChk.MousePos);
            isRecInMouseR = recR5.Contains(InputChk.MousePos);
            if (InputChk.IsMouseLPressed)
            {
                if (isRecInMouseL)
                {
                    if (!ottMouse._1_GetIsClose)
                    {
                        // Example: with "1" stored, a left click passes 0 to 范围修正0To1 and a right
                        // click passes 2; closing the shared latch stops other rows from acting on
                        // the same click.
                        vol = 范围修正0To1(getInt - 1);
                        Game1.logMgr.MySet.Set_6_6_IsEnMouse(返回三位Str(vol));
                        ottMouse._1_SetClose();
                    }
                }
                if (isRecInMouseR)
                {
                    if (!ottMouse._1_GetIsClose)
                    {
                        vol = 范围修正0To1(getInt + 1);
                        Game1.logMgr.MySet.Set_6_6_IsEnMouse(返回三位Str(vol));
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
                    Game1.logMgr.MySet.Set_6_6_IsEnMouse(返回三位Str(vol));
                    ottA._1_SetClose();
                }
            }
            else
            {
                // Reset only while the left key is up, so one press gives one step.
                if (ottA._1_GetIsClose) ottA.Init();
            }
            if (InputChk.Is右Down)
            {
                if (!ottD._1_GetIsClose)
                {
                    vol = 范围修正0To1(getInt + 1);
                    Game1.logMgr.MySet.Set_6_6_IsEnMouse(返回三位Str(vol));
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
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pL5, Cir.c0360.ro[270], isRecInMouseL ? ScaleBig : ScaleSmall);

            // The stored string is drawn after being mapped through a Cfg lookup rather than shown
            // as it is.
            DrawStr(Cfg.GetOptionStr_ArcEffect(getStr), pStr5);

            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pR5, Cir.c0360.ro[90], isRecInMouseR ? ScaleBig : ScaleSmall);
        }
    }
}
