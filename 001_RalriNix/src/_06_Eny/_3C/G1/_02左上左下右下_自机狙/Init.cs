/*
 * Holds the path and bullet controller for one bat. InitPrm builds a 左上左下右下 path around an FA1C
 * body with the given HP and the bat picture, passing speed, 0 and _amend. It then resets the
 * aimed-shot controller.
 */
using RalriNix._06_Eny;
using RalriNix._06_Eny._1B;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace RalriNix._06_Eny._3C.G1._02左上左下右下_自机狙
{
    public class Init : InitBase
    {
        public _06_Eny._2Path._02左上左下右下 path;
        public float EnyItv = 0.15f;

        /// <summary>
        /// A single controller lives as long as this object; InitPrm re-initialises it.
        /// </summary>
        public _06_Eny._1B._Ptp._08_自机狙一颗一颗连续共5颗.Ctrl2 blt = new _06_Eny._1B._Ptp._08_自机狙一颗一颗连续共5颗.Ctrl2();


        public Init() { }

        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            Init(_brk);

            path = new _06_Eny._2Path._02左上左下右下(new _043_FA._1.FA1C(_hp, Game1.Ctt.c蝙蝠.Pic),
                _spd, 0, _amend);

            blt.Init();
        }
    }
}
