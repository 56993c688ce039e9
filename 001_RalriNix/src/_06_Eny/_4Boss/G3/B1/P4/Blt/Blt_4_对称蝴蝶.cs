/*
 * Fires up to 100 bursts from the enemy, each holding 3 layers of 90 bullets whose directions come
 * from Cir.c0090, and draws only two mirrored fans of indexes per burst. A shared clock releases
 * the even bursts in turn, and each even burst releases its odd partner once its first bullet has
 * moved far enough. A burst's start point follows the enemy until it first moves; after that each
 * bullet sits at start plus its own random offset plus direction times an accumulated distance.
 */
using AldeRen;
using Microsoft.Xna.Framework;
using static RalriNix.Game1;

namespace RalriNix._06_Eny._4Boss.G3.B1.P4.Blt
{
    /// <summary>
    /// 星云
    /// </summary>
    public class Blt_4_对称蝴蝶
    {
        #region 变量初始化
        private const int BBGC = 100;
        private const int BGC = 3;
        private const int BC = 90;

        private float fTimes = 0;
        /// <summary>
        /// Even burst i is released when fTimes exceeds 14 * i: burst 0 at once, burst 2 past 28,
        /// burst 4 past 56.
        /// </summary>
        private float itv = 14;

        private static float fTimesSpd = 70;
        private static int fItvAmend_Big = 25;

        // 喷射角度范围
        private int startRo_R = 2;
        /// <summary>
        /// Ranges are end-exclusive; each left index mirrors right index k as 89 - k (2 with 87, 16
        /// with 73), which makes the fans symmetric.
        /// </summary>
        private int endRo_R = 17;
        private int startRo_L = 73;
        private int endRo_L = 88;

        // 喷射角度范围2
        private int startRo_R2 = 1;
        private int endRo_R2 = 42;
        private int startRo_L2 = 48;
        private int endRo_L2 = 89;

        private Vector2[,,] Pos_Start = new Vector2[BBGC, BGC, BC];
        public Vector2[,,] Pos = new Vector2[BBGC, BGC, BC];
        public bool[,,] IsStorm = new bool[BBGC, BGC, BC];
        private bool[,,] isNeedDraw = new bool[BBGC, BGC, BC];
        /// <summary>
        /// spd holds the distance travelled so far, not a rate; SortByGroup adds ItvPlus * spdAmend
        /// to it each frame.
        /// </summary>
        private float[,,] spd = new float[BBGC, BGC, BC];
        private int[,,] spdAmend = new int[BBGC, BGC, BC];
        private int[] spdAmend_Max = new int[BBGC];
        private Vector2[,,] PosAmend = new Vector2[BBGC, BGC, BC];
        private int PosAmend_Max = 18;

        #endregion

        public Blt_4_对称蝴蝶()
        {
            for (int i = 0; i < BBGC; i++)
            {
                for (int j = 0; j < BGC; j++)
                {
                    for (int k = 0; k < BC; k++) Pos[i, j, k] = Vector2.Zero;
                }
            }
        }


        public void Init()
        {
            fTimes = 0;
            for (int i = 0; i < BBGC; i++)
            {
                for (int j = 0; j < BGC; j++)
                {
                    for (int k = 0; k < BC; k++)
                    {
                        Pos[i, j, k].X = 9999; PosAmend[i, j, k].X = 0; PosAmend[i, j, k].Y = 0; spdAmend[i, j, k] = 0; spd[i, j, k] = 0; Pos_Start[i, j, k].X = 9999; Pos_Start[i, j, k].Y = 9999; isNeedDraw[i, j, k] = true; IsStorm[i, j, k] = false;
                    }
                }
            }

            // After both loops even bursts hold a spdAmend_Max of 200 and odd bursts 230.
            for (int i = 0; i < BBGC; i += 2)
            {
                spdAmend_Max[i] = 170;
                spdAmend_Max[i] = 200;
            }
            for (int i = 1; i < BBGC; i += 2)
            {
                spdAmend_Max[i] = 200;
                spdAmend_Max[i] = 230;
            }

            for (int i = 0; i < BBGC; i++) InitRandom(i);
        }


        /// <summary>
        /// 用来暂停
        /// </summary>
        /// <param name="_pos"></param>
        /// <param name="_isHp0"></param>
        public void Draw(Vector2 _pos, bool _isHp0)
        {
            if(!_isHp0) fTimes += Cfg.ItvPlus / Res.W * fTimesSpd;
            // Only even bursts are checked here; the odd partner i + 1, at most 99, is handled
            // inside Draw_Sub1.
            for (int i = 0; i < BBGC; i += 2) if (fTimes > itv * i) Draw_Sub1(i, _pos);
        }

        private Vector2 v2BPos_Temp;
        private void Draw_Sub1(int i, Vector2 _pos)
        {
            v2BPos_Temp.X = Cir.c0090.x[0] * spd[i, 0, 0] + PosAmend[i, 0, 0].X + Pos_Start[i, 0, 0].X;
            v2BPos_Temp.Y = Cir.c0090.y[0] * spd[i, 0, 0] + PosAmend[i, 0, 0].Y + Pos_Start[i, 0, 0].Y;

            InitRandom(i, _pos);
            SortByGroup(i);
            DrawBlt(i, startRo_R, endRo_R,0);
            DrawBlt(i, startRo_L, endRo_L, 0);

            // The odd burst starts once burst i's first bullet reaches 25 along Y from its start,
            // counting its random offset; since PosAmend.Y spans -18 to 18, that moment varies per
            // burst.
            if (Cir.c0090.y[0] * spd[i, 0, 0] + PosAmend[i, 0, 0].Y >= fItvAmend_Big)
            {
                InitRandom(i+1, _pos);
                SortByGroup(i+1);
                DrawBlt(i + 1, startRo_R2, endRo_R2,3);
                DrawBlt(i + 1, startRo_L2, endRo_L2,3);
            }
        }

        /// <summary>
        /// 随机数初始化
        /// </summary>
        /// <param name="_BBGC"></param>
        private void InitRandom(int _BBGC)
        {
            for (int i = 0; i < BGC; i++)
            {
                for (int j = 0; j < BC; j++)
                {
                    PosAmend[_BBGC, i, j].X = RanHlp.Flt(-PosAmend_Max, PosAmend_Max);
                    PosAmend[_BBGC, i, j].Y = RanHlp.Flt(-PosAmend_Max, PosAmend_Max);
                    // Offsets fall between -18 and 18 on each axis; spdAmend comes from RanHlp.Int
                    // with both bounds set to the burst's spdAmend_Max.
                    spdAmend[_BBGC, i, j] = RanHlp.Int(spdAmend_Max[_BBGC], spdAmend_Max[_BBGC]);
                }
            }
        }

        private void InitRandom(int _BBGC, Vector2 _pos)
        {
            // While the first bullet's distance is zero, every start point is reset to the enemy's
            // current position, so the burst follows the enemy until SortByGroup moves it; with
            // ItvPlus 0 it keeps following.
            if (spd[_BBGC, 0, 0] == 0)
            {
                for (int i = 0; i < BGC; i++)
                {
                    for (int j = 0; j < BC; j++) Pos_Start[_BBGC, i, j] = _pos;
                }
            }
        }

        /// <summary>
        /// 根据BBGC分组初始化
        /// </summary>
        /// <param name="_BBGC"></param>
        private void SortByGroup(int _BBGC)
        {
            for (int i = 0; i < BGC; i++)
            {
                // This runs even while _isHp0 is true, so released bursts keep moving when the
                // clock is frozen.
                for (int j = 0; j < BC; j++)  spd[_BBGC, i, j] += Cfg.ItvPlus * spdAmend[_BBGC, i, j];
            }
        }

        /// <summary>
        /// 画出这一列
        /// </summary>
        /// <param name="_BBGC"></param>
        /// <param name="_bgRo"></param>
        /// <param name="_edRo"></param>
        /// <param name="_c"></param>
        private void DrawBlt(int _BBGC, int _bgRo, int _edRo,int _c)
        {
            for (int i = 0; i < BGC; i++) { for (int j = _bgRo; j < _edRo; j++) { if (!IsStorm[_BBGC, i, j]) DrawBltAndDetectCollision(_BBGC, i, j, _c); } }
        }

        /// <summary>
        /// 便于调用；避免每个参数都要sb
        /// </summary>
        /// <param name="_BBGC"></param>
        /// <param name="_BGC"></param>
        /// <param name="_BC"></param>
        /// <param name="_c"></param>
        private void DrawBltAndDetectCollision(int _BBGC, int _BGC, int _BC,int _c)
        {
            // Once a bullet has left the screen it stays hidden and stops colliding; it is still
            // drawn and checked on the frame it first goes out.
            if (!isNeedDraw[_BBGC, _BGC, _BC]) return;
            v2BPos_Temp.X = Cir.c0090.x[_BC] * spd[_BBGC, _BGC, _BC] + PosAmend[_BBGC, _BGC, _BC].X + Pos_Start[_BBGC, _BGC, _BC].X;
            v2BPos_Temp.Y = Cir.c0090.y[_BC] * spd[_BBGC, _BGC, _BC] + PosAmend[_BBGC, _BGC, _BC].Y + Pos_Start[_BBGC, _BGC, _BC].Y;
            Pos[_BBGC, _BGC, _BC] = v2BPos_Temp;
            if (IsOutScr.Chk030(v2BPos_Temp)) isNeedDraw[_BBGC, _BGC, _BC] = false;

            // Sprite rotation is the negated table angle for the bullet's index plus the angle of
            // index 22.
            Ctt.c.draw菱形紫(v2BPos_Temp, -Cir.c0090.ro[_BC] + Cir.c0090.ro[22], Game1.sbBltA);
            coll._04x04_ForBraver(v2BPos_Temp);
        }



    }
}
