/*
 * Sets up a path that holds only three points, all at (9999, 9999), the value Ctrl_L tests on
 * Ptp[0].BgPos.X before placing a stage's first segment itself. The constructors, Update and
 * Draw_HPCheck behave as in Path1, creating the FA object, then applying speed and delay, then the
 * points.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

// +++0720 RealPosをパスの中で書くのをやめて、外で個別設定（銀の参照エラー回避）

namespace RalriNix
{
    namespace _06_Eny._4Boss.G2.B2.Fight.Path
    {
        public class Path3 : _2Path.PathBase
        {
            public Path3(_043_FA._1.FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
            {
                BaseCreateFA1(_fa, _amend); Init(_spd, _overDelay); makePath(_amend);
            }
            public Path3(_043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
            {
                BaseCreateFA2(_fa, _hp, _amend); Init(_spd, _overDelay); makePath(_amend);
            }

            void makePath(Vector2 _amend)
            {
                List<Vector2> listP = new List<Vector2>(); List<float> listT = new List<float>();

                // Three pairs with values 1, 99999 and 1; every point added has exactly one
                // matching value.
                listP.Add(new Vector2(9999f, 9999f)); listT.Add(1f);
                listP.Add(new Vector2(9999f, 9999f)); listT.Add(99999f);
                listP.Add(new Vector2(9999f, 9999f)); listT.Add(1f);

                up.makePath_sub2(listP, listT, _amend);
            }
            void Init(Vector2 _spd, float _overDelay)
            {
                BaseInit(_spd, _overDelay);
            }
            public void Update() { BaseUpdate(); }
            public void Draw_HPCheck(EBrkType _type) { Draw(_type); }
        }
    }
}
