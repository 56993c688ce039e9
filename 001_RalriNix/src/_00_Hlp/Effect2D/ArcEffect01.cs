/*
 * Draws the arcade effect at the screen centre on the sbMenuR batch, but only while
 * GetStr_6_4_ArcEffect1 reads "001"; Init does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.PicModel;
using AldeRen;

namespace RalriNix._00_Hlp.Effect2D
{
    public class ArcEffect01
    {
        public void Init() { }
        public void Draw() 
        {
            if (Game1.logMgr.MyGet.GetStr_6_4_ArcEffect1 == "001")
                Game1.Ctt.c.DrawEff_Arcade(Res.ScrCenter, Game1.sbMenuR);
        }
    }
}
