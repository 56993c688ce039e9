/*
 * Runs a stream of 600 two-particle groups that spiral in toward the screen centre while
 * shrinking. Init builds each group with small random position offsets. Draw advances group 0
 * every frame, and lets each following group start only after the group before it has run for more
 * than 0.03 of accumulated TElps, so groups begin one after another. A started particle shrinks
 * its radius each frame and updates its rotation and position the same way the swirl clouds do. It
 * is drawn through Game1.sbNM until its radius falls to rMin, after which it is skipped.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using SwirlCloud_16 = RalriNix._09_BG._1Comp.G2.Bg88_漩涡云.SwirlCloud_16;

namespace RalriNix._09_BG._1Comp.G4._10_漩涡云
{
    public class 粒子螺旋
    {
        #region 成员

        float rMax = 23000 * Res.W * 1.7f;
        float rMin = 2000;
        
        const float fTimesLmt = 0.03f;
        const int grpNum = 600;
        const int num = 2;
        const int num2 = 1800;
        const float roSpd = 2700;
        const int roLmt = 3599;
        const int nextWaveLmt = 200;

        /// <summary>
        /// Accumulated TElps per group since that group started. An entry stays 0 until its group
        /// starts.
        /// </summary>
        float[] fTimes = new float[grpNum];

        const int amendMin = -8;
        const int amendMax = 8;
        List<SwirlCloud_16[]> list;
        List<Vector2[]> listAmend;
        List<float[]> listScale;

        #endregion

        #region 初始化

        public void Init()
        {
            fTimes = new float[grpNum];
            list = new List<SwirlCloud_16[]>();
            listAmend = new List<Vector2[]>();
            listScale = new List<float[]>();

            SwirlCloud_16[] s16;
            Vector2[] av2;
            float[] af;

            for (int i = 0; i < grpNum; i++)
            {
                fTimes[i] = 0;

                //------------------------------

                s16 = new SwirlCloud_16[num];
                av2 = new Vector2[num];
                af = new float[num];

                for (int iNum = 0; iNum < num; iNum++)
                {
                    s16[iNum] = new SwirlCloud_16();

                    // The two particles of a group get first Init arguments of 0 and 1800.
                    s16[iNum].Init(iNum * num2, true, RanHlp.Int(0, 3), rMax, Color.White);

                    // Per-particle jitter between -8 and 8 times Res.W horizontally and times
                    // Res.H vertically. It is added to the particle's position every frame.
                    av2[iNum] = new Vector2(RanHlp.Flt(amendMin * Res.W, amendMax * Res.W),
                        RanHlp.Flt(amendMin * Res.H, amendMax * Res.H));

                    af[iNum] = RanHlp.Flt(1.2f, 0.8f);
                }

                list.Add(s16);
                listAmend.Add(av2);
                listScale.Add(af);
            }
        }

        #endregion

        #region 绘图

        public void Draw(SpriteBatch _sb)
        {
            fTimes[0] += MovTimeHlp.TElps;
            Draw_Sub(0);

            // Example: with TElps at 0.016, group 0 passes 0.03 on its second frame, and group 1
            // starts then. Group 1 in turn passes 0.03 two frames later. Because the loop runs in
            // index order, a large TElps can start several groups in one frame. Timers are never
            // reset, so started groups keep running.
            for (int i = 0; i < grpNum - 1; i++)
            {
                if (fTimes[i] > fTimesLmt)
                {
                    fTimes[i + 1] += MovTimeHlp.TElps;
                    Draw_Sub(i + 1);
                }
            }
        }

        private void Draw_Sub(int _grp)
        {
            for (int i = 0; i < num; i++)
            {
                if (list[_grp][i].Radius > rMin)
                {
                    // Radius drops by 10000 per unit of TElps, and scale follows as Radius / rMax,
                    // so the particle shrinks as it closes in.
                    list[_grp][i].Radius -= 10000 * MovTimeHlp.TElps;
                    list[_grp][i].scale = list[_grp][i].Radius / rMax;

                    Draw_Sub_1(list[_grp][i], 0.45f);
                    Draw_Sub_2(list[_grp][i], listAmend[_grp][i]);

                    // Picture type 0, 1 or 2 selects DrawR, DrawG or DrawB. Any other value draws
                    // nothing this frame.
                    if (list[_grp][i].RanPicType == 0) Game1.Ctt.cPtc.DrawR(list[_grp][i].Pos, list[_grp][i].scale, Game1.sbNM);
                    else if (list[_grp][i].RanPicType == 1) Game1.Ctt.cPtc.DrawG(list[_grp][i].Pos, list[_grp][i].scale, Game1.sbNM);
                    else if (list[_grp][i].RanPicType == 2) Game1.Ctt.cPtc.DrawB(list[_grp][i].Pos, list[_grp][i].scale, Game1.sbNM);
                }
            }
        }

        private void Draw_Sub_1(SwirlCloud_16 _stct,float _spd)
        {
            _stct.fRoTimes += MovTimeHlp.TElps * roSpd * _spd;
            if (_stct.fRoTimes > roLmt)
            {
                _stct.fRoTimes = 0;

                _stct.RanPicType = RanHlp.Int(0, 4);
            }
        }

        private void Draw_Sub_2(SwirlCloud_16 _stct, Vector2 _v2)
        {
            _stct.intRo = (int)_stct.fRoTimes;

            _stct.PosX = Res.ScrW / 2 + Cir.c3600.x[_stct.intRo] * MovTimeHlp.TElps * _stct.Radius + _v2.X;
            _stct.PosY = Res.ScrH / 2 + Cir.c3600.y[_stct.intRo] * MovTimeHlp.TElps * _stct.Radius + _v2.Y;
        }

        #endregion
    }
}
