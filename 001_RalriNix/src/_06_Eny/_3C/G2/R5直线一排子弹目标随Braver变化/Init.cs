/*
 * Holds the state of one enemy. InitPrm runs the base Init with the break type, builds a new _5
 * path, then re-initialises the bullet controller, in that order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;
using RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随Braver变化;
using RalriNix._06_Eny._2Path;

namespace RalriNix._06_Eny._3C.G2.R5直线一排子弹目标随Braver变化
{
    public class Init : InitBase
    {
        #region U
        public RalriNix._06_Eny._2Path._05_R._5 path;

        public float EnyItv = 0.22f;

        /// <summary>
        /// Built once along with this object; each InitPrm call reuses it and only calls its Init
        /// again.
        /// </summary>
        public RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随Braver变化.Ctrl blt
            = new RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随Braver变化.Ctrl();
        #endregion

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd,
            Vector2 _amend, int _score)
        {
            this.Init(_brk);

            this.path = new _2Path._05_R._5(
                new _043_FA._1.FA1C(_hp, Game1.Ctt.c七星瓢虫.Pic), _spd, 0.0f, _amend, 
                _score
                );
            this.blt.Init();
        }
    }
}
