/*
 * Defines a hand-traced looping path: 26 fixed points joined into 25 straight segments on Path1,
 * each segment starting at the end point of the one before. The route heads right along the top,
 * curves down round the right side, and sweeps back left along the bottom. It then climbs through
 * the middle, crosses its own earlier track at (468, 121) and leaves to the right at (613, 82).
 * Constructors set up the enemy through the FA1 or FA2 helper, call Init, then makePath; Update
 * and Draw_HPCheck forward to the base class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Microsoft.Xna.Framework.Input;


using AldeRen;
using AldeRen.Ptp;
using PathSys;

namespace RalriNix._06_Eny._2Path
{
    public class _13绕圈L : PathBase
    {
        //左上出发项目左90右270

        const int prm1 = 75;

        #region KONS

        /// <summary>
        /// The FA1 variant takes no hp; _amend goes both to the base helper and to every path
        /// point.
        /// </summary>
        public _13绕圈L(_043_FA._1.FA1C _fa, Vector2 _spd, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA1(_fa, _amend);
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }

        /// <summary>
        /// Same sequence as the FA1 constructor, with _hp also passed to the base helper.
        /// </summary>
        public _13绕圈L(_043_FA._2.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend, int _score)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay, _score);
            makePath(_amend);
        }

        #endregion

        /// <summary>
        /// Every point is (x, y) + _amend multiplied component-wise by Res.V2, so the offset is
        /// scaled along with the coordinates. With _amend (10, 0) and Res.V2 (1.5, 1.5), pos0
        /// becomes (322.5, 133.5).
        /// </summary>
        void makePath(Vector2 _amend)
        {
            #region 1

            float x0 = 205;
            float y0 = 89;
            var pos0 = new Vector2(x0, y0) + _amend; pos0 *= Res.V2;
            // All d values are 0; each is handed to Path1.Add with its segment.
            float d0 = 0;

            float x1 = 287;
            float y1 = 90;
            var pos1 = new Vector2(x1, y1) + _amend; pos1 *= Res.V2;
            float d1 = 0;

            float x2 = 348;
            float y2 = 91;
            var pos2 = new Vector2(x2, y2) + _amend; pos2 *= Res.V2;
            float d2 = 0;

            float x3 = 408;
            float y3 = 103;
            var pos3 = new Vector2(x3, y3) + _amend; pos3 *= Res.V2;
            float d3 = 0;

            float x4 = 468;
            float y4 = 121;
            var pos4 = new Vector2(x4, y4) + _amend; pos4 *= Res.V2;
            float d4 = 0;

            // From here the points turn downward along the right-hand side of the loop.
            float x5 = 525;
            float y5 = 149;
            var pos5 = new Vector2(x5, y5) + _amend; pos5 *= Res.V2;
            float d5 = 0;

            float x6 = 551;
            float y6 = 183;
            var pos6 = new Vector2(x6, y6) + _amend; pos6 *= Res.V2;
            float d6 = 0;

            float x7 = 567;
            float y7 = 222;
            var pos7 = new Vector2(x7, y7) + _amend; pos7 *= Res.V2;
            float d7 = 0;

            float x8 = 577;
            float y8 = 281;
            var pos8 = new Vector2(x8, y8) + _amend; pos8 *= Res.V2;
            float d8 = 0;

            // Lower right of the loop: x holds at 577 while y goes from 281 to 327, after which x
            // starts falling back to the left.
            float x9 = 577;
            float y9 = 327;
            var pos9 = new Vector2(x9, y9) + _amend; pos9 *= Res.V2;
            float d9 = 0;

            float x10 = 560;
            float y10 = 364;
            var pos10 = new Vector2(x10, y10) + _amend; pos10 *= Res.V2;
            float d10 = 0;

            float x11 = 512;
            float y11 = 397;
            var pos11 = new Vector2(x11, y11) + _amend; pos11 *= Res.V2;
            float d11 = 0;

            float x12 = 465;
            float y12 = 413;
            var pos12 = new Vector2(x12, y12) + _amend; pos12 *= Res.V2;
            float d12 = 0;

            float x13 = 413;
            float y13 = 418;
            var pos13 = new Vector2(x13, y13) + _amend; pos13 *= Res.V2;
            float d13 = 0;

            float x14 = 343;
            float y14 = 415;
            var pos14 = new Vector2(x14, y14) + _amend; pos14 *= Res.V2;
            float d14 = 0;

            float x15 = 287;
            float y15 = 398;
            var pos15 = new Vector2(x15, y15) + _amend; pos15 *= Res.V2;
            float d15 = 0;

            // Left side of the loop, where x bottoms out at 253 before the path climbs back up and
            // to the right.
            float x16 = 261;
            float y16 = 357;
            var pos16 = new Vector2(x16, y16) + _amend; pos16 *= Res.V2;
            float d16 = 0;

            float x17 = 253;
            float y17 = 327;
            var pos17 = new Vector2(x17, y17) + _amend; pos17 *= Res.V2;
            float d17 = 0;

            float x18 = 264;
            float y18 = 278;
            var pos18 = new Vector2(x18, y18) + _amend; pos18 *= Res.V2;
            float d18 = 0;

            float x19 = 287;
            float y19 = 248;
            var pos19 = new Vector2(x19, y19) + _amend; pos19 *= Res.V2;
            float d19 = 0;

            float x20 = 327;
            float y20 = 209;
            var pos20 = new Vector2(x20, y20) + _amend; pos20 *= Res.V2;
            float d20 = 0;

            float x21 = 376;
            float y21 = 177;
            var pos21 = new Vector2(x21, y21) + _amend; pos21 *= Res.V2;
            float d21 = 0;

            float x22 = 425;
            float y22 = 156;
            var pos22 = new Vector2(x22, y22) + _amend; pos22 *= Res.V2;
            float d22 = 0;

            // pos23 repeats pos4's coordinates, so the path crosses its own earlier track here
            // before exiting.
            float x23 = 468;
            float y23 = 121;
            var pos23 = new Vector2(x23, y23) + _amend; pos23 *= Res.V2;
            float d23 = 0;

            float x24 = 540;
            float y24 = 101;
            var pos24 = new Vector2(x24, y24) + _amend; pos24 *= Res.V2;
            float d24 = 0;

            // Final point: no segment starts from it, so the route ends here.
            float x25 = 613;
            float y25 = 82;
            var pos25 = new Vector2(x25, y25) + _amend; pos25 *= Res.V2;
            float d25 = 0;

            // The order of the Add calls sets the order of travel. Each call pairs neighbouring
            // points, so dropping or reordering one leaves a gap or a jump in the route.
            Path1.Add(new PtpOneTime(pos0, pos1), d0);
            Path1.Add(new PtpOneTime(pos1, pos2), d1);
            Path1.Add(new PtpOneTime(pos2, pos3), d2);
            Path1.Add(new PtpOneTime(pos3, pos4), d3);
            Path1.Add(new PtpOneTime(pos4, pos5), d4);
            Path1.Add(new PtpOneTime(pos5, pos6), d5);
            Path1.Add(new PtpOneTime(pos6, pos7), d6);
            Path1.Add(new PtpOneTime(pos7, pos8), d7);
            Path1.Add(new PtpOneTime(pos8, pos9), d8);
            Path1.Add(new PtpOneTime(pos9, pos10), d9);
            Path1.Add(new PtpOneTime(pos10, pos11), d10);
            Path1.Add(new PtpOneTime(pos11, pos12), d11);
            Path1.Add(new PtpOneTime(pos12, pos13), d12);
            Path1.Add(new PtpOneTime(pos13, pos14), d13);
            Path1.Add(new PtpOneTime(pos14, pos15), d14);
            Path1.Add(new PtpOneTime(pos15, pos16), d15);
            Path1.Add(new PtpOneTime(pos16, pos17), d16);
            Path1.Add(new PtpOneTime(pos17, pos18), d17);
            Path1.Add(new PtpOneTime(pos18, pos19), d18);
            Path1.Add(new PtpOneTime(pos19, pos20), d19);
            Path1.Add(new PtpOneTime(pos20, pos21), d20);
            Path1.Add(new PtpOneTime(pos21, pos22), d21);
            Path1.Add(new PtpOneTime(pos22, pos23), d22);
            Path1.Add(new PtpOneTime(pos23, pos24), d23);
            Path1.Add(new PtpOneTime(pos24, pos25), d24);

            #endregion
        }

        /// <summary>
        /// Marks each segment already in Path1 as not reached and reinitialises it, then runs the
        /// base setup with speed, over delay and score.
        /// </summary>
        void Init(Vector2 _spd, float _overDelay, int _score)
        {
            for (var i = 0; i < Path1.Count; i++)
            {
                Path1.IsReach[i] = false;
                Path1.Ptp[i].Init();
            }

            BaseInit(_spd, _overDelay, _score);
        }

        #region UPDATE

        public void Update()
        {
            BaseUpdate();
        }

        #endregion

        #region DRAW

        /// <summary>
        /// Draws with the given EBrkType through the base Draw.
        /// </summary>
        public void Draw_HPCheck(EBrkType _type) { Draw(_type); }

        #endregion

    }
}
