/*
 * Fires seven groups of 32 bullets, each group released once a shared timer passes that group's
 * threshold. Init gives each group a random spawn offset from the enemy, a random speed, a pattern
 * row and a color index. Each bullet k then follows the velocity stored at entry k of the chosen
 * Cir.Elps10_12_0032 row. The constructor allocates the arrays, and Init must run before Draw to
 * place the 9999 markers.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using ContentSys;
using ContentCtrl = ContentSys.ContentCtrl;
using Hlp = AldeRen;

namespace RalriNix._06_Eny._4Boss.G4.B1_5.Blt.P1_Blt1
{
    public class BossBltMov1_2
    {
        /// <summary>
        /// Group i is released once fTimes exceeds 83.6*i.
        /// </summary>
        private float itv = 83.6F;

        //*** Field宣告 ***
        private bool IsOver; //是否已經送出最後一發子彈
        /// <summary>
        /// Starts at 20, so group 0 (threshold 0) releases on the first Draw. Group 1 needs
        /// (83.6-20)/146.4 ≈ 0.434 of accumulated ItvPlus/Res.W, and group 6 needs about 3.29.
        /// </summary>
        private float fTimes;  //計算送出時間用的時間

        private const float spd = 146.40001F;   //移動速度

        private float fRo = 0;      //方向(radius)
        private float[] fSttRadius_New; //初始角度
        private float[] fAmendX;   //校正初始位置距離X
        private float[] fAmendY;   //校正初始位置距離Y
        private float[] spdPrm;    //速度值
        private int[] ranRo;       //角度陣列
        private int[] ranColor;    //顏色
        //屬性
        private static int BGNum = 7;  //每次發射的群數
        /// <summary>
        /// Bullets per group; k indexes both Pos2 and the entries of the chosen pattern row.
        /// </summary>
        private static int BNum = 32;
        //每顆子彈的座標、方向、彩色類型、是否存活
        public Vector2[,] Pos2;

        /// <summary>
        /// A bullet flagged here is skipped entirely by Draw; Init replaces the array with
        /// all-false flags.
        /// </summary>
        public bool[,] IsStorm;

        public BossBltMov1_2()
        {
            fSttRadius_New = new float[BGNum];
            Pos2 = new Vector2[BGNum, BNum];  //Pos2[W1_Num, W3_Num]
            IsStorm = new bool[BGNum, BNum];
            fAmendX = new float[BGNum];
            fAmendY = new float[BGNum];
            spdPrm = new float[BGNum];
            ranRo = new int[BGNum];
            ranColor = new int[BGNum];
        }
        /// <summary>
        /// 初始猶設定
        /// </summary>
        public void Init()
        {
            IsStorm = new bool[BGNum, BNum];
            IsOver = false;
            fTimes = 0.0F + 2F * 10F;
            fRo = 0;
            for (int i = 0; i < BGNum; i++)
            {
                fSttRadius_New[i] = 0F + 0F;
                // All 32 bullets of a group spawn at the same offset point, between -10 and 10
                // times Res.W from the enemy on each axis.
                fAmendX[i] = RanHlp.Flt(-10F, 10F) * Res.W; //啟始位置校正
                fAmendY[i] = RanHlp.Flt(-10F, 10F) * Res.W; //啟始位置校正
                // For example, a draw of 0.65 gives a speed factor of 130*Res.W.
                spdPrm[i] = RanHlp.Flt(0.6F, 0.7F) * Res.W * 200; //速度 
                ranRo[i] = RanHlp.Int(0, 71); //角度
                ranColor[i] = RanHlp.Int(0, 7); //彩色類型
                for (int k = 0; k < BNum; k++) Pos2[i, k].X = 9999; //座標
            }
        }
        /// <summary>
        /// Boss繪製
        /// </summary>
        /// <param name="_enyPos"></param>
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (IsOver) return;

            // At zero hp the timer freezes, so unreleased groups stay unreleased while released
            // ones keep moving.
            if (!_isHp0) fTimes += Cfg.ItvPlus / Res.W * spd;

            for (int i = 0; i < BGNum; i++)
                if (fTimes > itv * i)
                    for (int k = 0; k < BNum; k++)  //Pos2[W1_Num, W3_Num]
                    {
                        if (!IsStorm[i, k])
                        {

                            // The release frame only places the bullet; it moves and draws from
                            // the next frame on.
                            if (Pos2[i, k].X == 9999)
                            {
                                Pos2[i, k].X = _enyPos.X + fAmendX[i];
                                Pos2[i, k].Y = _enyPos.Y + fAmendY[i];
                            }
                            else  //子彈移動
                            {
                                //*************************************************
                                //       --Move Bullets--
                                //*************************************************
                                Pos2[i, k].X += Hlp.Cir.Elps10_12_0032[ranRo[i]][k].X * spdPrm[i] * Cfg.ItvPlus;
                                Pos2[i, k].Y += Hlp.Cir.Elps10_12_0032[ranRo[i]][k].Y * spdPrm[i] * Cfg.ItvPlus;
                                //============================================
                                DrawBullets(Pos2[i, k],ContentCtrl.Ctt2DPrmDefine.TexTable1_Rhombus_Rec[ranColor[i]]);
                            } //*** End If                        
                        } //*** End If //IsStorm
                    }  //*** End For       
        }

        //======================================================================≡
        /// <summary>
        /// 繪製子彈--彩色菱形
        /// </summary>
        //======================================================================≡
        private void DrawBullets(Vector2 _pos, Rectangle _rec)
        {
            // The bullet always draws with DrawBig红, whatever color rectangle is passed in.
            Game1.Ctt.cShot.DrawBig红(_pos,  Game1.sbBltA);

            Game1.coll._04x04_ForBraver(_pos);
        }
    }
}
