/*
 * Holds the constants and per-fish state shared by the four fish classes, which fill most of it in
 * their own Init. Its constructor runs before theirs and gives each of the count fish a random
 * colour, with every channel, alpha included, drawn from cMin to cMax.
 */
using RalriNix._00_Hlp;
using RalriNix._043_FA._1_Inv;
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg2_河流.鱼
{
    public class 鱼Base
    {
        public const float xAmend = 100;
        public const int count = 2;
        public const int cMin = 140;
        public const int cMax = 160;

        public Vector2 pPosAdj;
        public PicM_PicsFrms type1;
        /// <summary>
        /// Static, so every fish of every kind shares one shadow colour.
        /// </summary>
        public static Color pColor = new Color(40, 40, 40, 40);

        #region 临时变量
        public FA1 faTemp;
        public Vector2[] listPos;
        public AldeRen.Ptp.PtpOneTime[] listPtp;
        public List<FA1> listFA;
        public List<float> listTime;
        public List<bool> listIsDraw;
        public List<float> listTimeLmt;
        public List<Color> listColor;
        #endregion

        public 鱼Base()
        {
            listColor = new List<Color>();
            for (int i = 0; i < count; ++i)
            {
                listColor.Add(new Color(RanHlp.Int(cMin, cMax), RanHlp.Int(cMin, cMax), RanHlp.Int(cMin, cMax), RanHlp.Int(cMin, cMax)));
            }
        }
    }
}
