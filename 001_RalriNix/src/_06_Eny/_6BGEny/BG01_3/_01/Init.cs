/*
 * Builds eight vertical enemy paths and eight timers. Each path gets its own FA1C with the given
 * hp and the same picture, runs from y 500 to y -20 at a fixed x, and has a stop time of 0. The x
 * values cycle 400, 300, 500, so paths 1, 4 and 7 share one lane, as do 2, 5 and 8, and 3 and 6.
 * The timers hold seven 0.5 values and a final 3.5.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix;
using AldeRen;
using RalriNix._06_Eny._2Path._07BG;
using RalriNix._043_FA._1_Inv;
using RalriNix._043_FA._2_Inv;

namespace RalriNix._06_Eny._6BGEny.BG01_3._01
{
    public class Init : InitBase
    {
        public Path path1;
        public Path path2;
        public Path path3;
        public Path path4;
        public Path path5;
        public Path path6;
        public Path path7;
        public Path path8;
        public float EnyItv = 0.22f;
        public OTT ott1 = new OTT(0.5f);
        public OTT ott2 = new OTT(0.5f);
        public OTT ott3 = new OTT(0.5f);
        public OTT ott4 = new OTT(0.5f);
        public OTT ott5 = new OTT(0.5f);
        public OTT ott6 = new OTT(0.5f);
        public OTT ott7 = new OTT(0.5f);
        /// <summary>
        /// ott8's 3.5 is seven times the 0.5 of each earlier timer.
        /// </summary>
        public OTT ott8 = new OTT(3.5f);

        public Init()
        {
        }

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd)
        {
            this.Init(_brk);
            {
                // Layout points are multiplied component-wise by Res.V2, so a scale of (2, 1.5)
                // turns (400, 500) into (800, 750). The end has the smaller y, so the path travels
                // 520 layout units toward y 0 and stops 20 past it.
                Vector2 _p1 = new Vector2(400f, 500f) * Res.V2;
                Vector2 _p2 = new Vector2(400f, -20f) * Res.V2;
                FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
                path1 = new Path(fa, _p1, _p2, _spd, _hp, 0f);
                // Whatever _hp was, each non-null enemy object on the path is then set to HP 1, so
                // with _hp 5 the FA1C still ends with HP 1. The null checks cover whichever slot
                // the Path constructor leaves unset.
                if (path1.eny1Inv != null) path1.eny1Inv.HP = 1f;
                if (path1.eny2Inv != null) path1.eny2Inv.HP = 1f;
            }
            {
                // Same vertical run as path 1, shifted to x 300.
                Vector2 _p1 = new Vector2(300f, 500f) * Res.V2;
                Vector2 _p2 = new Vector2(300f, -20f) * Res.V2;
                FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
                path2 = new Path(fa, _p1, _p2, _spd, _hp, 0f);
                if (path2.eny1Inv != null) path2.eny1Inv.HP = 1f;
                if (path2.eny2Inv != null) path2.eny2Inv.HP = 1f;
            }
            {
                // Same vertical run, shifted to x 500.
                Vector2 _p1 = new Vector2(500f, 500f) * Res.V2;
                Vector2 _p2 = new Vector2(500f, -20f) * Res.V2;
                FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
                path3 = new Path(fa, _p1, _p2, _spd, _hp, 0f);
                if (path3.eny1Inv != null) path3.eny1Inv.HP = 1f;
                if (path3.eny2Inv != null) path3.eny2Inv.HP = 1f;
            }
            {
                // Path 4 repeats path 1's points exactly.
                Vector2 _p1 = new Vector2(400f, 500f) * Res.V2;
                Vector2 _p2 = new Vector2(400f, -20f) * Res.V2;
                FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
                path4 = new Path(fa, _p1, _p2, _spd, _hp, 0f);
                if (path4.eny1Inv != null) path4.eny1Inv.HP = 1f;
                if (path4.eny2Inv != null) path4.eny2Inv.HP = 1f;
            }
            {
                // Path 5 repeats path 2's points.
                Vector2 _p1 = new Vector2(300f, 500f) * Res.V2;
                Vector2 _p2 = new Vector2(300f, -20f) * Res.V2;
                FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
                path5 = new Path(fa, _p1, _p2, _spd, _hp, 0f);
                if (path5.eny1Inv != null) path5.eny1Inv.HP = 1f;
                if (path5.eny2Inv != null) path5.eny2Inv.HP = 1f;
            }
            {
                // Path 6 repeats path 3's points.
                Vector2 _p1 = new Vector2(500f, 500f) * Res.V2;
                Vector2 _p2 = new Vector2(500f, -20f) * Res.V2;
                FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
                path6 = new Path(fa, _p1, _p2, _spd, _hp, 0f);
                if (path6.eny1Inv != null) path6.eny1Inv.HP = 1f;
                if (path6.eny2Inv != null) path6.eny2Inv.HP = 1f;
            }
            {
                // Path 7 repeats path 1's points again.
                Vector2 _p1 = new Vector2(400f, 500f) * Res.V2;
                Vector2 _p2 = new Vector2(400f, -20f) * Res.V2;
                FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
                path7 = new Path(fa, _p1, _p2, _spd, _hp, 0f);
                if (path7.eny1Inv != null) path7.eny1Inv.HP = 1f;
                if (path7.eny2Inv != null) path7.eny2Inv.HP = 1f;
            }
            {
                Vector2 _p1 = new Vector2(300f, 500f) * Res.V2;
                Vector2 _p2 = new Vector2(300f, -20f) * Res.V2;
                FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
                path8 = new Path(fa, _p1, _p2, _spd, _hp, 0f);
                if (path8.eny1Inv != null) path8.eny1Inv.HP = 1f;
                if (path8.eny2Inv != null) path8.eny2Inv.HP = 1f;
            }
        }
    }
}
