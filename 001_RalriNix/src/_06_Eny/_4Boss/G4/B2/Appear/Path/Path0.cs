/*
 * Route for this enemy: each constructor hands the FA to the base class, initialises speed and
 * over-delay, then builds a three-point route shifted by the caller's offset. Update and
 * Draw_HPCheck forward to the base class.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B2.Appear.Path
{
    public class Path0 : RalriNix._06_Eny._2Path.PathBase
    {
        private const int ListLength = 1;
        
        /// <summary>
        /// * double FA创建敌人
        /// </summary>
        /// <param name="_fa"></param>
        public Path0(RalriNix._043_FA._1.FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            //FA assign
            base.BaseCreateFA1( _fa,_amend);

            //* 自动添加属性 Initialize
            this.Init(_spd, _overDelay);

            //* 制作路线 
            this.makePath(_amend);
        }
        /// <summary>
        /// Unlike the FA1C overload, this one forwards _hp to BaseCreateFA2.
        /// </summary>
        public Path0(RalriNix._043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            //FA assign
            base.BaseCreateFA2(_fa, _hp, _amend);


            //* 自动添加属性 Initialize
            this.Init(_spd, _overDelay);

            //* 制作路线 
            this.makePath(_amend);
        }
        private void makePath(Vector2 _amend)
        {
            // The points and values are paired by index for makePath_sub2: the route starts at
            // (399, -25) with 0.8, then (400, 118), which is listed twice, each time with 9999.
            List<Vector2> v = new List<Vector2>();
            List<float> f = new List<float>();

            v.Add(new Vector2(399f, -25f));
            f.Add(0.8f);

            v.Add(new Vector2(400f, 118f));
            f.Add(9999f);

            v.Add(new Vector2(400f, 118f));
            f.Add(9999f);

            base.up.makePath_sub2(v, f, _amend);
        }
        private void Init(Vector2 _spd, float _overDelay)
        {
            base.BaseInit(_spd, _overDelay);
        }

        public void Update()
        {
            base.BaseUpdate();
        }

        public void Draw_HPCheck(AldeRen.EBrkType _type)
        {
            base.Draw(_type);
        }
    }
}
