/*
 * Route for this background enemy: a fixed chain of five point-to-point segments through six
 * points, shifted by an offset, scaled to the screen and drawn with a grey tint. Both constructors
 * set up the enemy data, initialise speed and delay, then build the route. Update and Draw_HPCheck
 * pass the work to the base class each frame.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace RalriNix._09_BG._1Comp.G2.Bg93_InvEny01.Path
{
    public class Path : _06_Eny._2Path.PathBase
    {
        Color c = new Color(80, 80, 80, 240);

        public Path(_043_FA._1_Inv.FA1C _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
            : base()
        {
            // The FA1C form passes no hp to the base class; _hp is used only by the FA2 form.
            BaseCreateFA1(_fa, _amend);  
            Init(_spd, _overDelay);
            makePath(_amend);  
        }
        public Path(_043_FA._2_Inv.FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
            : base()
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        private void makePath(Vector2 _amend)
        {
            #region makePath
            #region 1
            float xPrm1 = 500;
            float yPrm1 = 100;
            // The offset is added in base units before scaling by Res.V2, so an amend of (10, 0)
            // moves every point by 10 * Res.V2.X.
            Vector2 p1 = new Vector2(xPrm1 + _amend.X, yPrm1 + _amend.Y) * Res.V2;
            float fTime = 0;
            #endregion

            #region 2
            float xPrm2 = 282;
            float yPrm2 = 336;
            Vector2 p2 = new Vector2(xPrm2 + _amend.X, yPrm2 + _amend.Y) * Res.V2;
            fTime = 0;
            Path1.Add(new Ptp.PtpOneTime(p1, p2), fTime);
            #endregion

            #region 3
            float xPrm3 = 490;
            float yPrm3 = 175;
            Vector2 p3 = new Vector2(xPrm3 + _amend.X, yPrm3 + _amend.Y) * Res.V2;
            fTime = 0;
            Path1.Add(new Ptp.PtpOneTime(p2, p3), fTime);
            #endregion

            #region 4
            float xPrm4 = 300;
            float yPrm4 = 301;
            Vector2 p4 = new Vector2(xPrm4 + _amend.X, yPrm4 + _amend.Y) * Res.V2;
            fTime = 0;
            Path1.Add(new Ptp.PtpOneTime(p3, p4), fTime);
            #endregion

            #region 5
            float xPrm5 = 100;
            float yPrm5 = 191;
            Vector2 p5 = new Vector2(xPrm5 + _amend.X, yPrm5 + _amend.Y) * Res.V2;
            fTime = 0;
            Path1.Add(new Ptp.PtpOneTime(p4, p5), fTime);
            #endregion

            #region 6
            float xPrm6 = 400;
            float yPrm6 = 501;
            Vector2 p6 = new Vector2(xPrm6 + _amend.X, yPrm6 + _amend.Y) * Res.V2;
            // Only the last segment, p5 to p6, gets 99999 as its second Add argument; the other
            // four get 0.
            float fTime_6 = 99999;
            Path1.Add(new Ptp.PtpOneTime(p5, p6), fTime_6);
            #endregion
            #endregion
        }

        private void Init(Vector2 _spd, float _overDelay)
        {
            #region Path1
            // Both constructors call this before makePath, so the loop covers only the segments
            // Path1 holds at that moment.
            for (int i = 0; i < Path1.Count; i++)
            {
                Path1.IsReach[i] = false;
                Path1.Ptp[i].Init();
            }            
            #endregion

            BaseInit(_spd, _overDelay);
        }

        public void Update()
        {
            BaseUpdate();
        }

        public void Draw_HPCheck(SpriteBatch _sb, EBrkType _type) { Draw(_sb, _type, c); }
    }
}
