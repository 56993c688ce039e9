/*
 * Holds the eight enemy paths and four timers that Ctrl steps through. InitPrm passes the break
 * type to InitBase.Init and builds four PathL and four PathR. Each one wraps its own FA1C with the
 * same hp and picture, speed and amend. InitPrm then resets the timers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix;
using AldeRen;
using RalriNix._06_Eny._2Path._07BG;
using RalriNix._043_FA._1_Inv;
using RalriNix._043_FA._2_Inv;

namespace RalriNix._06_Eny._6BGEny.BG01_2V2._01
{
    public class Init : InitBase
    {
        public PathL enyL1;
        public PathR enyR1;
        public PathL enyL2;
        public PathR enyR2;
        public PathL enyL3;
        public PathR enyR3;
        public PathL enyL4;
        public PathR enyR4;
        public float EnyItv = 0.22f;
        /// <summary>
        /// ott1 to ott3 gate the second to fourth pairs; ott4, with the longer 2.5 value, decides
        /// when Ctrl ends the wave.
        /// </summary>
        public OTT ott1 = new OTT(0.5f);
        public OTT ott2 = new OTT(0.5f);
        public OTT ott3 = new OTT(0.5f);
        public OTT ott4 = new OTT(2.5f);

        public Init()
        {
        }

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend)
        {
            this.Init(_brk);
            // Each path gets a separate FA1C instance, so no two paths share an enemy object.
            enyL1 = new PathL(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            enyL2 = new PathL(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            enyL3 = new PathL(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            enyL4 = new PathL(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            enyR1 = new PathR(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            enyR2 = new PathR(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            enyR3 = new PathR(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            enyR4 = new PathR(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            // Timers are reset after the paths exist, so each one starts counting from its initial
            // state.
            ott1.Init();
            ott2.Init();
            ott3.Init();
            ott4.Init();
        }
    }
}
