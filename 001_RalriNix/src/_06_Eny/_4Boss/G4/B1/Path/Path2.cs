/*
 * Builds a two-point route for the second boss part: the 9999 start followed by one point at (700,
 * -600), both at speed 0.08, handed to the base updater with the X correction. Construction,
 * Update and Draw_HPCheck follow the same order and forwarding as the first path.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1.Path
{
    public class Path2 : _2Path.PathBase
    {
        #region 表示関係
        public Path2(_043_FA._1.FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend)
        {
            this.BaseCreateFA1(_fa, _amend);
            this.Init(_spd, _overDelay);
            this.makePath(_amend);
        }
        public Path2(_043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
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
            // The lists stay parallel, one speed per point, because makePath_sub2 receives them
            // together.
            List<Vector2> pathList = new List<Vector2>();
            List<float> movSpdList = new List<float>();

            // --------------開始座標--９９９９がないと、最初の車６台が見えない。
            pathList.Add(new Vector2(9999, 9999)); movSpdList.Add(0.08f);

            // --------------パス記入
            pathList.Add(new Vector2(700, -600)); movSpdList.Add(0.08f); // RT下


            // 供給開始～
            this.up.makePath_sub2(pathList, movSpdList, _xAmend);
        }
    }
}
