/*
 * Drives a meteor-style particle burst that starts at the point given to the constructor and is
 * drawn once per Draw call. Init builds the Ptc2D_Meteor groups and fills their per-particle
 * arrays with values from RanHlp. Each Draw call then advances a shared timer and asks every group
 * whose start time has passed to draw itself. After each draw, chkIsOver checks the last
 * sub-particle of the last group and latches isOver, after which Draw does nothing. Init must run
 * before either Draw overload, because the group array is only created there; calling Init again
 * rebuilds every group and clears isOver.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix._00_Hlp.Effect2D.Ptc;
using AldeRen;



namespace RalriNix._00_Hlp.PicModel
{
    public class PicM_MainMenu_Ptc3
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
        /// fPtcItvPrm.
        /// </summary>
        private float fTimes = 0f;
        /// <summary>
        /// Delay between group starts, in fTimes units. Group 0 has threshold 0, group 1 would need
        /// fTimes above 1.8, and group 2 above 3.6.
        /// </summary>
        private const float fPtcItvPrm = 1.8f;
        /// <summary>
        /// Launch point for group 0's main particles. It is captured once in the constructor and
        /// read again on every Init.
        /// </summary>
        private Vector2 pStart;
        /// <summary>
        /// Scratch reference reused by chkIsOver to hold the last group.
        /// </summary>
        private Ptc2D_Meteor mTmp;

        private Vector2 v2Temp = Vector2.Zero;
        /// <summary>
        /// Stores the launch point only; no particles exist until Init runs.
        /// </summary>
        public PicM_MainMenu_Ptc3(Vector2 _p)
        {
            this.pStart = _p;
        }

        /// <summary>
        /// Resets the timer and the end flag, then allocates a fresh group array and configures
        /// each slot, so a repeated call restarts the effect with new RanHlp values.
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
        /// Builds and configures the meteor at index _grp. Shared settings come first, then a
        /// per-group main-particle movement, then the per-sub-particle arrays and the main-particle
        /// start points. The array sizes come from BPCount and SPCount, so both counts must be set
        /// before the allocations further down.
        /// </summary>
        private void Init_ConfigMeteor(int _grp)
        {
            this.ptc_Meter1[_grp] = new Ptc2D_Meteor();

            //粒子配置
            this.ptc_Meter1[_grp].FSPOgPrm = 0.15f;
            this.ptc_Meter1[_grp].FSPGPrm = 0.0008f;

            this.ptc_Meter1[_grp].BPCount = 3;//一个group发射多少个主粒子
            // With BPCount 3 this gives 3 * 30 = 90 entries, which is the length of every
            // per-sub-particle array allocated below.
            this.ptc_Meter1[_grp].SPCount = this.ptc_Meter1[_grp].BPCount * 30;//每个主粒子产生子粒子为30个
            this.ptc_Meter1[_grp].CSP = new Color(100, 100, 100, 150);//子粒子颜色
            this.ptc_Meter1[_grp].CBP = new Color(255, 255, 255, 150);

            // Chooses the main-particle movement values for the group. Only case 0 is reachable
            // while ptcCount1 is 1.
            switch (_grp)
            {
                case 0:
                    // Group 0 has no horizontal value, since 0 times any factor is 0. Its Y value
                    // is -202.5 times a RanHlp.Flt(0.8f, 1.2f) factor; for example, a factor of
                    // 1.1 gives -222.75.
                    this.ptc_Meter1[_grp].FBPMovePrmX = (0f) * RanHlp.Flt(0.8f, 1.2f);
                    this.ptc_Meter1[_grp].FBPMovePrmY = (-202.50f) * RanHlp.Flt(0.8f, 1.2f);
                    break;
                // Groups 1 to 15 share the same settings: X comes from 80 and Y from 45, each
                // multiplied by its own RanHlp.Flt(0.8f, 1.2f) factor.
                case 1:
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

            // Fills the values for each sub-particle index, and each entry gets its own RanHlp
            // calls.
            for (int i = 0; i < this.ptc_Meter1[_grp].SPCount; i++)
            {
                // Scale is a RanHlp.Flt(0.3f, 0.5f) value multiplied by Res.W. chkIsOver treats
                // the last entry of this array falling to zero or below as the end of the effect.
                this.ptc_Meter1[_grp].FSPScale[i] = RanHlp.Flt(0.3f, 0.5f) * Res.W;//子粒子的精灵大小
                // The bounds evaluate to 360 - 180 - 50 - 20 = 110 and 0 + 180 + 50 + 20 = 250.
                this.ptc_Meter1[_grp].SPRanRo[i] = RanHlp.Int(360 - 180 - 50 - 20, 0 + 180 + 50 + 20);//子粒子起始旋转值
                this.ptc_Meter1[_grp].FSPRanSpd[i] = RanHlp.Flt(5f, 15f);//子粒子移动随机速度
                // Each offset component comes from its own RanHlp.Flt(-15f, 15f) call and is used
                // as is, without a Res.W factor.
                this.ptc_Meter1[_grp].PSPRan[i] = new Vector2(RanHlp.Flt(-15f, 15f), RanHlp.Flt(-15f, 15f));//随机位置偏移值
                this.ptc_Meter1[_grp].FSPRanInertiaX[i] = RanHlp.Flt(0.1f, 0.3f);//水平X移动的惯性
            }

            // Sets the start point of every main particle. Within one group, all BPCount entries
            // get the same point.
            for (int i = 0; i < this.ptc_Meter1[_grp].BPCount; i++)
            {
                switch (_grp)
                {
                    case 0:
                        // All three main particles of group 0 launch from the constructor's point.
                        this.ptc_Meter1[0].PBPStart[i].X = pStart.X;//不随机
                        this.ptc_Meter1[0].PBPStart[i].Y = pStart.Y;//不随机
                        break;
                    case 1:
                        // Groups 1 to 15 start at k/20 of the screen width, where k is the group
                        // index plus one, at a Y of -10 * Res.W. For example, with Res.ScrW 1280,
                        // group 1 starts at X = 1280 / 20 * 2 = 128.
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
            // PBPStartPrm receives a copy of the first start point, because Vector2 is a struct;
            // later writes to PBPStart[0] do not change it.
            this.ptc_Meter1[_grp].PBPStartPrm = this.ptc_Meter1[_grp].PBPStart[0];
        }

        #endregion


        /// <summary>
        /// Advances fTimes by Cfg.ItvPlus / Res.W, draws every group whose threshold has passed,
        /// then checks for the end. If the step were 0.5 per call, group 1 would first draw on the
        /// fourth call, when fTimes reaches 2.0 and so exceeds 1.8.
        /// </summary>
        public void Draw(SpriteBatch _sb)
        {
            if (isOver == true) return;
            this.fTimes += Cfg.ItvPlus / (Res.W);
            for (int i = 0; i < this.ptc_Meter1.Length; i++) if (fTimes > i * fPtcItvPrm) this.ptc_Meter1[i].DrawPixel(_sb);
            chkIsOver();
        }
        /// <summary>
        /// Works like Draw(SpriteBatch), except that passing true freezes the timer. Groups already
        /// past their threshold keep drawing, but no new group starts.
        /// </summary>
        public void Draw(SpriteBatch _sb, bool _isPChange)
        {
            if (isOver == true) return;
            if (_isPChange == false) this.fTimes += Cfg.ItvPlus / (Res.W);
            for (int i = 0; i < this.ptc_Meter1.Length; i++) if (fTimes > i * fPtcItvPrm) this.ptc_Meter1[i].DrawPixel(_sb);
            chkIsOver();
        }

        /// <summary>
        /// Looks only at the final sub-particle scale of the last group and latches isOver once
        /// that value is at or below zero; this class never lowers the scales itself. The null
        /// check covers an unset slot, but the array itself must already exist.
        /// </summary>
        private void chkIsOver()
        {
            if (this.ptc_Meter1[ptc_Meter1.Length - 1] == null) return;
            this.mTmp = ptc_Meter1[ptc_Meter1.Length - 1];
            if (this.mTmp.FSPScale[this.mTmp.FSPScale.Length - 1] <= 0f) isOver = true;
        }
    }
}
