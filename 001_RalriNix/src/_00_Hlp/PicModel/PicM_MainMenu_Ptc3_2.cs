/*
 * Drives a meteor particle burst from a given start point, with the main particle's vertical value
 * scaled by a constructor argument. Init builds the Ptc2D_Meteor group and fills its per-particle
 * arrays, one of which holds 270 sub-particles. Each Draw call advances a shared timer, draws the
 * groups whose start time has passed, and then runs chkIsOver, which latches isOver. PReal passes
 * through the meteor's PReal, or (9999, 9999) while group 0 is null. Init must run before Draw or
 * PReal, because the group array is created only there.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._00_Hlp.Effect2D.Ptc;
using AldeRen;



namespace RalriNix._00_Hlp.PicModel
{
    public class PicM_MainMenu_Ptc3_2
    {
        /// <summary>
        /// Latched true by chkIsOver. Both Draw overloads return at once while it is set, and only
        /// Init resets it.
        /// </summary>
        public bool isOver = false;//结束
        /// <summary>
        /// Number of meteor groups that Init creates. At 1, only group 0 exists, so only case 0 of
        /// each switch below is taken.
        /// </summary>
        private const int ptcCount1 = 1;//x表示颗粒种类个数
        private Ptc2D_Meteor[] ptc_Meter1;
        /// <summary>
        /// Accumulated time used to stagger groups: group i starts drawing once this exceeds i *
        /// fPtcItvPrm, which is 1.8 for group 1.
        /// </summary>
        private float fTimes = 0f;
        private const float fPtcItvPrm = 1.8f;
        private Vector2 pStart;
        private Ptc2D_Meteor mTmp;

        /// <summary>
        /// Shared fallback value that PReal returns when group 0 is null.
        /// </summary>
        private static Vector2 v29999 = new Vector2(9999f, 9999f);
        /// <summary>
        /// Indexes ptc_Meter1 directly, so the array must already exist. Init creates it, and the
        /// sentinel only covers a null slot.
        /// </summary>
        public Vector2 PReal { get { return ptc_Meter1[0] != null ? ptc_Meter1[0].PReal : v29999; } }

        private Vector2 v2Temp = Vector2.Zero;

        /// <summary>
        /// Multiplier for group 0's vertical move value. The constructor always overwrites this
        /// default of 1.
        /// </summary>
        private float ySpdPrm = 1f;
        /// <summary>
        /// Stores the launch point and the vertical multiplier; no particles exist until Init runs.
        /// </summary>
        public PicM_MainMenu_Ptc3_2(Vector2 _p, float _ySpdPrm)
        {
            this.pStart = _p;
            this.ySpdPrm = _ySpdPrm;
        }

        /// <summary>
        /// Resets the timer and the end flag, then allocates a fresh group array and configures
        /// each slot, so a repeated call restarts the effect.
        /// </summary>
        public void Init()
        {
            this.fTimes = 0f;
            this.isOver = false;

            this.ptc_Meter1 = new Ptc2D_Meteor[ptcCount1];
            for (int i = 0; i < this.ptc_Meter1.Length; i++) Init_ConfigMeteor(i);
        }


        #region Init_ConfigMeteor()

        /// <summary>
        /// Builds and configures the meteor at index _grp. Shared settings come first, then the
        /// main-particle movement, then the per-sub-particle arrays and the start points. Array
        /// sizes come from BPCount and SPCount, so both counts must be set before the allocations.
        /// </summary>
        private void Init_ConfigMeteor(int _grp)
        {
            this.ptc_Meter1[_grp] = new Ptc2D_Meteor();

            //粒子配置
            this.ptc_Meter1[_grp].fTimePrmItv *= 0.33f;
            this.ptc_Meter1[_grp].FSPOgPrm = 0.15f;
            this.ptc_Meter1[_grp].FSPGPrm = 0.0008f;

            this.ptc_Meter1[_grp].BPCount = 1;//一个group发射多少个主粒子
            // With BPCount 1 this gives 1 * 30 * 9 = 270 entries, which is the length of every
            // per-sub-particle array below.
            this.ptc_Meter1[_grp].SPCount = this.ptc_Meter1[_grp].BPCount * 30 * 9;//每个主粒子产生子粒子为270个
            this.ptc_Meter1[_grp].CSP = new Color(100, 100, 100, 150);//子粒子颜色
            this.ptc_Meter1[_grp].CBP = new Color(255, 255, 255, 150);

            switch (_grp)
            {
                case 0:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (0f) * RanHlp.Flt(0.8f, 1.2f);
                    // This Y value has no RanHlp factor, only ySpdPrm. For example, ySpdPrm 0.5
                    // gives -2025 * 0.5 = -1012.5.
                    this.ptc_Meter1[_grp].FBPMovePrmY = (-2025.0f) * this.ySpdPrm;
                    break;
                case 1:
                    // Groups 1 to 15 share X from 80 and Y from 45, each multiplied by its own
                    // RanHlp.Flt(0.8f, 1.2f) factor.
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 2:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 3:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 4:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 5:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 6:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 7:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 8:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 9:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 10:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 11:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 12:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 13:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 14:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 15:
                    this.ptc_Meter1[_grp].FBPMovePrmX = (1.0f * 80.0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (1.0f * 45.0f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
            }

            //分配位置
            this.ptc_Meter1[_grp].FSPScale = new float[this.ptc_Meter1[_grp].SPCount];
            this.ptc_Meter1[_grp].SPRanRo = new int[this.ptc_Meter1[_grp].SPCount];
            this.ptc_Meter1[_grp].FSPRanSpd = new float[this.ptc_Meter1[_grp].SPCount];
            this.ptc_Meter1[_grp].PSPRan = new Vector2[this.ptc_Meter1[_grp].SPCount];
            this.ptc_Meter1[_grp].FSPRanInertiaX = new float[this.ptc_Meter1[_grp].SPCount];
            this.ptc_Meter1[_grp].PSPStart = new Vector2[this.ptc_Meter1[_grp].SPCount];
            this.ptc_Meter1[_grp].PBPStart = new Vector2[this.ptc_Meter1[_grp].BPCount];
            this.ptc_Meter1[_grp].FSPG = new float[this.ptc_Meter1[_grp].SPCount];

            #region

            for (int i = 0; i < this.ptc_Meter1[_grp].SPCount; i++)
            {
                // Scale is a RanHlp.Flt(0.3f, 0.5f) value multiplied by Res.W. chkIsOver watches
                // the last entry of this array.
                this.ptc_Meter1[_grp].FSPScale[i] = RanHlp.Flt(0.3f, 0.5f) * Res.W;//子粒子的精灵大小
                // The bounds evaluate to 110 and 250.
                this.ptc_Meter1[_grp].SPRanRo[i] = RanHlp.Int(360 - 180 - 50 - 20, 0 + 180 + 50 + 20);//子粒子起始旋转值
                // All 270 sub-particles share the fixed speed of 5.
                this.ptc_Meter1[_grp].FSPRanSpd[i] = 5f;//子粒子移动速度
                // Each axis takes a RanHlp.Flt(-15f, 15f) value, and the pair is then multiplied
                // by Res.W. For example, a pair of (10, -4) with Res.W 2 becomes (20, -8).
                this.ptc_Meter1[_grp].PSPRan[i] = new Vector2(RanHlp.Flt(-15f, 15f), RanHlp.Flt(-15f, 15f)) * Res.W;//随机位置偏移值
                this.ptc_Meter1[_grp].FSPRanInertiaX[i] = RanHlp.Flt(0.1f, 0.3f);//水平X移动的惯性
            }

            // Sets the start point of every main particle; with BPCount 1, each group has exactly
            // one.
            for (int i = 0; i < this.ptc_Meter1[_grp].BPCount; i++)
            {
                switch (_grp)
                {
                    case 0:
                        // The single main particle of group 0 starts at the constructor's point.
                        this.ptc_Meter1[0].PBPStart[i].X = pStart.X;//不随机
                        this.ptc_Meter1[0].PBPStart[i].Y = pStart.Y;//不随机
                        break;
                    case 1:
                        // Groups 1 to 15 start at k/20 of the screen width, where k is the group
                        // index plus one, at a Y of -10 * Res.W.
                        this.ptc_Meter1[1].PBPStart[i].X = Res.ScrW / 20f * 2f;
                        this.ptc_Meter1[1].PBPStart[i].Y = -10f * Res.W;
                        break;
                    case 2:
                        this.ptc_Meter1[2].PBPStart[i].X = Res.ScrW / 20f * 3f;
                        this.ptc_Meter1[2].PBPStart[i].Y = -10f * Res.W;
                        break;
                    case 3:
                        this.ptc_Meter1[3].PBPStart[i].X = Res.ScrW / 20f * 4f;
                        this.ptc_Meter1[3].PBPStart[i].Y = -10f * Res.W;
                        break;
                    case 4:
                        this.ptc_Meter1[4].PBPStart[i].X = Res.ScrW / 20f * 5f;
                        this.ptc_Meter1[4].PBPStart[i].Y = -10f * Res.W;
                        break;
                    case 5:
                        this.ptc_Meter1[5].PBPStart[i].X = Res.ScrW / 20f * 6f;
                        this.ptc_Meter1[5].PBPStart[i].Y = -10f * Res.W;
                        break;
                    case 6:
                        this.ptc_Meter1[6].PBPStart[i].X = Res.ScrW / 20f * 7f;
                        this.ptc_Meter1[6].PBPStart[i].Y = -10f * Res.W;
                        break;
                    case 7:
                        this.ptc_Meter1[7].PBPStart[i].X = Res.ScrW / 20f * 8f;
                        this.ptc_Meter1[7].PBPStart[i].Y = -10f * Res.W;
                        break;
                    case 8:
                        this.ptc_Meter1[8].PBPStart[i].X = Res.ScrW / 20f * 9f;
                        this.ptc_Meter1[8].PBPStart[i].Y = -10f * Res.W;
                        break;
                    case 9:
                        this.ptc_Meter1[9].PBPStart[i].X = Res.ScrW / 20f * 10f;
                        this.ptc_Meter1[9].PBPStart[i].Y = -10f * Res.W;
                        break;
                    case 10:
                        this.ptc_Meter1[10].PBPStart[i].X = Res.ScrW / 20f * 11f;
                        this.ptc_Meter1[10].PBPStart[i].Y = -10f * Res.W;
                        break;
                    case 11:
                        this.ptc_Meter1[11].PBPStart[i].X = Res.ScrW / 20f * 12f;
                        this.ptc_Meter1[11].PBPStart[i].Y = -10f * Res.W;
                        break;
                    case 12:
                        this.ptc_Meter1[12].PBPStart[i].X = Res.ScrW / 20f * 13f;
                        this.ptc_Meter1[12].PBPStart[i].Y = -10f * Res.W;
                        break;
                    case 13:
                        this.ptc_Meter1[13].PBPStart[i].X = Res.ScrW / 20f * 14f;
                        this.ptc_Meter1[13].PBPStart[i].Y = -10f * Res.W;
                        break;
                    case 14:
                        this.ptc_Meter1[14].PBPStart[i].X = Res.ScrW / 20f * 15f;
                        this.ptc_Meter1[14].PBPStart[i].Y = -10f * Res.W;
                        break;
                    case 15:
                        this.ptc_Meter1[15].PBPStart[i].X = Res.ScrW / 20f * 16f;
                        this.ptc_Meter1[15].PBPStart[i].Y = -10f * Res.W;
                        break;
                }
            }

            #endregion
            // PBPStartPrm receives a copy of the first start point, because Vector2 is a struct.
            this.ptc_Meter1[_grp].PBPStartPrm = this.ptc_Meter1[_grp].PBPStart[0];
        }

        #endregion


        /// <summary>
        /// Advances fTimes by Cfg.ItvPlus / Res.W and draws each started group through
        /// Draw_Circle_Dark, then checks for the end.
        /// </summary>
        public void Draw(SpriteBatch _sb)
        {
            if (isOver == true) return;
            this.fTimes += Cfg.ItvPlus / (Res.W);
            for (int i = 0; i < this.ptc_Meter1.Length; i++) if (fTimes > i * fPtcItvPrm) this.ptc_Meter1[i].Draw_Circle_Dark(_sb);
            chkIsOver();
        }
        /// <summary>
        /// This overload draws through DrawPixel rather than Draw_Circle_Dark. Passing true holds
        /// fTimes still, so groups already started keep drawing but no new group starts.
        /// </summary>
        public void Draw(SpriteBatch _sb, bool _isPChange)
        {
            if (isOver == true) return;
            if (_isPChange == false) this.fTimes += Cfg.ItvPlus / (Res.W);
            for (int i = 0; i < this.ptc_Meter1.Length; i++) if (fTimes > i * fPtcItvPrm) this.ptc_Meter1[i].DrawPixel(_sb);
            chkIsOver();
        }

        /// <summary>
        /// Latches isOver once the final sub-particle scale of the last group is at or below zero;
        /// this class never lowers those scales itself. The null check covers an unset slot only,
        /// not a missing array.
        /// </summary>
        private void chkIsOver()
        {
            if (this.ptc_Meter1[ptc_Meter1.Length - 1] == null) return;
            this.mTmp = ptc_Meter1[ptc_Meter1.Length - 1];
            if (this.mTmp.FSPScale[this.mTmp.FSPScale.Length - 1] <= 0f) isOver = true;
        }
    }
}
