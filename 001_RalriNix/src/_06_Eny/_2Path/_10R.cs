/*
 * Defines an enemy that climbs from (542, 457) almost straight up, bending left near the top, and
 * then runs left along the top to (137, 38). The coordinates are in a base space scaled by Res.W
 * and Res.H and shifted by _amend. Each constructor takes a type-1 sprite or a type-2 sprite with
 * HP, plus a score that BaseInit writes to that sprite. It then resets segments, sets speed and
 * over-delay, and builds the path. Update and Draw_HPCheck forward to the PathBase frame methods.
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
    public class _10R : PathBase
    {
        public _10R(_1.FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }

        public _10R(_2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }


        /// <summary>
        /// Fifteen points make fourteen chained segments, each starting where the previous one
        /// ends, all with time value 0. Example: Res.W = Res.H = 1 and _amend = (0, 20) give a
        /// first point of (542, 477).
        /// </summary>
        private void makePath(Vector2 _amend)
        {
            //初期位置
            float _1sX = 542f * Res.W;
            float _1sY = 457f * Res.H;
            Vector2 _1s = new Vector2(_1sX + _amend.X, _1sY + _amend.Y);
            float _1sT = 0;

            // The early steps are mostly vertical. From (542, 457) to (539, 421) is 3 left and 36
            // up.
            float _2sX = 539f * Res.W;
            float _2sY = 421f * Res.H;
            Vector2 _2s = new Vector2(_2sX + _amend.X, _2sY + _amend.Y);
            float _2sT = 0f;

            float _3sX = 538f * Res.W;
            float _3sY = 378f * Res.H;
            Vector2 _3s = new Vector2(_3sX + _amend.X, _3sY + _amend.Y);
            float _3sT = 0f;

            float _4sX = 533f * Res.W;
            float _4sY = 333f * Res.H;
            Vector2 _4s = new Vector2(_4sX + _amend.X, _4sY + _amend.Y);
            float _4sT = 0f;

            float _5sX = 535f * Res.W;
            float _5sY = 284f * Res.H;
            Vector2 _5s = new Vector2(_5sX + _amend.X, _5sY + _amend.Y);
            float _5sT = 0f;

            float _6sX = 526f * Res.W;
            float _6sY = 234f * Res.H;
            Vector2 _6s = new Vector2(_6sX + _amend.X, _6sY + _amend.Y);
            float _6sT = 0f;

            float _7sX = 515f * Res.W;
            float _7sY = 179f * Res.H;
            Vector2 _7s = new Vector2(_7sX + _amend.X, _7sY + _amend.Y);
            float _7sT = 0f;

            float _8sX = 501f * Res.W;
            float _8sY = 134f * Res.H;
            Vector2 _8s = new Vector2(_8sX + _amend.X, _8sY + _amend.Y);
            float _8sT = 0f;

            float _9sX = 486f * Res.W;
            float _9sY = 87f * Res.H;
            Vector2 _9s = new Vector2(_9sX + _amend.X, _9sY + _amend.Y);
            float _9sT = 0f;

            // From here the x steps grow as the path turns. This point is 26 left of the previous
            // one, and the next step is 45 left.
            float _10sX = 460f * Res.W;
            float _10sY = 57f * Res.H;
            Vector2 _10s = new Vector2(_10sX + _amend.X, _10sY + _amend.Y);
            float _10sT = 0f;

            float _11sX = 415f * Res.W;
            float _11sY = 42f * Res.H;
            Vector2 _11s = new Vector2(_11sX + _amend.X, _11sY + _amend.Y);
            float _11sT = 0f;

            float _12sX = 338f * Res.W;
            float _12sY = 47f * Res.H;
            Vector2 _12s = new Vector2(_12sX + _amend.X, _12sY + _amend.Y);
            float _12sT = 0f;

            // The top run is nearly level: x falls by 86 while y moves only 3, and the next steps
            // move 66 and then 49 left.
            float _13sX = 252f * Res.W;
            float _13sY = 44f * Res.H;
            Vector2 _13s = new Vector2(_13sX + _amend.X, _13sY + _amend.Y);
            float _13sT = 0f;

            float _14sX = 186f * Res.W;
            float _14sY = 37f * Res.H;
            Vector2 _14s = new Vector2(_14sX + _amend.X, _14sY + _amend.Y);
            float _14sT = 0f;

            float _15sX = 137f * Res.W;
            float _15sY = 38f * Res.H;
            Vector2 _15s = new Vector2(_15sX + _amend.X, _15sY + _amend.Y);
            float _15sT = 0f;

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
            Path1.Add(new Ptp.PtpOneTime(_12s, _13s), _12sT);
            Path1.Add(new Ptp.PtpOneTime(_13s, _14s), _13sT);
            Path1.Add(new Ptp.PtpOneTime(_14s, _15s), _14sT);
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
            BaseInit( _spd, _overDelay,  _score);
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
