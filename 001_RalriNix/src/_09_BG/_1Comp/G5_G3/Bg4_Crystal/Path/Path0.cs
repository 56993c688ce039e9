/*
 * Moves a sprite along a two-point route from a start to an end point. Each constructor registers
 * the sprite with the base class, sets speed and over-delay, then hands the route and offset to
 * makePath_sub2. The FA1C form drops _hp, while the FA2 form passes it on. Update advances the
 * base state and Draw_HPCheck draws with a break type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._043_FA._1_Inv;
using RalriNix._043_FA._2_Inv;
using RalriNix._06_Eny._2Path;

namespace RalriNix._09_BG._1Comp.G5_G3.Bg4_Crystal.Path
{
    //水晶轨迹
    public class Path0 : PathBase
    {
        private const int ListLength = 1;

        public Path0(FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, Vector2 _pBg, Vector2 _pEd)
        {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            makePath(_amend, _pBg, _pEd);
        }

        public Path0(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, Vector2 _pBg, Vector2 _pEd)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend, _pBg, _pEd);
        }

        /// <summary>
        /// Two points, start then end, each paired with 0 in a parallel float list of the same
        /// length.
        /// </summary>
        private void makePath(Vector2 _amend, Vector2 _pBg, Vector2 _pEd)
        {
            System.Collections.Generic.List<Vector2> l1 = new System.Collections.Generic.List<Vector2>();
            System.Collections.Generic.List<float> l2 = new System.Collections.Generic.List<float>();
            l1.Add(_pBg); l2.Add(0);
            l1.Add(_pEd); l2.Add(0);
            up.makePath_sub2(l1, l2, _amend);
        }

        private void Init(Vector2 _spd, float _overDelay)
        {
            BaseInit(_spd, _overDelay);
        }

        public void Update()
        {
            BaseUpdate();
        }

        public void Draw_HPCheck(SpriteBatch _sb,AldeRen.EBrkType _type)
        {
            // Forwards straight to the base Draw with no hp check of its own.
            Draw(_sb, _type);
        }
    }
}
