/*
 * Drives the arc-effect row, a setting stepped by 1 and passed through 范围修正0To1 before it is saved
 * with Set_6_4_ArcEffect. The mouse and keyboard paths match the volume rows, each guarded by the
 * OTT2 latch it is passed, and the display turns the stored string into text through
 * Cfg.GetOptionStr_ArcEffect instead of showing it directly.
 */
using System;
using System.Linq;

using AldeRen;
using RalriNix._00_Hlp;

namespace RalriNix._08_UI._1MenuLv._05Options
{
    class Options_Mgr_3_ArcEffect : Options_Mgr_Base
    {
        public int vol;
        public string getStr { get { return Game1.logMgr.MyGet.GetStr_6_4_ArcEffect; } }
        /// <summary>
        /// The stored string must parse as an integer for any step to work; int.Parse throws
        /// otherwise.
        /// </summary>
        public int getInt { get { return int.Parse(getStr); } }
        public bool getIsClsArxv { get{ return (getStr == "y"?true:false);} }

        public void UpdateStatus_Mouse(OTT2 ottMouse)
        {
            isRecInMouseL = recL3.Contains(InputChk.MousePos);
            isRecInMouseR = recR3.Contains(InputChk.MousePos);
            if (InputChk.IsMouseLPressed)
            {
                if (isRecInMouseL)
                {
                    if (!ottMouse._1_GetIsClose)
                    {
                        // Example: with "1" stored, a left click passes 0 to 范围修正0To1 and a right
                        // click passes 2; the result is formatted by 返回三位Str and saved.
                        vol = 范围修正0To1(getInt - 1);
                        Game1.logMgr.MySet.Set_6_4_ArcEffect(返回三位Str(vol));
                        ottMouse._1_SetClose();
                    }
                }
                if (isRecInMouseR)
                {
                    if (!ottMouse._1_GetIsClose)
                    {
                        vol = 范围修正0To1(getInt + 1);
                        Game1.logMgr.MySet.Set_6_4_ArcEffect(返回三位Str(vol));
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
                    Game1.logMgr.MySet.Set_6_4_ArcEffect(返回三位Str(vol));
                    ottA._1_SetClose();
                }
            }
            else
            {
                // The latch is reset only once the key is up, so one press moves the setting by
                // one step.
                if (ottA._1_GetIsClose) ottA.Init();
            }
            if (InputChk.Is右Down)
            {
                if (!ottD._1_GetIsClose)
                {
                    vol = 范围修正0To1(getInt + 1);
                    Game1.logMgr.MySet.Set_6_4_ArcEffect(返回三位Str(vol));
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
            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pL3, Cir.c0360.ro[270], isRecInMouseL ? ScaleBig : ScaleSmall);

            // Shows the text Cfg.GetOptionStr_ArcEffect gives for the stored string, so the row's
            // label depends on that mapping and not on the raw value.
            DrawStr(Cfg.GetOptionStr_ArcEffect(getStr), pStr3);

            Game1.Ctt.c箭头.Draw(Game1.sbBltA, pR3, Cir.c0360.ro[90], isRecInMouseR ? ScaleBig : ScaleSmall);
        }
    }
}
