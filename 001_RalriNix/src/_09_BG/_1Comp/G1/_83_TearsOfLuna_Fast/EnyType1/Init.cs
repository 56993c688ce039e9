/*
 * Builds the spawn data for one enemy wave. InitPrm runs the base Init and then fills five
 * parallel lists of 155 Path objects, one list per enemy picture. Each Path wraps an FA1C built
 * from the same hp and that picture. It runs from a random point just above the screen to a point
 * just below it, at the caller's speed vector scaled by a random factor in [1.2, 1.7]. Alongside
 * the lists it fills listOtt with one OTT per loop pass, holding a random value in [0.1, 0.12], so
 * index i lines up across all six lists. Every call to InitPrm replaces all six lists.
 */
using System.IO;
using System.Collections.Generic;
using System.Linq.Expressions;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using AldeRen;
namespace RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.EnyType1
{
    public class Init : InitBase
    {
        #region 路径对象
        private const int count = 155;
        public List<RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path> list索伦之眼;
        public List<RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path> list青蛙;
        public List<RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path> list小恶魔;
        public List<RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path> list眼球怪;
        public List<RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path> list螃蟹精;

        private const float ranSpdMin = 1.2f;
        private const float ranSpdMax = 1.7f;
        #endregion

        #region 属性
        public Color c = new Color(190, 190, 190,255);

        #endregion

        #region 方法
        /// <summary>
        /// Scratch start/end points shared by the five InitPrm_Sub methods; each method overwrites
        /// both before building its Path, so no value carries over between paths.
        /// </summary>
        private Vector2 bgPos;
        private Vector2 edPos;
        /// <summary>
        /// Start X is a random value in [Res.WMin, Res.WMax] scaled by Res.W; start Y is 20 scaled
        /// units above the top edge.
        /// </summary>
        private Vector2 BgPos()
        {
            return new Vector2(RanHlp.Flt(Res.WMin, Res.WMax) * Res.W, -20 * Res.H);
        }
        /// <summary>
        /// End point lies 20 scaled units below the bottom edge and 1 to 15 scaled units right of
        /// the start, so paths fall almost straight down. Vector2 is a struct, so the += changes
        /// only this method's copy of _pBg and the caller's start point stays as it was.
        /// </summary>
        private Vector2 EdPos(Vector2 _pBg)
        {
            return new Vector2(_pBg.X += RanHlp.Flt(1, 15) * Res.W, Res.ScrH + 20 * Res.H);
        }
        #endregion




        public float EnyItv = 0.15f;

        #region 开场策放时差
        public List<OTT> listOtt;
        private float ottMin = 0.1f;
        private float ottMax = 0.12f;
        #endregion

        public Init() { }
        /// <summary>
        /// _hp goes both into the FA1C and into the Path. _spd is the base velocity each path
        /// scales with its own random factor. Example: _spd (0, 300) with factor 1.5 gives (0,
        /// 450).
        /// </summary>
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd)
        {
            this.Init(_brk);

            list索伦之眼 = new List<RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path>();
            list青蛙 = new List<RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path>();
            list小恶魔 = new List<RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path>();
            list眼球怪 = new List<RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path>();
            list螃蟹精 = new List<RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path>();

            listOtt = new List<OTT>();

            // Each pass draws a separate random speed factor for every list, so enemies at the
            // same index move at different speeds.
            for (int i = 0; i < count; i++)
            {


                bgPos = BgPos(); edPos = EdPos(bgPos); list索伦之眼.Add(InitPrm_Sub_索伦之眼(_hp, _spd * RanHlp.Flt(ranSpdMin, ranSpdMax)));

                list青蛙.Add(InitPrm_Sub_青蛙(_hp, _spd * RanHlp.Flt(ranSpdMin, ranSpdMax)));

                list小恶魔.Add(InitPrm_Sub_小恶魔(_hp, _spd * RanHlp.Flt(ranSpdMin, ranSpdMax)));

                list眼球怪.Add(InitPrm_Sub_眼球怪(_hp, _spd * RanHlp.Flt(ranSpdMin, ranSpdMax)));

                list螃蟹精.Add(InitPrm_Sub_螃蟹精(_hp, _spd * RanHlp.Flt(ranSpdMin, ranSpdMax)));


                // The random value is passed to the OTT constructor.
                listOtt.Add(new OTT(RanHlp.Flt(ottMin, ottMax)));


            }
        }

        /// <summary>
        /// The five InitPrm_Sub methods are identical except for the Game1.Ctt picture handed to
        /// FA1C; each draws new random endpoints on every call.
        /// </summary>
        private RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path InitPrm_Sub_索伦之眼(float _hp, Vector2 _spd)
        {
            bgPos = BgPos(); edPos = EdPos(bgPos);

            var ret = new RalriNix._043_FA._1_Inv.FA1C(_hp, Game1.Ctt.c索伦之眼.Pic);


            return new RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path(
                ret,
                bgPos, edPos, _spd, _hp, 0f);

        }

        private RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path InitPrm_Sub_青蛙(float _hp, Vector2 _spd)
        {
            bgPos = BgPos(); edPos = EdPos(bgPos);

            var ret = new RalriNix._043_FA._1_Inv.FA1C(_hp, Game1.Ctt.c青蛙.Pic);


            return new RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path(
                ret,
                bgPos, edPos, _spd, _hp, 0f);
        }

        private RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path InitPrm_Sub_小恶魔(float _hp, Vector2 _spd)
        {
            bgPos = BgPos(); edPos = EdPos(bgPos);

            var ret = new RalriNix._043_FA._1_Inv.FA1C(_hp, Game1.Ctt.c小恶魔.Pic);


            return new RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path(
                ret,
                bgPos, edPos, _spd, _hp, 0f);
        }

        private RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path InitPrm_Sub_眼球怪(float _hp, Vector2 _spd)
        {
            bgPos = BgPos(); edPos = EdPos(bgPos);

            var ret = new RalriNix._043_FA._1_Inv.FA1C(_hp, Game1.Ctt.c眼球怪.Pic);


            return new RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path(
                ret,
                bgPos, edPos, _spd, _hp, 0f);
        }

        private RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path InitPrm_Sub_螃蟹精(float _hp, Vector2 _spd)
        {
            bgPos = BgPos(); edPos = EdPos(bgPos);

            var ret = new RalriNix._043_FA._1_Inv.FA1C(_hp, Game1.Ctt.c螃蟹精.Pic);


            return new RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Path.Path(
                ret,
                bgPos, edPos, _spd, _hp, 0f);
        }
    }
}
