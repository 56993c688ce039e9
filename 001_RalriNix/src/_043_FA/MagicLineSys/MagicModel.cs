/*
 * Holds the per-line state for a magic line: two end points that drift by xUpVal and yUpVal, a
 * particle emitter at each end, scratch lists for path samples, and 400 red and 400 blue frame
 * animations indexed by sample number.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using ContentSys.FA;
using AldeRen;
using AldeRen.Ptp;
using RalriNix._043_FA;
using RalriNix._043_FA.Ptc._2;

namespace RalriNix._043_FA.MagicLineSys
{
    public class MagicModel
    {
        public float fTime;
        public float fTimeLmt = 1;

        public float xUpVal;

        public float yUpVal;

        public Vector2 p0;
        public Vector2 p1;

        public Vector2 scale0;
        public Vector2 scale1;

        public FACtrlPtcType2 ptc0;
        public FACtrlPtcType2 ptc1;

        public List<Vector2> listPos;
        public List<Rectangle> listRec;

        public StctFrmAnime2[] stctFARedLine = new StctFrmAnime2[400];
        public StctFrmAnime2[] stctFABlueLine = new StctFrmAnime2[400];

        public Rectangle rec = new Rectangle(0, 0, 16, 16);
        public int RecPrm = 8;

        private int[] PosX;
        private int[] PosY;


        private const int count = 400;

        public Color c;
        public float angle;
        public float theta;

        public PtpOneTime ptp;

        public MagicModel(Vector2 _p0, Vector2 _p1, float _xUpVal, float _yUpVal)
        {
            fTime = 0;
            p0 = _p0;
            p1 = _p1;
            // The scales divide p0 by p1 component by component. For (300, -38) and (500, -38) the
            // Res factors cancel, giving (0.6, 1) * 0.05 = (0.03, 0.05).
            scale0 = _p0 / _p1 * 0.05f;
            scale1 = _p0 / _p1 * 0.05f;
            xUpVal = _xUpVal;
            yUpVal = _yUpVal;

            ptc0 = new FACtrlPtcType2();
            ptc0.Init();
            ptc1 = new FACtrlPtcType2();
            ptc1.Init();

            angle = (float)Math.Atan2(p1.Y - p0.Y, p1.X - p0.X);

            // theta converts the radian angle to degrees. A flat line from (300, -38) to (500,
            // -38) gives an angle of 0 and a theta of 0.
            theta = angle * 57.29578f;

            // Eight frames in one column, 32 pixels apart in y from 0 to 224, matching the 32x32
            // frame size. Every animation entry receives these same two arrays.
            PosX = new int[8];
            PosY = new int[8];

            PosX[0] = 0;
            PosY[0] = 0;

            PosX[1] = 0;
            PosY[1] = 32;

            PosX[2] = 0;
            PosY[2] = 64;

            PosX[3] = 0;
            PosY[3] = 96;

            PosX[4] = 0;
            PosY[4] = 128;

            PosX[5] = 0;
            PosY[5] = 160;

            PosX[6] = 0;
            PosY[6] = 192;

            PosX[7] = 0;
            PosY[7] = 224;

            listPos = new List<Vector2>();
            listRec = new List<Rectangle>();

            for (int i = 0; i < count; i++)
            {
                stctFARedLine[i] = new StctFrmAnime2(40, PosX, PosY, 32, 32);
                stctFABlueLine[i] = new StctFrmAnime2(40, PosX, PosY, 32, 32);
            }

            c = new Color(255, 255, 255, RanHlp.Int(150, 200));
        }
    }//c
}//ns
