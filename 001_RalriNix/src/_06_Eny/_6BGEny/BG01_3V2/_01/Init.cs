/*
 * Builds eight vertical paths of the local Path type, plus eight timers that Ctrl uses to release
 * them in turn. Each path has its own FA1C with the given hp and the same picture, and runs from y
 * 500 to y -20 at x 400, 300 or 500 in a repeating cycle. Each path has a stop time of 0; the
 * timers hold seven 0.5 values and a final 3.5.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix;
using AldeRen;
using RalriNix._06_Eny._2Path._07BG;
using RalriNix._043_FA._1_Inv;
using RalriNix._043_FA._2_Inv;

namespace RalriNix._06_Eny._6BGEny.BG01_3V2._01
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
        public OTT ott8 = new OTT(3.5f);

        public Init()
        {
        }

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd)
        {
            this.Init(_brk);
            {
                // Start and end share x, so Path sets posRelX to Equal, and its first Update hits
                // the default case, which snaps x and sets IsReachPosX. With a stop limit of 0,
                // the wait check 0 < 0 fails on the next frame. The path therefore keeps moving
                // through ptpOut with no pause until ptpOut is over.
                Vector2 _p1 = new Vector2(400f, 500f) * Res.V2;
                // With y falling from 500 to -20, posRelY is EdPos_To_BgPos, but the Y check runs
                // only in the first frame, because the X flag ends the first phase.
                Vector2 _p2 = new Vector2(400f, -20f) * Res.V2;
                FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
                path1 = new Path(fa, _p1, _p2, _spd, _hp, 0f);
                // The first check passes because the FA1C constructor stores fa in eny1Inv, so HP
                // is forced to 1 whatever _hp was.
                if (path1.eny1Inv != null) path1.eny1Inv.HP = 1f;
                if (path1.eny2Inv != null) path1.eny2Inv.HP = 1f;
            }
            {
                // Same run as path 1, moved to x 300.
                Vector2 _p1 = new Vector2(300f, 500f) * Res.V2;
                Vector2 _p2 = new Vector2(300f, -20f) * Res.V2;
                FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
                path2 = new Path(fa, _p1, _p2, _spd, _hp, 0f);
                if (path2.eny1Inv != null) path2.eny1Inv.HP = 1f;
                if (path2.eny2Inv != null) path2.eny2Inv.HP = 1f;
            }
            {
                // Same run, moved to x 500.
                Vector2 _p1 = new Vector2(500f, 500f) * Res.V2;
                Vector2 _p2 = new Vector2(500f, -20f) * Res.V2;
                FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
                path3 = new Path(fa, _p1, _p2, _spd, _hp, 0f);
                if (path3.eny1Inv != null) path3.eny1Inv.HP = 1f;
                if (path3.eny2Inv != null) path3.eny2Inv.HP = 1f;
            }
            {
                // Path 4 reuses path 1's points, as path 7 does, so these paths trace the same
                // lane.
                Vector2 _p1 = new Vector2(400f, 500f) * Res.V2;
                Vector2 _p2 = new Vector2(400f, -20f) * Res.V2;
                FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
                path4 = new Path(fa, _p1, _p2, _spd, _hp, 0f);
                if (path4.eny1Inv != null) path4.eny1Inv.HP = 1f;
                if (path4.eny2Inv != null) path4.eny2Inv.HP = 1f;
            }
            {
                // Path 5 reuses path 2's points, as path 8 does.
                Vector2 _p1 = new Vector2(300f, 500f) * Res.V2;
                Vector2 _p2 = new Vector2(300f, -20f) * Res.V2;
                FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
                path5 = new Path(fa, _p1, _p2, _spd, _hp, 0f);
                if (path5.eny1Inv != null) path5.eny1Inv.HP = 1f;
                if (path5.eny2Inv != null) path5.eny2Inv.HP = 1f;
            }
            {
                // Path 6 reuses path 3's points.
                Vector2 _p1 = new Vector2(500f, 500f) * Res.V2;
                Vector2 _p2 = new Vector2(500f, -20f) * Res.V2;
                FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
                path6 = new Path(fa, _p1, _p2, _spd, _hp, 0f);
                if (path6.eny1Inv != null) path6.eny1Inv.HP = 1f;
                if (path6.eny2Inv != null) path6.eny2Inv.HP = 1f;
            }
            {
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
