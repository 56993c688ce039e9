/*
 * Builds a fixed waypoint route for the path base class and moves the enemy along it. Either
 * constructor first creates the FA object through the matching base helper, then sets speed and
 * delay, and then builds the route offset by _amend. Update and Draw_HPCheck pass straight through
 * to BaseUpdate and Draw.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

// +++0720 RealPosをパスの中で書くのをやめて、外で個別設定（銀の参照エラー回避）

namespace RalriNix
{
    namespace _06_Eny._4Boss.G2.B2.Fight.Path
    {
        public class Path1 : _2Path.PathBase
        {
            /// <summary>
            /// Matches the 13 points added in each loop round in makePath.
            /// </summary>
            public int RoundLength = 13;
            const int ListLength = 4;
            public Path1(_043_FA._1.FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
            {
                BaseCreateFA1(_fa, _amend); Init(_spd, _overDelay); makePath(_amend);
            }
            public Path1(_043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
            {
                BaseCreateFA2(_fa, _hp, _amend); Init(_spd, _overDelay); makePath(_amend);
            }
            void makePath(Vector2 _amend)
            {
                List<Vector2> listP = new List<Vector2>();
                List<float> listT = new List<float>();

                // Repeats the same 13-point round four times, giving 52 point-and-value pairs in
                // all. Only the first point of round 0 gets 0f; later rounds get 6f there. Every
                // listP.Add is paired with one listT.Add, so the two lists stay the same length.
                for (int i = 0; i < ListLength; i++)
                {
                    if (i == 0) { listP.Add(new Vector2(400f, 118f)); listT.Add(0f); }
                    else { listP.Add(new Vector2(400f, 118f)); listT.Add(6f); }
                    listP.Add(new Vector2(405f, 123f)); listT.Add(1.1f);
                    listP.Add(new Vector2(390f, 108f)); listT.Add(0.7f);
                    listP.Add(new Vector2(415f, 133f)); listT.Add(0.7f);
                    listP.Add(new Vector2(330f, 255f)); listT.Add(0.1f);
                    listP.Add(new Vector2(320f, 118f)); listT.Add(0.1f);
                    listP.Add(new Vector2(366f, 137f)); listT.Add(1.1f);
                    listP.Add(new Vector2(367f, 127f)); listT.Add(0.7f);
                    listP.Add(new Vector2(356f, 110f)); listT.Add(0.8f);
                    listP.Add(new Vector2(320f, 118f)); listT.Add(1.2f);

                    listP.Add(new Vector2(528f, 176f)); listT.Add(19f);
                    listP.Add(new Vector2(318f, 225f)); listT.Add(24f);
                    listP.Add(new Vector2(400f, 200f)); listT.Add(10f);
                }
                // Hands the pairs and _amend to up.makePath_sub2 to build the route.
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
