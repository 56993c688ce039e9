/*
 * Defines an enemy that climbs from (215, 451) to about y 50 and then runs right along the top to
 * (573, 45). The coordinates are in a base space scaled by Res.W and Res.H and shifted by _amend.
 * Each constructor takes a type-1 sprite or a type-2 sprite with HP, plus a score that BaseInit
 * writes to that sprite. It then resets segments, sets speed and over-delay, and builds the path.
 * Update and Draw_HPCheck forward to the PathBase frame methods.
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
    public class _10L : PathBase
    {
        public _10L(_1.FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }

        public _10L(_2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }


        /// <summary>
        /// Twelve points make eleven chained segments, each starting where the previous one ends,
        /// all with time value 0. Example: Res.W = Res.H = 1 and _amend = (10, 0) give the first
        /// segment (225, 451) to (228, 391).
        /// </summary>
        private void makePath(Vector2 _amend)
        {
            //初期位置
            float _1sX = 215f * Res.W;
            float _1sY = 451f * Res.H;
            Vector2 _1s = new Vector2(_1sX + _amend.X, _1sY + _amend.Y);
            float _1sT = 0;

            float _2sX = 218f * Res.W;
            float _2sY = 391f * Res.H;
            Vector2 _2s = new Vector2(_2sX + _amend.X, _2sY + _amend.Y);
            float _2sT = 0f;

            float _3sX = 228f * Res.W;
            float _3sY = 323f * Res.H;
            Vector2 _3s = new Vector2(_3sX + _amend.X, _3sY + _amend.Y);
            float _3sT = 0f;

            float _4sX = 234f * Res.W;
            float _4sY = 267f * Res.H;
            Vector2 _4s = new Vector2(_4sX + _amend.X, _4sY + _amend.Y);
            float _4sT = 0f;

            float _5sX = 246f * Res.W;
            float _5sY = 194f * Res.H;
            Vector2 _5s = new Vector2(_5sX + _amend.X, _5sY + _amend.Y);
            float _5sT = 0f;

            float _6sX = 263f * Res.W;
            float _6sY = 132f * Res.H;
            Vector2 _6s = new Vector2(_6sX + _amend.X, _6sY + _amend.Y);
            float _6sT = 0f;

            float _7sX = 276f * Res.W;
            float _7sY = 78f * Res.H;
            Vector2 _7s = new Vector2(_7sX + _amend.X, _7sY + _amend.Y);
            float _7sT = 0f;

            float _8sX = 324f * Res.W;
            float _8sY = 50f * Res.H;
            Vector2 _8s = new Vector2(_8sX + _amend.X, _8sY + _amend.Y);
            float _8sT = 0f;

            float _9sX = 368f * Res.W;
            float _9sY = 57f * Res.H;
            Vector2 _9s = new Vector2(_9sX + _amend.X, _9sY + _amend.Y);
            float _9sT = 0f;

            float _10sX = 445f * Res.W;
            float _10sY = 47f * Res.H;
            Vector2 _10s = new Vector2(_10sX + _amend.X, _10sY + _amend.Y);
            float _10sT = 0f;

            // Only 3 base units right and 1 up from the previous point, so this segment is very
            // short before the long run to x = 573.
            float _11sX = 448f * Res.W;
            float _11sY = 46f * Res.H;
            Vector2 _11s = new Vector2(_11sX + _amend.X, _11sY + _amend.Y);
            float _11sT = 0f;

            float _12sX = 573f * Res.W;
            float _12sY = 45f * Res.H;
            Vector2 _12s = new Vector2(_12sX + _amend.X, _12sY + _amend.Y);
            float _12sT = 0f;

            Path1.Add(new Ptp.PtpOneTime(_1s, _2s), _1sT);
            Path1.Add(new Ptp.PtpOneTime(_2s, _3s), _2sT);
            Path1.Add(new Ptp.PtpOneTime(_3s, _4s), _3sT);
            Path1.Add(new Ptp.PtpOneTime(_4s, _5s), _4sT);
            Path1.Add(new Ptp.PtpOneTime(_5s, _6s), _5sT);
            Path1.Add(new Ptp.PtpOneTime(_6s, _7s), _6sT);
            Path1.Add(new Ptp.PtpOneTime(_7s, _8s), _7sT);
            Path1.Add(new Ptp.PtpOneTime(_8s, _9s), _8sT);
            Path1.Add(new Ptp.PtpOneTime(_9s, _10s), _9sT);
            Path1.Add(new Ptp.PtpOneTime(_10s, _11s), _10sT);
            Path1.Add(new Ptp.PtpOneTime(_11s, _12s), _11sT);
        }


        /// <summary>
        /// Runs before makePath, so its loop covers only segments already in Path1 at that moment.
        /// </summary>
        private void Init(Vector2 _spd, float _overDelay, int _score)
        {
            for (int i = 0; i < Path1.Count; i++)
            {
                Path1.IsReach[i] = false;
                Path1.Ptp[i].Init();
            }
            BaseInit(_spd, _overDelay, _score);
        }

        public void Update()
        {
            BaseUpdate();
        }

        /// <summary>
        /// Goes through PathBase.Draw, which also refreshes IsHp0 and IsOver for Combo and
        /// ChkIsMiss.
        /// </summary>
        public void Draw_HPCheck(EBrkType _type)
        {
            Draw(_type);
        }
    }
}
