/*
 * Builds the route for a boss part that comes in from negative Y, circles a sixteen-point loop
 * fifty times, and then returns to its starting point. Each constructor creates the sprite through
 * the base class, then runs Init, then makePath, which hands parallel lists of points and speeds
 * to the base updater. Update and Draw_HPCheck just forward to the base class each frame.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1.Path
{
    public class Path1 : _2Path.PathBase
    {
        #region 表示関係
        /// <summary>
        /// There are two constructors, one taking an FA1C sprite and one taking an FA2 sprite; only
        /// the FA2 form takes an HP value. Both use the same order of steps.
        /// </summary>
        public Path1(_043_FA._1.FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend)
        {
            this.BaseCreateFA1(_fa, _amend);
            this.Init(_spd, _overDelay);
            this.makePath(_amend);
        }
        public Path1(_043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            this.BaseCreateFA2(_fa, _hp, _amend);
            this.Init(_spd, _overDelay);
            this.makePath(_amend);
        }
        private void Init(Vector2 _spd, float _overDelay)
        {
            this.BaseInit(_spd, _overDelay);
        }
        #endregion
        public void Update()
        {
            this.BaseUpdate();
        }
        public void Draw_HPCheck(AldeRen.EBrkType _type)
        {
            this.Draw(_type);
        }

        // 以下 Pathは、出現座標を与えて、必要に応じて、回転、移動する。
        private void makePath(Vector2 _xAmend)
        { 
            // pathList and movSpdList are filled in lockstep, one speed per point, so they always
            // have equal length.
            List<Vector2> pathList = new List<Vector2>();
            List<float> movSpdList = new List<float>();

            // --------------開始座標
            pathList.Add(new Vector2(120, -100)); movSpdList.Add(0.08f);

            // --------------パス記入
            pathList.Add(new Vector2(123, 19)); movSpdList.Add(0.08f);

            // 繰り返し
            for (int i = 0; i < 50; i++)
            {
                // Sixteen points per pass times fifty passes gives 800 loop points. With the start
                // point, the first stop and the final point, the route holds 803 points, all at
                // speed 0.08.
                pathList.Add(new Vector2(401, 35)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(374, 52)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(464, 41)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(496, 90)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(379, 134)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(258, 146)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(403, 148)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(296, 155)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(336, 193)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(271, 191)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(413, 174)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(502, 169)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(435, 132)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(296, 132)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(399, 128)); movSpdList.Add(0.08f);
                pathList.Add(new Vector2(350, 104)); movSpdList.Add(0.08f);
            }
            // The route ends at the same (120, -100) it started from.
            pathList.Add(new Vector2(120, -100)); movSpdList.Add(0.08f);


            // 供給開始～
            this.up.makePath_sub2(pathList, movSpdList, _xAmend);
        }
    }
}
