/*
 * Holds state shared by fish types: a fixed fish count, per-fish collections, a picture, an offset
 * and a shared dark particle colour.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._043_FA._1_Inv;
using AldeRen;
namespace RalriNix._09_BG._1Comp.G3.Bg2_河流.鱼
{
    public class 鱼Base
    {
        public const float xAmend = 100f;
        /// <summary>
        /// This sets the length of every per-fish array and list, so only indices 0 and 1 are
        /// valid.
        /// </summary>
        public const int count = 2;
        public Vector2 pAdj;
        public ContentSys.PicM_PicsFrms type1;
        public FA1 faTemp;
        public Vector2[] listPos;
        public Ptp.PtpOneTime[] listPtp;
        public List<FA1> listFA;
        public List<float> listTime;
        public List<bool> listIsDraw;
        public List<float> listTimeLmt;
        public List<Color> listColor;
        public const int cMin = 140;
        public const int cMax = 160;
        public static Color pColor = new Color(40, 40, 40, 40);
        //===========================|
        public 鱼Base()
        {
            // This runs before a derived constructor, so listColor is filled before a derived Init
            // or Draw indexes it. Each channel, alpha included, is drawn from cMin to cMax.
            listColor = new List<Color>();
            for (int i = 0; i < count; i++)
            {
                listColor.Add(new Color(RanHlp.Int(cMin, cMax), RanHlp.Int(cMin, cMax), RanHlp.Int(cMin, cMax), RanHlp.Int(cMin, cMax)));
            }

        }
    }
}
