/*
 * Drives a second boss turret path and schedules a repeating four-barrel laser attack by elapsed
 * time rather than by waypoints. Draw first draws wing row 0. It advances path p2 only after a
 * short start delay and draws the body and the four corner arrows. It then starts one more laser
 * set every fBltTimeLmt seconds. Each started set pins its four muzzles to the turret corners
 * once, runs a five-stage charge chain per muzzle, and then draws the real laser. State lives in
 * the shared init object and in fBltTime, which Init resets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using AldeRen;
using AldeRen.Ptp;
using ContentSys;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl
{
    public class Ctrl_Path2 : CtrlBase
    {
        #region 初始化
        /// <summary>
        /// Holds path p2, the wing stage arrays, the laser list and the per-muzzle charge lists,
        /// all indexed by laser number and sized by init.BltCount.
        /// </summary>
        public Init_Eny_Blt_Step2 init;

        public Ctrl_Path2()
        {
            init = new Init_Eny_Blt_Step2();

            // The same corner offsets as Ctrl_Path1, scaled by Res.V2.
            APosAmend1 = new Vector2(-50, -40) * Res.V2;
            APosAmend2 = new Vector2(-30, 40) * Res.V2;
            APosAmend3 = new Vector2(50, -40) * Res.V2;
            APosAmend4 = new Vector2(30, 40) * Res.V2;
        }

        /// <summary>
        /// Calls BaseInit, then InitPrm, then resets the step flag and the laser timer.
        /// init.ElpsTime is not reset here, so the 1.2 s path delay depends on InitPrm clearing it.
        /// </summary>
        public void Init(float _hp, EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {
            base.BaseInit();
            init.InitPrm(_hp, _brk, _spd, _bSpd, _amend);

            IsStepOver = false; //要放在末尾，防止提前置TRUE\\
            fBltTime = 0;
        }
        #endregion

        /// <summary>
        /// Seconds since Init. It is never reset during a run, so each laser's start time is
        /// measured from Init.
        /// </summary>
        private float fBltTime = 0;

        public bool IsStepOver;

        //状态标记
        private const float fElpsTimeLmt = 1.2f;
        /// <summary>
        /// Laser i starts once fBltTime exceeds this value times (i + 1). For example, laser 0
        /// starts after 4.5 s, laser 1 after 9 s and laser 2 after 13.5 s.
        /// </summary>
        private const float fBltTimeLmt = 4.5f;

        public Vector2 APosAmend1; //箭头位置修正量（准确的说，炮塔移动时，必须要有指示箭头，而且要保证左上，左下，右上，右下规律）\\
        public Vector2 APosAmend2;
        public Vector2 APosAmend3;
        public Vector2 APosAmend4;

        //路径参数
        private Vector2 path_RealPos { get { return init.p2.RealPos; } }
        private bool path_IsHp0 { get { return init.p2.IsHp0; } }

        #region 绘制
        /// <summary>
        /// Per-frame entry. Wings are drawn before the path update, so they use the previous
        /// frame's position. Lasers are drawn last, on top of the body and arrows.
        /// </summary>
        public void Draw()
        {
            Draw_Wing(0);

            init.ElpsTime += MovTimeHlp.TElps;
            // The path holds still for the first fElpsTimeLmt (1.2 s) of accumulated time. After
            // that it updates every frame with no IsStepOver check.
            if (init.ElpsTime > fElpsTimeLmt) init.p2.Update();

            //绘制
            init.p2.Draw_HPCheck(init.eBrkType);

            DrawArrow();

            fBltTime += MovTimeHlp.TElps;
            // Start flags only go from false to true and are never cleared here. A laser that has
            // started keeps being drawn every frame.
            for (int i = 0; i < init.BltCount; i++) if (fBltTime > fBltTimeLmt * (i + 1)) if (!init.listIsBegin[i]) init.listIsBegin[i] = true;
            for (int i = 0; i < init.BltCount; i++) if (init.listIsBegin[i]) Draw_Sub(i);
        }

        /// <summary>
        /// Draws row _i of the first left and right wing arrays. Each started stage switches on the
        /// next stage when it reports IsLastBegin. The loop width comes from the left array only,
        /// so the right array must be at least as wide.
        /// </summary>
        private void Draw_Wing(int _i)
        {
            //N2W\\
            for (int i = 0; i < init.listWingL[0].GetLength(1) - 1; i++)
            {
                if (init.listWingL[0][_i, i].IsBegin)
                {
                    init.listWingL[0][_i, i].Draw(path_RealPos, path_IsHp0);

                    if (init.listWingL[0][_i, i].IsLastBegin) init.listWingL[0][_i, i + 1].IsBegin = true; //跳级策略\\
                }

                if (init.listWingR[0][_i, i].IsBegin)
                {
                    init.listWingR[0][_i, i].Draw(path_RealPos, path_IsHp0);

                    if (init.listWingR[0][_i, i].IsLastBegin) init.listWingR[0][_i, i + 1].IsBegin = true; //跳级策略\\
                }
            }
        }

        /// <summary>
        /// Draws one laser set. Muzzles are placed once, then each muzzle runs its own five-stage
        /// charge chain, and then the laser itself is drawn.
        /// </summary>
        private void Draw_Sub(int _i)
        {
            //修正绘制位置\\
            if (init.listBlt[_i].blt.m1.APos.X == 9999)
            {
                // An APos.X of 9999 marks an unplaced muzzle. Positions are taken from the turret
                // once and then stay fixed while the turret moves.
                init.listBlt[_i].blt.m1.APos = init.p2.RealPos + APosAmend1;
                init.listBlt[_i].blt.m2.APos = init.p2.RealPos + APosAmend2;
                init.listBlt[_i].blt.m3.APos = init.p2.RealPos + APosAmend3;
                init.listBlt[_i].blt.m4.APos = init.p2.RealPos + APosAmend4;
            }

            //A1
            //起始绘制判断\\
            init.listChargeA1_1[_i].Draw(init.listBlt[_i].blt.m1.APos, path_IsHp0);

            //加入进入下一级的判定，连续激光活动状态判断集体\\
            if (init.listChargeA1_1[_i].IsOver) init.listChargeA1_2[_i].Draw(init.listBlt[_i].blt.m1.APos, path_IsHp0);
            // A stage is drawn only after the previous stage reports IsOver. Finished stages keep
            // being drawn each frame, so each chain grows from stage 1 to stage 5. Charges use the
            // fixed muzzle position, while the laser below uses the live path position.
            if (init.listChargeA1_2[_i].IsOver) init.listChargeA1_3[_i].Draw(init.listBlt[_i].blt.m1.APos, path_IsHp0);
            if (init.listChargeA1_3[_i].IsOver) init.listChargeA1_4[_i].Draw(init.listBlt[_i].blt.m1.APos, path_IsHp0);
            if (init.listChargeA1_4[_i].IsOver) init.listChargeA1_5[_i].Draw(init.listBlt[_i].blt.m1.APos, path_IsHp0);

            //A2
            //起始绘制判断\\
            init.listChargeA2_1[_i].Draw(init.listBlt[_i].blt.m2.APos, path_IsHp0);

            //加入进入下一级的判定，连续激光活动状态判断集体\\
            if (init.listChargeA2_1[_i].IsOver) init.listChargeA2_2[_i].Draw(init.listBlt[_i].blt.m2.APos, path_IsHp0);
            if (init.listChargeA2_2[_i].IsOver) init.listChargeA2_3[_i].Draw(init.listBlt[_i].blt.m2.APos, path_IsHp0);
            if (init.listChargeA2_3[_i].IsOver) init.listChargeA2_4[_i].Draw(init.listBlt[_i].blt.m2.APos, path_IsHp0);
            if (init.listChargeA2_4[_i].IsOver) init.listChargeA2_5[_i].Draw(init.listBlt[_i].blt.m2.APos, path_IsHp0);

            //A3
            //起始绘制判断\\
            init.listChargeA3_1[_i].Draw(init.listBlt[_i].blt.m3.APos, path_IsHp0);

            //加入进入下一级的判定，连续激光活动状态判断集体\\
            if (init.listChargeA3_1[_i].IsOver) init.listChargeA3_2[_i].Draw(init.listBlt[_i].blt.m3.APos, path_IsHp0);
            if (init.listChargeA3_2[_i].IsOver) init.listChargeA3_3[_i].Draw(init.listBlt[_i].blt.m3.APos, path_IsHp0);
            if (init.listChargeA3_3[_i].IsOver) init.listChargeA3_4[_i].Draw(init.listBlt[_i].blt.m3.APos, path_IsHp0);
            if (init.listChargeA3_4[_i].IsOver) init.listChargeA3_5[_i].Draw(init.listBlt[_i].blt.m3.APos, path_IsHp0);

            //A4
            //起始绘制判断\\
            init.listChargeA4_1[_i].Draw(init.listBlt[_i].blt.m4.APos, path_IsHp0);

            //加入进入下一级的判定，连续激光活动状态判断集体\\
            if (init.listChargeA4_1[_i].IsOver) init.listChargeA4_2[_i].Draw(init.listBlt[_i].blt.m4.APos, path_IsHp0);
            if (init.listChargeA4_2[_i].IsOver) init.listChargeA4_3[_i].Draw(init.listBlt[_i].blt.m4.APos, path_IsHp0);
            if (init.listChargeA4_3[_i].IsOver) init.listChargeA4_4[_i].Draw(init.listBlt[_i].blt.m4.APos, path_IsHp0);
            if (init.listChargeA4_4[_i].IsOver) init.listChargeA4_5[_i].Draw(init.listBlt[_i].blt.m4.APos, path_IsHp0);

            //真实激光\\
            init.listBlt[_i].Draw(path_RealPos, path_IsHp0);
        }
        #endregion

        #region 箭头
        /// <summary>
        /// Draws the four corner arrows while IsStepOver is false. Unlike Ctrl_Path1 there is no
        /// isDrawArrow flag and no aPtc particle effect. The sprite, rotation and dark particle
        /// burst match Ctrl_Path1.DrawArrow.
        /// </summary>
        private void DrawArrow()
        {
            if (!IsStepOver)
            {
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p2.RealPos + APosAmend1, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p2.RealPos + APosAmend1, Cfg.ArrowPtcScalePrm, 2);

                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p2.RealPos + APosAmend2, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p2.RealPos + APosAmend2, Cfg.ArrowPtcScalePrm, 2);

                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p2.RealPos + APosAmend3, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p2.RealPos + APosAmend3, Cfg.ArrowPtcScalePrm, 2);

                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p2.RealPos + APosAmend4, -Cir.c3600.ro[2700] + Cir.c3600.ro[900]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p2.RealPos + APosAmend4, Cfg.ArrowPtcScalePrm, 2);
            }
        }
        #endregion
    }
}
