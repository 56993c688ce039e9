/*
 * Builds an enemy whose route circles round and crosses its own earlier track, all driven by
 * PathBase. Each constructor creates the body with BaseCreateFA1, or with BaseCreateFA2 and an _hp
 * value. It then calls Init, which resets Path1's reach flags and segments and passes speed, end
 * delay and score to BaseInit, and then calls makePath, which appends twenty-five segments. One
 * point is placed relative to Res.WMin rather than at a literal x. Update and Draw_HPCheck only
 * forward to the base class.
 */
using RalriNix._043_FA._1;
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using RalriNix._043_FA._2;

namespace RalriNix._06_Eny._2Path
{
    public class _13绕圈R : PathBase
    {
        /// <summary>
        /// Used only for x12, as a distance to the right of Res.WMin before _amend and scaling are
        /// applied.
        /// </summary>
        const int prm1 = 75;

        public _13绕圈R(FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA1(_fa, _amend);
            // Init runs before makePath, so its loop only reaches entries already in Path1, not
            // the segments about to be added.
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }

        public _13绕圈R(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }

        /// <summary>
        /// Twenty-six points give twenty-five segments. The route runs left along y 108 to 152 and
        /// down past (196,240), then to the point near Res.WMin. From there it goes right along the
        /// bottom to (478,433), up the right side to (595,286), and back up and left.
        /// </summary>
        private void makePath(Vector2 _amend)
        {
            float x1 = 618f;
            float y1 = 108f;
            // Every point adds _amend before multiplying by Res.V2, so the offset is scaled too:
            // with _amend (10,0), Pos1 is (628,108) * Res.V2.
            Vector2 Pos1 = new Vector2(x1 + _amend.X, y1 + _amend.Y) * Res.V2;

            float Dly1 = 0.0f;
            float x2 = 545f;
            float y2 = 108f;
            Vector2 Pos2 = new Vector2(x2 + _amend.X, y2 + _amend.Y) * Res.V2;

            float Dly2 = 0.0f;
            float x3 = 479f;
            float y3 = 112f;
            Vector2 Pos3 = new Vector2(x3 + _amend.X, y3 + _amend.Y) * Res.V2;

            float Dly3 = 0.0f;
            float x4 = 400f;
            float y4 = 114f;
            Vector2 Pos4 = new Vector2(x4 + _amend.X, y4 + _amend.Y) * Res.V2;

            float Dly4 = 0.0f;
            float x5 = 336f;
            float y5 = 119f;
            Vector2 Pos5 = new Vector2(x5 + _amend.X, y5 + _amend.Y) * Res.V2;

            float Dly5 = 0.0f;
            float x6 = 282f;
            float y6 = 133f;
            Vector2 Pos6 = new Vector2(x6 + _amend.X, y6 + _amend.Y) * Res.V2;

            float Dly6 = 0.0f;
            float x7 = 232f;
            float y7 = 152f;
            Vector2 Pos7 = new Vector2(x7 + _amend.X, y7 + _amend.Y) * Res.V2;

            float Dly7 = 0.0f;
            float x8 = 211f;
            float y8 = 197f;
            Vector2 Pos8 = new Vector2(x8 + _amend.X, y8 + _amend.Y) * Res.V2;

            float Dly8 = 0.0f;
            float x9 = 196f;
            float y9 = 240f;
            Vector2 Pos9 = new Vector2(x9 + _amend.X, y9 + _amend.Y) * Res.V2;

            float Dly9 = 0.0f;
            float x10 = 215f;
            float y10 = 289f;
            Vector2 Pos10 = new Vector2(x10 + _amend.X, y10 + _amend.Y) * Res.V2;

            float Dly10 = 0.0f;
            float x11 = 237f;
            float y11 = 335f;
            Vector2 Pos11 = new Vector2(x11 + _amend.X, y11 + _amend.Y) * Res.V2;

            float Dly11 = 0.0f;
            // This x is Res.WMin + 75 instead of a fixed value, so the point shifts with Res.WMin.
            // With _amend.X = 10, Pos12 becomes (Res.WMin + 85, 383 + _amend.Y) * Res.V2.
            float x12 = Res.WMin + prm1;
            float y12 = 383f;
            Vector2 Pos12 = new Vector2(x12 + _amend.X, y12 + _amend.Y) * Res.V2;

            float Dly12 = 0.0f;
            float x13 = 338f;
            float y13 = 410f;
            Vector2 Pos13 = new Vector2(x13 + _amend.X, y13 + _amend.Y) * Res.V2;

            float Dly13 = 0.0f;
            float x14 = 414f;
            float y14 = 429f;
            Vector2 Pos14 = new Vector2(x14 + _amend.X, y14 + _amend.Y) * Res.V2;

            float Dly14 = 0.0f;
            float x15 = 478f;
            float y15 = 433f;
            Vector2 Pos15 = new Vector2(x15 + _amend.X, y15 + _amend.Y) * Res.V2;

            float Dly15 = 0.0f;
            float x16 = 519f;
            float y16 = 405f;
            Vector2 Pos16 = new Vector2(x16 + _amend.X, y16 + _amend.Y) * Res.V2;

            float Dly16 = 0.0f;
            float x17 = 564f;
            float y17 = 383f;
            Vector2 Pos17 = new Vector2(x17 + _amend.X, y17 + _amend.Y) * Res.V2;

            float Dly17 = 0.0f;
            float x18 = 590f;
            float y18 = 338f;
            Vector2 Pos18 = new Vector2(x18 + _amend.X, y18 + _amend.Y) * Res.V2;

            float Dly18 = 0.0f;
            float x19 = 595f;
            float y19 = 286f;
            Vector2 Pos19 = new Vector2(x19 + _amend.X, y19 + _amend.Y) * Res.V2;

            float Dly19 = 0.0f;
            float x20 = 567f;
            float y20 = 249f;
            Vector2 Pos20 = new Vector2(x20 + _amend.X, y20 + _amend.Y) * Res.V2;

            float Dly20 = 0.0f;
            float x21 = 527f;
            float y21 = 210f;
            Vector2 Pos21 = new Vector2(x21 + _amend.X, y21 + _amend.Y) * Res.V2;

            float Dly21 = 0.0f;
            float x22 = 475f;
            float y22 = 173f;
            Vector2 Pos22 = new Vector2(x22 + _amend.X, y22 + _amend.Y) * Res.V2;

            float Dly22 = 0.0f;
            float x23 = 403f;
            float y23 = 152f;
            Vector2 Pos23 = new Vector2(x23 + _amend.X, y23 + _amend.Y) * Res.V2;

            float Dly23 = 0.0f;
            // Pos24 repeats Pos5 at (336,119), so the route passes that spot twice and closes its
            // loop before heading on to (232,87).
            float x24 = 336f;
            float y24 = 119f;
            Vector2 Pos24 = new Vector2(x24 + _amend.X, y24 + _amend.Y) * Res.V2;

            float Dly24 = 0.0f;
            float x25 = 292f;
            float y25 = 85f;
            Vector2 Pos25 = new Vector2(x25 + _amend.X, y25 + _amend.Y) * Res.V2;

            float Dly25 = 0.0f;
            float x26 = 232f;
            float y26 = 87f;
            Vector2 Pos26 = new Vector2(x26 + _amend.X, y26 + _amend.Y) * Res.V2;

            float Dly26 = 0.0f;

            // Each segment starts where the previous one ended, so the loop is continuous. Every
            // delay passed is 0.0f, so no waits are added between segments.
            Path1.Add(new PtpOneTime(Pos1, Pos2), Dly1);
            Path1.Add(new PtpOneTime(Pos2, Pos3), Dly2);
            Path1.Add(new PtpOneTime(Pos3, Pos4), Dly3);
            Path1.Add(new PtpOneTime(Pos4, Pos5), Dly4);
            Path1.Add(new PtpOneTime(Pos5, Pos6), Dly5);
            Path1.Add(new PtpOneTime(Pos6, Pos7), Dly6);
            Path1.Add(new PtpOneTime(Pos7, Pos8), Dly7);
            Path1.Add(new PtpOneTime(Pos8, Pos9), Dly8);
            Path1.Add(new PtpOneTime(Pos9, Pos10), Dly9);
            Path1.Add(new PtpOneTime(Pos10, Pos11), Dly10);
            Path1.Add(new PtpOneTime(Pos11, Pos12), Dly11);
            Path1.Add(new PtpOneTime(Pos12, Pos13), Dly12);
            Path1.Add(new PtpOneTime(Pos13, Pos14), Dly13);
            Path1.Add(new PtpOneTime(Pos14, Pos15), Dly14);
            Path1.Add(new PtpOneTime(Pos15, Pos16), Dly15);
            Path1.Add(new PtpOneTime(Pos16, Pos17), Dly16);
            Path1.Add(new PtpOneTime(Pos17, Pos18), Dly17);
            Path1.Add(new PtpOneTime(Pos18, Pos19), Dly18);
            Path1.Add(new PtpOneTime(Pos19, Pos20), Dly19);
            Path1.Add(new PtpOneTime(Pos20, Pos21), Dly20);
            Path1.Add(new PtpOneTime(Pos21, Pos22), Dly21);
            Path1.Add(new PtpOneTime(Pos22, Pos23), Dly22);
            Path1.Add(new PtpOneTime(Pos23, Pos24), Dly23);
            Path1.Add(new PtpOneTime(Pos24, Pos25), Dly24);
            Path1.Add(new PtpOneTime(Pos25, Pos26), Dly25);
        }

        private void Init(Vector2 _spd, float _overDelay, int _score)
        {
            // Resets each reach flag in Path1 to false and re-initialises the segment at the same
            // index.
            for (int i = 0; i < Path1.Count; i++)
            {
                Path1.IsReach[i] = false;
                Path1.Ptp[i].Init();
            }
            BaseInit(_spd, _overDelay, _score);
        }

        public void Update()
        {
            // All movement along the looped Path1 is done by BaseUpdate.
            BaseUpdate();
        }

        public void Draw_HPCheck(EBrkType _type)
        {
            // Passes the break type unchanged to the base Draw.
            Draw(_type);
        }
    }
}
