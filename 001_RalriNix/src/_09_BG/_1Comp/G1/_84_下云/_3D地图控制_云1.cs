/*
 * Keeps a 6 by 29 grid of cloud sprites in parallel arrays, each cell with its own position, speed
 * factor, scale, picture and color. Draw moves each cloud right by elapsed time and wraps it back
 * to the left past the screen edge. It then draws the cloud shifted by two terms that depend on
 * the player: a linear parallax shift and a squared-distance push. DecreaseColor and IncreaseColor
 * fade the whole grid's RGB toward black and back to the start colors, each within a time budget
 * that only Init resets.
 */
using System.Collections.Generic;

using AldeRen;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using ContentSys;
namespace RalriNix._09_BG._1Comp.G1._84_下云
{
    public class _3D地图控制_云1
    {
        /// <summary>
        /// col times row gives 174 clouds, and every array below is sized [col, row].
        /// </summary>
        const int col = 6;
        const int row = 29;

        /// <summary>
        /// Bounds passed to RanHlp.Int for each cloud's starting RGB and alpha, giving a light grey
        /// that is almost opaque.
        /// </summary>
        const int rgbMin = 120;
        const int rgbMax = 125;

        const int alphaMin = 250;
        const int alphaMax = 255;

        //--------------------------------------------------------------- -
        Vector2 BraverPos { get { return Game1.Braver.PReal; } }
        Vector2[,] v2Pos = new Vector2[col, row];
        float[,] ranXPosAmend = new float[col, row];
        float[,] yItv = new float[col, row];
        float xMovSpd = 80 * Res.W;
        const float braverMovPrm = 0.06f;
        const float _3dMovPrm = 0.00005f;
        float[,] ranYSpd = new float[col, row];
        float fYSpdPrm = 2.55f;
        float fXSpdPrm = 54.55f;
        float[,] fRanScale = new float[col, row];
        byte[,] byteR = new byte[col, row];
        byte[,] byteG = new byte[col, row];
        byte[,] byteB = new byte[col, row];
        byte[,] byteA = new byte[col, row];
        Color[,] cCloud = new Color[col, row];
        Color[,] cCloudCopy = new Color[col, row];

        /// <summary>
        /// Read on each use. Init uses its Count to pick picture types, so the content must be
        /// loaded and non-empty before Init.
        /// </summary>
        List<PicM_OnePic> model { get { return Game1.Ctt.c.Cloud_4_5_7_12_13; } }

        int[,] ranType = new int[col, row];
        //------------------------------------------------------------------ -
        Vector2 v2Temp = Vector2.Zero;
        Vector2 v2Temp2 = Vector2.Zero;
        Vector2 v2Temp_3D = Vector2.Zero;

        Vector2 v2Temp3 = Vector2.Zero;
        Vector2 v2Temp4 = Vector2.Zero;

        float tempX = 0;
        float tempY = 0;

        //--------------------------------------------------------- -

        public void Init()
        {
            // Resets both fade timers and rolls new values for every cell of the grid.
            fDecreaseColorTime = 0;
            fIncreaseColorTime = 0;

            for (int i = 0; i < col; i++)
            {
                for (int j = 0; j < row; j++)
                    Init_Clouds1(i, j);
            }
        }
        void Init_Clouds1(int _col, int _row)
        {
            ranYSpd[_col, _row] = RanHlp.Flt(0.9f, 1.1f);
            ranXPosAmend[_col, _row] = RanHlp.Int(-30, 30) * Res.W;
            yItv[_col, _row] = 45 * Res.W;

            ranType[_col, _row] = RanHlp.Int(0, model.Count - 1);
            fRanScale[_col, _row] = RanHlp.Flt(0.45f, 0.55f) * Res.W;

            byteR[_col, _row] = (byte)RanHlp.Int(rgbMin, rgbMax);
            byteG[_col, _row] = (byte)RanHlp.Int(rgbMin, rgbMax);
            byteB[_col, _row] = (byte)RanHlp.Int(rgbMin, rgbMax);
            byteA[_col, _row] = (byte)RanHlp.Int(alphaMin, alphaMax);
            cCloud[_col, _row] = new Color((int)byteR[_col, _row], (int)byteG[_col, _row], (int)byteB[_col, _row], (int)byteA[_col, _row]);

            cCloudCopy[_col, _row] = cCloud[_col, _row];

            // Starting X covers the screen width plus 10% on each side, so ScrW 1000 gives -100 to
            // 1100 and some clouds begin off screen.
            tempX = -0.1f * Res.ScrW;
            tempY = Res.ScrW + 0.1f * Res.ScrW;

            v2Pos[_col, _row].X = RanHlp.Flt(tempX, tempY);
            v2Pos[_col, _row].Y = RanHlp.Flt(0, Res.ScrH);
        }
        /// <summary>
        /// Wrap used once a cloud leaves the screen. Only X and scale change, so the cloud keeps
        /// its Y, speed factor, picture and color.
        /// </summary>
        void Init_Clouds2(int _col, int _row, bool _isNeedAll)
        {
            v2Pos[_col, _row].X = -5 * Res.W;
            fRanScale[_col, _row] = RanHlp.Flt(0.55f, 0.65f) * Res.W;
        }

        public void Draw(SpriteBatch _sb)
        {
            // Parallax shift shared by all clouds: 6% of the player's distance from screen center,
            // subtracted below. A player 100 px right of center moves every cloud 6 px left.
            v2Temp2.X = (BraverPos.X - Res.ScrCenter.X) * braverMovPrm;
            v2Temp2.Y = (BraverPos.Y - Res.ScrCenter.Y) * braverMovPrm;

            for (int i = 0; i < col; i++)
            {
                for (int j = 0; j < row; j++)
                {
                    Draw_Update(i, j, BraverPos);

                    //各cloud增加一个透视偏移
                    v2Temp3.X = v2Temp.X + 4 * Res.W;
                    v2Temp3.Y = v2Temp.Y + 4 * Res.H;



                    // A squared distance times 0.00005 is never negative, so this always pushes
                    // right and down, and more for clouds far from the player: 200 px away gives 2
                    // px, 400 px gives 8 px.
                    v2Temp4.X = (BraverPos.X - v2Temp3.X) * (BraverPos.X - v2Temp3.X) * _3dMovPrm;
                    v2Temp4.Y = (BraverPos.Y - v2Temp3.Y) * (BraverPos.Y - v2Temp3.Y) * _3dMovPrm;

                    // Draw_Update_X recomputes fRanScale from Y, so clouds with Y up to about 35.7
                    // fall under 0.3 and are not drawn. On a wrap frame, the scale of 0.55 to 0.65
                    // times Res.W from Init_Clouds2 is used instead.
                    if (fRanScale[i, j] > 0.3f)
                        _sb.Draw(model[ranType[i, j]]._01Texture, v2Temp3 - v2Temp2 + v2Temp4,
                            new Rectangle?(model[ranType[i, j]]._02Rec), cCloud[i, j], 0,
                            model[ranType[i, j]]._03Center, fRanScale[i, j], SpriteEffects.None, 0);
                }
            }
        }
        /// <summary>
        /// Only the X motion runs here. v2Temp_3D copies the position, so v2Temp becomes twice
        /// v2Pos: a cloud at (300, 200) is drawn from (600, 400) before the offsets.
        /// </summary>
        void Draw_Update(int _i, int _j, Vector2 _braverPos)
        {
            Draw_Update_X(_i, _j);

            v2Temp_3D.X = v2Pos[_i, _j].X;
            v2Temp_3D.Y = v2Pos[_i, _j].Y;
            v2Temp = v2Pos[_i, _j] + v2Temp_3D;
        }

        /// <summary>
        /// Moves a cloud down by TElps * ranYSpd * 2.55 and sets its scale to Y * 0.0084. At Y
        /// &gt;= ScrH + 20 * H it calls Init_Clouds2 instead, which resets X, not Y.
        /// </summary>
        void Draw_Update_Y(int _i, int _j)
        {
            if (v2Pos[_i, _j].Y >= Res.ScrH + 20 * Res.H)
            {
                Init_Clouds2(_i, _j, false);
                return;
            }

            v2Pos[_i, _j].Y += MovTimeHlp.TElps * ranYSpd[_i, _j] * fYSpdPrm;//更重要的是此处
            fRanScale[_i, _j] = v2Pos[_i, _j].Y * 0.005f * 1.68f;
        }
        void Draw_Update_X(int _i, int _j)
        {
            // Past ScrW + 20 * W the cloud wraps to X -5 * W, and the wrapping frame skips both
            // the move and the scale recompute.
            if (v2Pos[_i, _j].X >= Res.ScrW + 20 * Res.W)
            {
                Init_Clouds2(_i, _j, false);
                return;
            }

            // Horizontal speed uses ranYSpd, the per-cloud factor between 0.9 and 1.1, times 54.55
            // per unit of TElps.
            v2Pos[_i, _j].X += MovTimeHlp.TElps * ranYSpd[_i, _j] * fXSpdPrm;//更重要的是此处
            // Scale comes from Y, not X: Y 100 gives 0.84, so clouds further down the screen look
            // bigger.
            fRanScale[_i, _j] = v2Pos[_i, _j].Y * 0.005f * 1.68f;
        }

        const float fDecreaseColorTimeLmt = 5;
        const float fIncreaseColorTimeLmt = 5;
        float fDecreaseColorTime = 0;
        float fIncreaseColorTime = 0;


        /// <summary>
        /// Same rule as in Cloud: each call under the 5-unit budget adds TElps, then lowers every
        /// cell's R, G and B by 1, stopping at 0; alpha is unchanged.
        /// </summary>
        public void DecreaseColor()
        {
            if (fDecreaseColorTime < fDecreaseColorTimeLmt)
                fDecreaseColorTime += MovTimeHlp.TElps;
            else
                return;

            for (int i = 0; i < col; i++)
            {
                for (int j = 0; j < row; j++)
                {
                    if (cCloud[i, j].R != 0)
                        cCloud[i, j].R -= 1;
                    if (cCloud[i, j].G != 0)
                        cCloud[i, j].G -= 1;
                    if (cCloud[i, j].B != 0)
                        cCloud[i, j].B -= 1;
                }
            }
        }
        /// <summary>
        /// Raises each channel by 1 per call toward cCloudCopy, the color from Init_Clouds1, under
        /// its own 5-unit timer.
        /// </summary>
        public void IncreaseColor()
        {
            if (fIncreaseColorTime < fIncreaseColorTimeLmt)
                fIncreaseColorTime += MovTimeHlp.TElps;
            else
                return;

            for (int i = 0; i < col; i++)
            {
                for (int j = 0; j < row; j++)
                {
                    if (cCloud[i, j].R != cCloudCopy[i, j].R)
                        cCloud[i, j].R += 1;
                    if (cCloud[i, j].G != cCloudCopy[i, j].G)
                        cCloud[i, j].G += 1;
                    if (cCloud[i, j].B != cCloudCopy[i, j].B)
                        cCloud[i, j].B += 1;
                }
            }
        }

    }
}
