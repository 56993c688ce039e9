/*
 * Sets up and runs the slow variant's crowd of paths. Init.InitPrm fills five Path lists of count
 * entries each, plus one OTT per index, and gives every path its own random start, end and speed
 * factor. Ctrl.Draw then updates and draws four of those lists index by index, stops early on an
 * OTT, and finishes when the last list索伦之眼 path is over.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._06_Eny;
using RalriNix._09_BG;
using RalriNix._043_FA._1_Inv;
namespace RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Slow.EnyType1
{
    public class Ctrl : CtrlBase
    {
        bool IsOver;
        public Init init = new Init();
        public Ctrl() { }
        public void Init(float _hp, EBrkType _brk, Vector2 _spd)
        {
            BaseInit();
            IsOver = false;
            init.InitPrm(_hp, _brk, _spd); 
        }

        public void Draw(SpriteBatch _sb)
        {
            if (IsOver) return;

            // This is checked before the loop, so the call that first sees the last path over
            // still draws once, and later calls return at the top.
            IsOver = init.list索伦之眼[init.list索伦之眼.Count - 1].IsOver;
            // Every list is indexed with i, so each one needs at least as many entries as
            // list索伦之眼. InitPrm gives all of them count entries.
            for (int i = 0; i < init.list索伦之眼.Count; i++)
            {
                init.list索伦之眼[i].Update();
                init.list索伦之眼[i].Draw_HPCheck(_sb, EBrkType.s1, 0, init.c,init.V2Scale);

                init.list青蛙[i].Update();
                init.list青蛙[i].Draw_HPCheck(_sb, EBrkType.s1, 0, init.c,init.V2Scale);

                init.list眼球怪[i].Update();
                init.list眼球怪[i].Draw_HPCheck(_sb, EBrkType.s1, 0, init.c, init.V2Scale);

                init.list螃蟹精[i].Update();
                init.list螃蟹精[i].Draw_HPCheck(_sb, EBrkType.s1, 0, init.c, init.V2Scale);

                // When this OTT's Update returns false, entries after i are neither updated nor
                // drawn this call, although entry i already was.
                if (init.listOtt[i].Update(Cfg.ItvPlus) == false) return;
            }
        }


    }
    public class Init : InitBase
    {
        /// <summary>
        /// This is the number of entries in each list, and so the most loop passes a single Draw
        /// can make.
        /// </summary>
        const int count = 196;

        /// <summary>
        /// Each path's speed is _spd times a random factor between these two bounds. For example, a
        /// factor of 0.75 turns (0, 200) into (0, 150).
        /// </summary>
        const float ranSpdMin = 0.6f;
        const float ranSpdMax = 0.9000001f;

        public List<Path.Path> list索伦之眼, list青蛙, list小恶魔, list眼球怪, list螃蟹精;
        public List<OTT> listOtt;

        private Vector2 bgPos;
        private Vector2 BgPos()
        {
            return RanHlp.Flt(Res.WMin, Res.WMax) * Res.W * Vector2.UnitX +
                   -20 * Res.H * Vector2.UnitY;
        }
        private Vector2 edPos;
        /// <summary>
        /// The start X is kept and shifted by a random amount between -100 and 100 times Res.W. The
        /// end Y of Res.ScrH + 20*Res.H lies Res.ScrH + 40*Res.H below the start Y of -20*Res.H.
        /// </summary>
        private Vector2 EdPos(Vector2 _pBg)
        {
            return (_pBg.X + RanHlp.Flt(-100, 100)*Res.W) * Vector2.UnitX +
                    (Res.ScrH + 20*Res.H)  * Vector2.UnitY;
        }
        /// <summary>
        /// Ctrl.Draw passes this scale and this color to every Draw_HPCheck call.
        /// </summary>
        public Vector2 V2Scale = new Vector2(0.9f,0.9f);
        public Color c = new Color(150, 150, 150, 255 );
        public float EnyItv = 0.15f;
        float ottMin = 0.1f,
              ottMax = 0.12f;
        public Init() { }
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd)
        {
            Init(_brk);

            list索伦之眼 = new List<Path.Path>();
            list青蛙 = new List<Path.Path>();
            list小恶魔 = new List<Path.Path>();
            list眼球怪 = new List<Path.Path>();
            list螃蟹精 = new List<Path.Path>();

            listOtt = new List<OTT>();
            for (int i = 0; i < count; i++)
            {
                bgPos = BgPos();
                edPos = EdPos(bgPos);

                list索伦之眼.Add(InitPrm_Sub_索伦之眼(_hp, _spd * RanHlp.Flt(ranSpdMin, ranSpdMax)));
                list青蛙.Add(InitPrm_Sub_青蛙(_hp, _spd * RanHlp.Flt(ranSpdMin, ranSpdMax)));
                list小恶魔.Add(InitPrm_Sub_小恶魔(_hp, _spd * RanHlp.Flt(ranSpdMin, ranSpdMax)));
                list眼球怪.Add(InitPrm_Sub_眼球怪(_hp, _spd * RanHlp.Flt(ranSpdMin, ranSpdMax)));
                list螃蟹精.Add(InitPrm_Sub_螃蟹精(_hp, _spd * RanHlp.Flt(ranSpdMin, ranSpdMax)));
                // Each index gets one OTT, seeded with a random value between ottMin and ottMax.
                listOtt.Add(new OTT(RanHlp.Flt(ottMin, ottMax)));
            }
        }
        private Path.Path InitPrm_Sub_索伦之眼(float _hp, Vector2 _spd)
        {
            // Each path picks its own start and end here, so the five paths that share an index do
            // not share positions.
            bgPos = BgPos();
            edPos = EdPos(bgPos);

            FA1C fa = new FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);
            // A stop limit of 0 sends the path from arrival straight into its final stepping.
            return new Path.Path(fa, bgPos, edPos, _spd, _hp, 0);
        }
        private Path.Path InitPrm_Sub_青蛙(float _hp, Vector2 _spd)
        {
            bgPos = BgPos();
            edPos = EdPos(bgPos);

            FA1C fa = new FA1C(_hp, Game1.Ctt.c青蛙.Pic);
            return new Path.Path(fa, bgPos, edPos, _spd, _hp, 0);
        }
        private Path.Path InitPrm_Sub_小恶魔(float _hp, Vector2 _spd)
        {
            bgPos = BgPos();
            edPos = EdPos(bgPos);

            FA1C fa = new FA1C(_hp, Game1.Ctt.c小恶魔.Pic);
            return new Path.Path(fa, bgPos, edPos, _spd, _hp, 0);
        }
        private Path.Path InitPrm_Sub_眼球怪(float _hp, Vector2 _spd)
        {
            bgPos = BgPos();
            edPos = EdPos(bgPos);

            FA1C fa = new FA1C(_hp, Game1.Ctt.c眼球怪.Pic);
            return new Path.Path(fa, bgPos, edPos, _spd, _hp, 0);
        }
        private Path.Path InitPrm_Sub_螃蟹精(float _hp, Vector2 _spd)
        {
            bgPos = BgPos();
            edPos = EdPos(bgPos);

            FA1C fa = new FA1C(_hp, Game1.Ctt.c螃蟹精.Pic);
            return new Path.Path(fa, bgPos, edPos, _spd, _hp, 0);
        }
    }
}
