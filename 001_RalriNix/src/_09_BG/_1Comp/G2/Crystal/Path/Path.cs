/*
 * Path moves one sprite along a three-point route shifted by _amend, and forwards Update and both
 * Draw_HPCheck overloads to PathBase. Each constructor wraps the sprite, then sets speed and
 * delay, then builds the route, in that order.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._043_FA._1;
using RalriNix._043_FA._2;
using RalriNix._06_Eny._2Path;



namespace RalriNix._09_BG._1Comp.G2.Crystal.Path
{
    public class Path : PathBase
    {
        public Path(FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        public Path(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA2(_fa,_hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        void makePath(Vector2 _amend)
        {
            // aPos and aSbLen are paired by index, so every point needs a matching length entry.
            // Both lists go to makePath_sub2 together with the offset.
            var aPos = new List<Vector2>();
            var aSbLen = new List<float>();
            aPos.Add(new Vector2(400, - 50));
            aSbLen.Add(0.01f);
            aPos.Add(new Vector2(400, 100));
            aSbLen.Add(99999);
            aPos.Add(new Vector2(401, 251));
            aSbLen.Add(99999);
            up.makePath_sub2(aPos, aSbLen,_amend);
        }

        void Init(Vector2 _spd, float _overDelay)
        {
            BaseInit(_spd, _overDelay);
        }

        public void Update()
        {
            BaseUpdate();
        }

        public void Draw_HPCheck(AldeRen.EBrkType _type)
        {
            Draw(_type);
        }

        public void Draw_HPCheck(SpriteBatch _sb, AldeRen.EBrkType _type)
        {
            Draw(_sb,_type);
        }
    }


}
