/*
 * Animates nine groups of sixteen bullets. Each group is laid out along one row of an ellipse
 * table, and a per-group scale factor grows every frame so the group spreads outward. Init must
 * run before Draw: it resets the cancel flags, rolls each group's random offset, starting scale
 * and table row, and parks every position at the 9999 sentinel. Draw starts groups in index order
 * as fTime passes a threshold for each index. A newly reached group first stores the enemy
 * position as its anchor and is drawn from the next frame on. Ctrl reads Pos and writes IsStorm to
 * cancel bullets.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Circle._05_随机椭圆发散
{
    public class Blt
    {
        float fTime;

        static int BGNum = 9;
        static int BNum = 16;

        float[] ranSpd;
        const float spdPrmMin = 0.8f;
        const float spdPrmMax = 1.2f;

        /// <summary>
        /// Multiplier for fTime growth in Draw; Init declares a local with the same name, so only
        /// Draw uses this 580.
        /// </summary>
        const float itv = 580f;

        float[] fAmendX;
        float[] fAmendY;

        int[] ranRo;

        /// <summary>
        /// An X of 9999 means the group has not yet stored the enemy position.
        /// </summary>
        Vector2[] EnyPos;//初始坐标零点位置

        #region 定义型 Vector2[,] Pos
        //测试了一下，发现变更测试此数组任何一个子弹位置的属性也会影响到应用此数组的属性。所以弄了一个属性，这样就没有人可以设置或更改行列坐标位置数组了。
        Vector2[,] BPos;

        public Vector2[,] Pos
        {
            get
            {
                // Returns the array itself, so Ctrl reads the positions DrawSub wrote on the
                // latest frame.
                return BPos;
            }
        }
        #endregion 定义型 Vector2[,] Pos

        //定义一个值保存。当比例发生变化是，范围会变大，所以要加大扩大量。
        float itvRadius=0f;
        //对内侧、外侧范围间隔的扩大量
        float itvRadiusPrm = 38f;

        //判别是否与激光相碰已而被抵消的数组
        public bool[,] IsStorm = new bool[BGNum,BNum];

        /// <summary>
        /// Lets PlaySE fire at most once per group between Init calls.
        /// </summary>
        public bool[] isPlaySE = new bool[BGNum];
        public Blt()
        {
            BPos = new Vector2[BGNum, BNum];
            EnyPos = new Vector2[BGNum];
            fAmendX = new float[BGNum];
            fAmendY = new float[BGNum];
            ranSpd = new float[BGNum];
            ranRo = new int[BGNum];
        }

        #region Init 初始化自定义变量及数据
        /// <summary>
        /// 初始化自定义变量及数据
        /// </summary>
        public void Init()
        {
            // A fresh array on each Init makes bullets cancelled in an earlier run drawable again.
            IsStorm = new bool[BGNum, BNum];
                
            int itv = 20;
            
            // fTime starts at 20, above group 0's threshold of 0, so group 0 is active on the
            // first Draw, while group 1 waits until fTime exceeds 38.
            fTime = itv;

            itvRadius = itvRadiusPrm;

            for (int i = 0; i < BGNum; i++)
            {
                // Random offsets in [-10, 10], multiplied by Res.W for X and Res.H for Y, shift
                // each group away from its anchor.
                fAmendX[i] = AldeRen.RanHlp.Flt(-10, 10)* AldeRen.Res.W;
                fAmendY[i] = AldeRen.RanHlp.Flt(-10, 10)* AldeRen.Res.H;

                EnyPos[i].X = 9999;

                //每次发射弹幕块的速度都不一样。
                ranSpd[i] = AldeRen.RanHlp.Flt(spdPrmMin, spdPrmMax);
                // Selects which row of the ellipse table supplies this group's sixteen points.
                ranRo[i] = AldeRen.RanHlp.Int(0, 71);

                //GC设为9999是方便边界探测删除。
                for (int j = 0; j < BNum; j++)
                    BPos[i, j] = new Vector2(9999, 9999);

                isPlaySE[i] = false;
            }
        }
        #endregion Init 初始化自定义变量及数据

        #region Draw 绘制子弹
        public void Draw(Vector2 _enyPos, bool _isHp0)
        {
            if (!_isHp0)
                fTime += Cfg.ItvPlus / AldeRen.Res.W * itv;

            for (int i = 0; i < BGNum; i++)
            {
                PlaySE(i);

                // Groups start strictly in order, and the return below skips the rest of this
                // frame's loop. Example: with itvRadius 38, group 3 starts once fTime exceeds 114.
                if (fTime > itvRadius * i)
                {
                    // ranSpd is the scale applied to the ellipse points in DrawSub, so raising it
                    // every frame pushes the group outward.
                    ranSpd[i] += Cfg.ItvPlus * AldeRen.Spd.B190;

                    #region 每30个弹幕块扩大一次子弹间距
                    // With nine groups every index is below 30, so only j = 0 matches, and
                    // itvRadius is set to 38 on each pass.
                    for (int j = 0; j < 5; j++)
                        if (i >= 30 * j && i < 30 * (j + 1))
                            itvRadius = itvRadiusPrm - 0.3f * j;
                    for (int j = 5; j < 10; j++)
                        if (i >= 30 * j && i < 30 * (j + 1))
                            itvRadius = itvRadiusPrm - 0.3f * j;
                    #endregion 每30个弹幕块扩大一次子弹间距

                    //绘制
                    if (EnyPos[i].X != 9999)
                    {
                        DrawSub(i);
                    }
                    else
                    {
                        // On its first active frame a group only stores the anchor; nothing is
                        // drawn for it until the next frame.
                        EnyPos[i] = _enyPos;
                    }
                }
                else
                    return;
            }
        }
        #endregion Draw 绘制子弹

        #region DrawSub 绘制子弹弹幕块
        /// <summary>
        /// 绘制子弹弹幕块
        /// </summary>
        /// <param name="i"></param>
        private void DrawSub(int i)
        {
            for (int j = 0; j < BNum; j++)
                if (!IsStorm[i, j])//被激光覆盖的子弹，将不再被绘制。
                {
                    #region 重定位坐标
                    // Example: a table point (10, 0) at ranSpd 1.5, with anchor (400, 100) and
                    // offsets (5, -3), gives the position (420, 97).
                    BPos[i, j].X = AldeRen.Cir.Elps10_12_0016[ranRo[i]][j].X * ranSpd[i] + EnyPos[i].X + fAmendX[i];
                    BPos[i, j].Y = AldeRen.Cir.Elps10_12_0016[ranRo[i]][j].Y * ranSpd[i] + EnyPos[i].Y + fAmendY[i];
                    #endregion 重定位坐标

                    Game1.Ctt.cShot.DrawBig红(BPos[i, j], Game1.sbBltA);

                    // Each drawn bullet's position is then passed to the player collision check.
                    Game1.coll._04x04_ForBraver(BPos[i, j]);
                }
        }
        #endregion DrawSub 绘制子弹弹幕块

        #region PlaySE 播放音效
        private void PlaySE(int i)
        {
            // Among nine groups, i % 30 == 1 holds only for index 1. PlaySE runs before the
            // threshold test, so the sound plays on the first Draw whose loop reaches index 1.
            if (!isPlaySE[i])
                if ((i % 30) == 1)
                {
                    isPlaySE[i] = true;
                    Game1.SE.PlaySE_EnyShot1(0.5f);
                }
        }
        #endregion PlaySE 播放音效
    }
}
