/*
 * Builds an enemy that moves along one fixed chain of straight segments and leaves everything else
 * to PathBase. Each constructor follows the same order. It creates the body through BaseCreateFA1,
 * or through BaseCreateFA2 with an extra _hp value. It then runs Init, which clears Path1's reach
 * flags, calls Init on each stored segment and passes speed, end delay and score to BaseInit. Only
 * after that does makePath append the segments. Update and Draw_HPCheck forward to the base class.
 */
using RalriNix._043_FA._1;
using AldeRen;
using AldeRen.Ptp;
using Microsoft.Xna.Framework;
using RalriNix._043_FA._2;

namespace RalriNix._06_Eny._2Path
{
    public class _08L : PathBase
    {
        /// <summary>
        /// This overload takes no _hp, so BaseCreateFA1 receives only the body and the offset.
        /// </summary>
        public _08L(FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA1(_fa, _amend);
            // Init runs before makePath, so its loop only covers entries Path1 already holds at
            // this moment, not the segments appended on the next line.
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }

        public _08L(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }

        /// <summary>
        /// Eleven points joined in order give ten PtpOneTime segments. They run right and down from
        /// (200,13) to (570,272) in unscaled units.
        /// </summary>
        private void makePath(Vector2 _amend)
        {
            // 副线 通过
            float x1 = 200f;
            float y1 = 13f;
            // _amend is added before the product with Res.V2, so the offset is scaled as well:
            // with _amend (10,-5), Pos1 is (210,8) * Res.V2.
            Vector2 Pos1 = new Vector2(x1 + _amend.X, y1 + _amend.Y) * Res.V2;

            float Dly1 = 0.0f;
            float x2 = 216f;
            float y2 = 48f;
            Vector2 Pos2 = new Vector2(x2 + _amend.X, y2 + _amend.Y) * Res.V2;

            float Dly2 = 0.0f;
            float x3 = 242f;
            float y3 = 79f;
            Vector2 Pos3 = new Vector2(x3 + _amend.X, y3 + _amend.Y) * Res.V2;

            float Dly3 = 0.0f;
            float x4 = 262f;
            float y4 = 102f;
            Vector2 Pos4 = new Vector2(x4 + _amend.X, y4 + _amend.Y) * Res.V2;

            float Dly4 = 0.0f;
            float x5 = 293f;
            float y5 = 134f;
            Vector2 Pos5 = new Vector2(x5 + _amend.X, y5 + _amend.Y) * Res.V2;

            float Dly5 = 0.0f;
            float x6 = 331f;
            float y6 = 155f;
            Vector2 Pos6 = new Vector2(x6 + _amend.X, y6 + _amend.Y) * Res.V2;

            float Dly6 = 0.0f;
            float x7 = 370f;
            float y7 = 188f;
            Vector2 Pos7 = new Vector2(x7 + _amend.X, y7 + _amend.Y) * Res.V2;

            float Dly7 = 0.0f;
            float x8 = 425f;
            float y8 = 203f;
            Vector2 Pos8 = new Vector2(x8 + _amend.X, y8 + _amend.Y) * Res.V2;

            float Dly8 = 0.0f;
            float x9 = 465f;
            float y9 = 222f;
            Vector2 Pos9 = new Vector2(x9 + _amend.X, y9 + _amend.Y) * Res.V2;

            float Dly9 = 0.0f;
            float x10 = 522f;
            float y10 = 248f;
            Vector2 Pos10 = new Vector2(x10 + _amend.X, y10 + _amend.Y) * Res.V2;

            float Dly10 = 0.0f;
            float x11 = 570f;
            float y11 = 272f;
            Vector2 Pos11 = new Vector2(x11 + _amend.X, y11 + _amend.Y) * Res.V2;

            float Dly11 = 0.0f;

            // Each segment starts where the previous one ends, so the route is continuous, and
            // every delay passed to Add is 0.0f.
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
        }


        private void Init(Vector2 _spd, float _overDelay, int _score)
        {
            // Loops over whatever Path1 contains, resetting each reach flag to false and
            // re-initialising the segment at the same index.
            for (int i = 0; i < Path1.Count; i++)
            {
                Path1.IsReach[i] = false;
                Path1.Ptp[i].Init();
            }
            BaseInit(_spd, _overDelay, _score);
        }

        public void Update()
        {
            // All per-frame movement is done by BaseUpdate over the Path1 built in makePath.
            BaseUpdate();
        }

        public void Draw_HPCheck(EBrkType _type)
        {
            // The break type is passed through unchanged to the base Draw.
            Draw(_type);
        }
    }
}
