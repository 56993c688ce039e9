/*
 * Defines a short four-point path for the second boss body. Both constructors pass a zero amend,
 * set speed and over-delay through BaseInit and build the list; Update and Draw_HPCheck forward to
 * PathBase.
 */
using RalriNix._06_Eny._2Path;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using FA1 = RalriNix._043_FA._1;
using FA2 = RalriNix._043_FA._2;


namespace RalriNix._06_Eny._4Boss.G4.B1_2.Path
{
    public class Path2 : PathBase
    {
        #region Fa1

        public Path2( FA1.FA1C _fa,
            Vector2 _spd,
            float _overDelay)

        {
            BaseCreateFA1(_fa, Vector2.Zero);
            Init(_spd, _overDelay);
            makePath(Vector2.Zero);
        }
        #endregion

        #region Fa2
        public Path2(FA2.FA2 _fa,
            Vector2 _spd,
            float _hp,
            float _overDelay)
        {
            BaseCreateFA2(_fa, _hp, Vector2.Zero);
            Init(_spd, _overDelay);
            makePath(Vector2.Zero);

        }
        #endregion

        #region init
        void Init(Vector2 _spd,
            float _overDelay)
        {
            BaseInit(_spd,_overDelay);
        }
        #endregion

        #region Update

        public void Update()
        {
            BaseUpdate();
        }

        public void Draw_HPCheck(AldeRen.EBrkType _type)
        {
            Draw(_type);
        }
        #endregion

        #region 
        /// <summary>
        /// 坐标数组
        /// </summary>
        void makePath(Vector2 _xAmend)
        {
            List<Vector2> listVectorPath = new List<Vector2>();
            List<float> listVectorPath_Spd = new List<float>();

            // Index 0 holds 9999, the value Ctrl_Path2 tests on Ptp[0].BgPos.X before setting
            // Ptp[0] from the first body's path.
            listVectorPath.Add(new Vector2(9999, 9999));
            listVectorPath_Spd.Add(0.08f);

            listVectorPath.Add(new Vector2(123f, 19f));
            listVectorPath_Spd.Add(0.08f);

            listVectorPath.Add(new Vector2(388, -60f));
            listVectorPath_Spd.Add(9999f);

            listVectorPath.Add(new Vector2(120f, -100f));
            listVectorPath_Spd.Add(0.08f);

            up.makePath_sub2(listVectorPath, listVectorPath_Spd, _xAmend);
           
        }
        #endregion




    }
}
