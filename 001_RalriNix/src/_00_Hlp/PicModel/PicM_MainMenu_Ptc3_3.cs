/*
 * Declares a class whose only member is an empty parameterless constructor, holding no state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._00_Hlp.Effect2D.Ptc;
using AldeRen;



namespace RalriNix._00_Hlp.PicModel
{
    public class PicM_MainMenu_Ptc3_3
    {
        public PicM_MainMenu_Ptc3_3()
        {
        }


    }
}
