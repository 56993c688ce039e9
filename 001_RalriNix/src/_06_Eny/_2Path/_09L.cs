/*
 * Builds an enemy that follows a fixed curve of straight segments through PathBase. Each
 * constructor creates the body with BaseCreateFA1, or with BaseCreateFA2 and an _hp value, then
 * calls Init (reach flags, segment Init, then BaseInit), and then calls makePath. Update and
 * Draw_HPCheck only forward to the base class.
 */
using RalriNix._043_FA._1;
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using RalriNix._043_FA._2;

namespace RalriNix._06_Eny._2Path
{
    public class _09L : PathBase
    {
        public _09L(FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA1(_fa, _amend);
            // Init precedes makePath, so the loop inside it sees only what Path1 holds before the
            // segments below are added.
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }

        public _09L(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }

        /// <summary>
        /// Nine points give eight segments, starting at (383,22) and bending left and down to
        /// (101,229).
        /// </summary>
        private void makePath(Vector2 _amend)
        {
            float x1 = 383f * Res.W;
            float y1 = 22f * Res.H;
            // Unlike the paths scaled by Res.V2, each coordinate here is multiplied by Res.W or
            // Res.H first and _amend is added afterwards, so the offset is not scaled: with
            // _amend.X = 10, Pos1.X is 383 * Res.W + 10.
            Vector2 Pos1 = new Vector2(x1 + _amend.X, y1 + _amend.Y);

            float Dly1 = 0.0f;
            float x2 = 379f * Res.W;
            float y2 = 67f * Res.H;
            Vector2 Pos2 = new Vector2(x2 + _amend.X, y2 + _amend.Y);

            float Dly2 = 0.0f;
            float x3 = 368f * Res.W;
            float y3 = 113f * Res.H;
            Vector2 Pos3 = new Vector2(x3 + _amend.X, y3 + _amend.Y);

            float Dly3 = 0.0f;
            float x4 = 343f * Res.W;
            float y4 = 152f * Res.H;
            Vector2 Pos4 = new Vector2(x4 + _amend.X, y4 + _amend.Y);

            float Dly4 = 0.0f;
            float x5 = 306f * Res.W;
            float y5 = 185f * Res.H;
            Vector2 Pos5 = new Vector2(x5 + _amend.X, y5 + _amend.Y);

            float Dly5 = 0.0f;
            float x6 = 249f * Res.W;
            float y6 = 205f * Res.H;
            Vector2 Pos6 = new Vector2(x6 + _amend.X, y6 + _amend.Y);

            float Dly6 = 0.0f;
            float x7 = 194f * Res.W;
            float y7 = 216f * Res.H;
            Vector2 Pos7 = new Vector2(x7 + _amend.X, y7 + _amend.Y);

            float Dly7 = 0.0f;
            float x8 = 154f * Res.W;
            float y8 = 223f * Res.H;
            Vector2 Pos8 = new Vector2(x8 + _amend.X, y8 + _amend.Y);

            float Dly8 = 0.0f;
            float x9 = 101f * Res.W;
            float y9 = 229f * Res.H;
            Vector2 Pos9 = new Vector2(x9 + _amend.X, y9 + _amend.Y);

            float Dly9 = 0.0f;

            // Each segment begins at the previous end point, and every delay passed is 0.0f.
            Path1.Add(new PtpOneTime(Pos1, Pos2), Dly1);
            Path1.Add(new PtpOneTime(Pos2, Pos3), Dly2);
            Path1.Add(new PtpOneTime(Pos3, Pos4), Dly3);
            Path1.Add(new PtpOneTime(Pos4, Pos5), Dly4);
            Path1.Add(new PtpOneTime(Pos5, Pos6), Dly5);
            Path1.Add(new PtpOneTime(Pos6, Pos7), Dly6);
            Path1.Add(new PtpOneTime(Pos7, Pos8), Dly7);
            Path1.Add(new PtpOneTime(Pos8, Pos9), Dly8);
        }


        private void Init(Vector2 _spd, float _overDelay, int _score)
        {
            // Sets each reach flag in Path1 to false and re-initialises the matching segment
            // before BaseInit runs.
            for (int i = 0; i < Path1.Count; i++)
            {
                Path1.IsReach[i] = false;
                Path1.Ptp[i].Init();
            }
            BaseInit(_spd, _overDelay, _score);
        }

        public void Update()
        {
            // Per-frame movement is left to BaseUpdate.
            BaseUpdate();
        }

        public void Draw_HPCheck(EBrkType _type)
        {
            // Passes the break type straight to the base Draw.
            Draw(_type);
        }
    }
}
