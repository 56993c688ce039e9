/*
 * Spawns seven groups of 32 bullets. Each group appears at the enemy position plus a random offset
 * once fTimes passes its start time, and each bullet j then moves along entry j of a randomly
 * picked Elps10_12_0032 row, at a random speed set per group. The constructor sizes the arrays,
 * and Init must follow before Draw: it rolls the per-group random values, replaces IsStorm and
 * marks every bullet unspawned with X = 9999.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._4Boss.G4.B1_3.Blt.P1_Blt1
{
    /// <summary>
    /// 复数子弹的画法***底层算法***
    /// </summary>
    public class BossBltMov1_2
    {
        //生成弹池间隔时间
        float itv = itvPrm; const float itvPrm = 83.6f;
        //弹速
        const float spd = 146.40001f;
        //是否已经结束
        private bool IsOver;
        /// <summary>
        /// Init starts it at 20, so with itv 83.6, group 0 opens on the first advancing call and
        /// group 6 only after fTimes passes 501.6.
        /// </summary>
        private float fTimes;
        //子弹自身角度偏转变量
        private float fRo;

        //**************制作变量 每一次都不一样的东西
        private float[] fAmendX;
        private float[] fAmendY;
        private float[] spdPrm;
        private int[] ranRo;
        private int[] ranColor;

        private float[] fSttRadius_New;

        //***************
        //***************核心参数
        //***************
        //子弹移动总数
        private static int BGNum = 7;
        private static int BNum = 32;
        //各子弹初始化坐标
        public Vector2[,] Pos2;
        //是否被射穿消失
        public bool[,] IsStorm;

        #region **************初始化 计算初始值
        public void Init()
        {
            this.IsStorm = new bool[BGNum, BNum];

            IsOver = false;
            fTimes = 20;
            fRo = 0f;

            for (int i = 0; i < BGNum; i++)
            {
                this.fSttRadius_New[i] = 0f;

                // Each group's spawn offset is random in −10…10 times AldeRen.Res.W on each axis
                // and is shared by all 32 bullets in the group.
                fAmendX[i] = AldeRen.RanHlp.Flt(-10f, 10f) * AldeRen.Res.W;
                fAmendY[i] = AldeRen.RanHlp.Flt(-10f, 10f) * AldeRen.Res.W;


                // Group speed: 0.6–0.7 * Res.W * 200, which is 120 to 140 times Res.W.
                spdPrm[i] = AldeRen.RanHlp.Flt(0.6f, 0.7f) * AldeRen.Res.W * 200;

                // ranRo picks which row of Elps10_12_0032 the group follows, and ranColor picks
                // the TexTable1_Rhombus_Rec entry passed to DrawBullets.
                ranRo[i] = AldeRen.RanHlp.Int(0, 71);
                ranColor[i] = AldeRen.RanHlp.Int(0, 7);

                for (int j = 0; j < BNum; j++)
                    this.Pos2[i, j].X = 9999f;
            }
        }
        #endregion

        public BossBltMov1_2()
        {
            fSttRadius_New = new float[BGNum];
            this.Pos2 = new Vector2[BGNum, BNum];
            this.IsStorm = new bool[BGNum, BNum];

            this.fAmendX = new float[BGNum];
            this.fAmendY = new float[BGNum];
            this.spdPrm = new float[BGNum];
            this.ranRo = new int[BGNum];
            this.ranColor = new int[BGNum];
        }

        #region **************绘图 计算运动轨迹
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (this.IsOver) return;

            // The clock gains Cfg.ItvPlus / Res.W * 146.40001 per call and stops while _isHp0 is
            // true; groups that are already open keep moving.
            if (!_isHp0) this.fTimes += (Cfg.ItvPlus / AldeRen.Res.W) * spd;

            for (int i = 0; i < BGNum; i++)
            {
                if (this.fTimes > this.itv * i)
                {
                    for (int j = 0; j < BNum; j++)
                        if (!this.IsStorm[i, j])
                        {
                            // On its spawn frame, a bullet is only placed; it is first moved,
                            // drawn and collided on the following call.
                            if (this.Pos2[i, j].X == 9999f)
                            {
                                this.Pos2[i, j].X = _enyPos.X + this.fAmendX[i];
                                this.Pos2[i, j].Y = _enyPos.Y + this.fAmendY[i];
                            }
                            else
                            {
                                // Each bullet moves by its own table vector times the group speed
                                // and Cfg.ItvPlus, so the 32 bullets of a group spread apart along
                                // different directions.
                                this.Pos2[i, j] += AldeRen.Cir.Elps10_12_0032[this.ranRo[i]][j] * this.spdPrm[i] * Cfg.ItvPlus;
                                
                                this.DrawBullets(this.Pos2[i, j], ContentSys.ContentCtrl.Ctt2DPrmDefine.TexTable1_Rhombus_Rec[this.ranColor[i]]);
                            }
                        }
                }
            }
        }

        /// <summary>
        /// * 绘制弹池子弹
        /// </summary>
        /// <param name="_pos"></param>
        /// <param name="_rec"></param>
        private void DrawBullets(Vector2 _pos, Rectangle _rec)
        {
            // Draws with DrawBig红 on Game1.sbBltA, then registers collision at the same point.
            Game1.Ctt.cShot.DrawBig红(_pos, Game1.sbBltA);
            Game1.coll._04x04_ForBraver(_pos);
        }
        #endregion
    }
}
