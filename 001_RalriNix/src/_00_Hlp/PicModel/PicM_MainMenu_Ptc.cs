/*
 * A staggered rain of 16 meteor emitters spread across the screen width, built on Ptc2D_Meteor.
 * Init creates and configures every emitter before any Draw. Draw accumulates a timer and draws
 * emitter i only after the timer passes i × 1.8, so the emitters appear one after another from
 * left to right. After each Draw, chkIsOver inspects the last emitter and, once its final
 * small-particle scale has reached zero, stops all further drawing until Init is called again. The
 * overload that takes a position draws the same way as the one that does not.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using RalriNix;
using RalriNix._00_Hlp;
using RalriNix._00_Hlp.PicModel;
using RalriNix._00_Hlp.Effect2D.Ptc;
using AldeRen;

namespace RalriNix._00_Hlp.PicModel
{
    public class PicM_MainMenu_Ptc
    {
        private bool isOver = false;
        /// <summary>
        /// Number of emitters; the switches in Init_ConfigMeteor have one case for each group, 0 to
        /// 15.
        /// </summary>
        private const int ptcCount1 = 16;

        private Ptc2D_Meteor[] ptc_Meter1;

        private float fTimes;
        /// <summary>
        /// Delay in timer units between emitter starts: emitter 0 draws as soon as the timer is
        /// positive, and emitter 15 only after the timer exceeds 27.
        /// </summary>
        private const float fPtcItvPrm = 1.8f;
        private Vector2 v2Temp = Vector2.Zero;


        public void Init()
        {
            // Resetting the timer and the flag lets Init restart the whole sequence.
            fTimes = 0f;
            isOver = false;
            //------------------------------------
            ptc_Meter1 = new Ptc2D_Meteor[ptcCount1];
            for (int i = 0; i < ptc_Meter1.Length; i++)
                Init_ConfigMeteor(i);
        }

        /// <summary>
        /// Builds emitter _grp in the array, so the array must already exist; Init allocates it
        /// first.
        /// </summary>
        private void Init_ConfigMeteor(int _grp)
        {
            ptc_Meter1[_grp] = new Ptc2D_Meteor();
            ptc_Meter1[_grp].FSPOgPrm = 0.1f;
            ptc_Meter1[_grp].FSPGPrm = 0.0008f;
            // Ten big particles and 1100 small ones per emitter, which makes 17600 small-particle
            // entries across all 16.
            ptc_Meter1[_grp].BPCount = 10;
            ptc_Meter1[_grp].SPCount = ptc_Meter1[_grp].BPCount * 110;
            ptc_Meter1[_grp].CSP = new Color(100, 100, 100, 150);
            ptc_Meter1[_grp].CBP = new Color(255, 255, 255, 150);
            // Each group draws its own movement factors, X in 64..96 and Y in 36..54, so no two
            // emitters are likely to move exactly alike.
            switch (_grp)
            {
                case 0:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 1:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 2:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 3:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 4:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 5:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 6:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 7:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 8:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 9:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 10:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 11:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 12:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 13:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 14:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
                case 15:
                    ptc_Meter1[_grp].FBPMovePrmX = 80 * RanHlp.Flt(0.8f, 1.2f);
                    ptc_Meter1[_grp].FBPMovePrmY = 45 * RanHlp.Flt(0.8f, 1.2f);
                    break;
            }

            //  add 方块并配置 相应 有关基础的
            ptc_Meter1[_grp].FSPScale = new float[ptc_Meter1[_grp].SPCount];
            ptc_Meter1[_grp].SPRanRo = new int[ptc_Meter1[_grp].SPCount];
            ptc_Meter1[_grp].FSPRanSpd = new float[ptc_Meter1[_grp].SPCount];
            ptc_Meter1[_grp].PSPRan = new Vector2[ptc_Meter1[_grp].SPCount];
            ptc_Meter1[_grp].FSPRanInertiaX = new float[ptc_Meter1[_grp].SPCount];

            //  基础坐标
            ptc_Meter1[_grp].PSPStart = new Vector2[ptc_Meter1[_grp].SPCount];
            ptc_Meter1[_grp].PBPStart = new Vector2[ptc_Meter1[_grp].BPCount];

            ptc_Meter1[_grp].FSPG = new float[ptc_Meter1[_grp].SPCount];
            // Each small particle gets a random scale 0.3..0.5, rotation 250..290, speed 5..15,
            // offset ±15 per axis and inertia 0.1..0.3.
            for (int i = 0; i < ptc_Meter1[_grp].SPCount; i++)
            {
                ptc_Meter1[_grp].FSPScale[i] = RanHlp.Flt(0.3f, 0.5f);
                ptc_Meter1[_grp].SPRanRo[i] = RanHlp.Int(250, 290);
                ptc_Meter1[_grp].FSPRanSpd[i] = RanHlp.Flt(5f, 15f);
                ptc_Meter1[_grp].PSPRan[i] = new Vector2(RanHlp.Flt(-15, 15), RanHlp.Flt(-15, 15));
                ptc_Meter1[_grp].FSPRanInertiaX[i] = RanHlp.Flt(0.1f, 0.3f);
            }


            // Every big particle of group g starts at X = Res.ScrW / 20 × (g + 1) and Y = -10 ×
            // Res.W. Group 0 sits at 1/20 of the width and group 15 at 16/20.
            for (int i = 0; i < ptc_Meter1[_grp].BPCount; i++)
                switch (_grp)
                {
                    case 0:
                        ptc_Meter1[0].PBPStart[i].X = Res.ScrW / 20 * 1;
                        ptc_Meter1[0].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 1:
                        ptc_Meter1[1].PBPStart[i].X = Res.ScrW / 20 * 2;
                        ptc_Meter1[1].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 2:
                        ptc_Meter1[2].PBPStart[i].X = Res.ScrW / 20 * 3;
                        ptc_Meter1[2].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 3:
                        ptc_Meter1[3].PBPStart[i].X = Res.ScrW / 20 * 4;
                        ptc_Meter1[3].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 4:
                        ptc_Meter1[4].PBPStart[i].X = Res.ScrW / 20 * 5;
                        ptc_Meter1[4].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 5:
                        ptc_Meter1[5].PBPStart[i].X = Res.ScrW / 20 * 6;
                        ptc_Meter1[5].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 6:
                        ptc_Meter1[6].PBPStart[i].X = Res.ScrW / 20 * 7;
                        ptc_Meter1[6].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 7:
                        ptc_Meter1[7].PBPStart[i].X = Res.ScrW / 20 * 8;
                        ptc_Meter1[7].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 8:
                        ptc_Meter1[8].PBPStart[i].X = Res.ScrW / 20 * 9;
                        ptc_Meter1[8].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 9:
                        ptc_Meter1[9].PBPStart[i].X = Res.ScrW / 20 * 10;
                        ptc_Meter1[9].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 10:
                        ptc_Meter1[10].PBPStart[i].X = Res.ScrW / 20 * 11;
                        ptc_Meter1[10].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 11:
                        ptc_Meter1[11].PBPStart[i].X = Res.ScrW / 20 * 12;
                        ptc_Meter1[11].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 12:
                        ptc_Meter1[12].PBPStart[i].X = Res.ScrW / 20 * 13;
                        ptc_Meter1[12].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 13:
                        ptc_Meter1[13].PBPStart[i].X = Res.ScrW / 20 * 14;
                        ptc_Meter1[13].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 14:
                        ptc_Meter1[14].PBPStart[i].X = Res.ScrW / 20 * 15;
                        ptc_Meter1[14].PBPStart[i].Y = -10 * Res.W;
                        break;
                    case 15:
                        ptc_Meter1[15].PBPStart[i].X = Res.ScrW / 20 * 16;
                        ptc_Meter1[15].PBPStart[i].Y = -10 * Res.W;
                        break;
                }

            // PBPStartPrm keeps a copy of the group's first start point.
            ptc_Meter1[_grp].PBPStartPrm = ptc_Meter1[_grp].PBPStart[0];
        }

        public void Draw(SpriteBatch _sb)
        {
            if (isOver) return;
            // The timer grows by Cfg.ItvPlus / Res.W on each Draw and only resets in Init.
            fTimes += Cfg.ItvPlus / Res.W;
            for (int i = 0; i < ptc_Meter1.Length; i++)
                if (fTimes > i * fPtcItvPrm) ptc_Meter1[i].DrawPixel(_sb);
            chkIsOver();
        }
        /// <summary>
        /// Same timer, stagger and end check as the overload without a position.
        /// </summary>
        public void Draw(SpriteBatch _sb, Vector2 _p)
        {
            if (isOver) return;
            fTimes += Cfg.ItvPlus / Res.W;
            for (int i = 0; i < ptc_Meter1.Length; i++)
                if (fTimes > i * fPtcItvPrm) ptc_Meter1[i].DrawPixel(_sb);
            chkIsOver();
        }
        /// <summary>
        /// Scratch reference that chkIsOver reuses on every call.
        /// </summary>
        private Ptc2D_Meteor mTmp;
        private void chkIsOver()
        {
            // Returns early if the last emitter has not been created.
            if (ptc_Meter1[ptc_Meter1.Length - 1] == null) return;
            mTmp = ptc_Meter1[ptc_Meter1.Length - 1];
            // Only the last small particle of the last emitter is checked; that emitter is the
            // last one to start drawing.
            if (mTmp.FSPScale[mTmp.FSPScale.Length - 1] <= 0) isOver = true;
        }
    }
}
