/*
 * Defines an enemy that follows one one-time segment straight down at x = Res.WMax·Res.W. It
 * starts at y = -10·Res.H and ends 50·Res.H above the screen bottom, with both ends shifted by
 * _amend. Each constructor takes a type-1 sprite or a type-2 sprite with HP, then resets, sets
 * speed and over-delay, and adds the segment.
 */
using AldeRen;
using ContentSys;
using PathSys;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RalriNix;
using RalriNix._043_FA;
using _1 = RalriNix._043_FA._1;
using _2 = RalriNix._043_FA._2;

namespace RalriNix._06_Eny._2Path
{
    public class _02右上右下左下 : PathBase
    {
        public _02右上右下左下(_1.FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }
        public _02右上右下左下(_2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        private void makePath(Vector2 _amend)
        {
            //右外→下外
            float _1sX = Res.WMax * Res.W;
            // Example: with Res.H = 1 and _amend.Y = 0, the start y is -10, just above the top
            // edge.
            float _1sY = -10f * Res.H;
            Vector2 _1s = new Vector2(_1sX + _amend.X, _1sY + _amend.Y);
            float _1sT = 0f;

            //右外→下外
            float _2sX = Res.WMax * Res.W;
            float _2sY = Res.ScrH - 50f * Res.H;
            Vector2 _2s = new Vector2(_2sX + _amend.X, _2sY + _amend.Y);

            Path1.Add(new Ptp.PtpOneTime(_1s, _2s), _1sT);
        }

        /// <summary>
        /// Runs before makePath, so its loop resets only segments already in Path1, not the one
        /// added afterwards.
        /// </summary>
        private void Init(Vector2 _spd, float _overDelay)
        {
            for (int i = 0; i < Path1.Count; i++)
            {
                Path1.IsReach[i] = false;
                Path1.Ptp[i].Init();
            }
            BaseInit(_spd, _overDelay);
        }

        public void Update()
        {
            BaseUpdate();
        }

        public void Draw_HPCheck(EBrkType _type)
        {
            Draw(_type);
        }
    }
}
