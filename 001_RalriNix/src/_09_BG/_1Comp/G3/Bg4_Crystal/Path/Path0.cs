/*
 * Builds a straight two-point movement path, from a begin point to an end point, on top of
 * PathBase. Both constructors keep the same order: a base create call for their object type, then
 * speed and delay setup, then the path build. Update and Draw_HPCheck only forward to the base
 * update and draw.
 */
using RalriNix._043_FA._1_Inv;
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace RalriNix._09_BG._1Comp.G3.Bg4_Crystal.Path
{
    public class Path0 : RalriNix._06_Eny._2Path.PathBase
    {
        private const int ListLength = 1;
        public Path0(FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, Vector2 _pBg, Vector2 _pEd)
        {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);

            makePath(_amend, _pBg, _pEd);
        }
        public Path0(RalriNix._043_FA._2_Inv.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, Vector2 _pBg, Vector2 _pEd)
        {
            // Unlike the FA1C overload, this one passes _hp into its base create call.
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend, _pBg, _pEd);
        }
        private void makePath(Vector2 _amend, Vector2 _pBg, Vector2 _pEd)
        {
            List<Vector2> listP = new List<Vector2>();
            List<float> listAgC = new List<float>();

            // Each point is paired with a 0 in listAgC, so the two lists stay the same length, one
            // entry per point.
            listP.Add(_pBg);
            listAgC.Add(0f);
            listP.Add(_pEd);
            listAgC.Add(0f);

            up.makePath_sub2(listP, listAgC, _amend);
        }
        private void Init(Vector2 _spd, float _overDelay)
        {
            BaseInit(_spd, _overDelay);
        }
        public void Update()
        {
            BaseUpdate();
        }
        public void Draw_HPCheck(SpriteBatch _sb, EBrkType _type)
        {
            Draw(_sb, _type);
        }
    }
}
