/*
 * Holds one enemy's path and blt1. InitPrm runs the base Init with the break type, builds a new
 * path from an FA1C using the hp and the Game1.Ctt.c青蛙 picture plus the center, radius and
 * _cirTime, then re-initialises blt1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using AldeRen;
using RalriNix._06_Eny._2Path;
using RalriNix._06_Eny;

using RalriNix._06_Eny._3C;

namespace RalriNix._06_Eny._3C.G3.圆.圆心不动循环_逆_1Way
{
    public class Init : InitBase
    {
        #region U
        public RalriNix._06_Eny._2Path._03圆.圆心不动循环_逆_1Way path;

        public float EnyItv = 0.22f;

        /// <summary>
        /// Unlike the G2 enemies, this enemy uses the _01_1Way多组 bullet controller, and InitPrm
        /// only calls its Init again.
        /// </summary>
        public RalriNix._06_Eny._1B._Ptp._01_1Way多组.Ctrl blt1
            = new RalriNix._06_Eny._1B._Ptp._01_1Way多组.Ctrl();
        #endregion

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend,
            Vector2 _center, float _r, int _cirTime, int _score)
        {
            this.Init(_brk);
            this.path = new _2Path._03圆.圆心不动循环_逆_1Way(
                new _043_FA._1.FA1C(_hp, Game1.Ctt.c青蛙.Pic), _spd, 0.0f, _amend, 
                _center, _r, _cirTime, _score);
            this.blt1.Init();
        }
    }
}
