/*
 * Runs the third stage of this boss. Init resets stage state and passes the boss stats to
 * Init_Eny_Blt_Step3. Draw, called once per frame, advances the boss, draws its HP check and four
 * turret sprites, and releases bullet pairs on a timetable. Pair i starts once the stage timer
 * passes 4.5 × (i + 1) and then draws on every later call. Each pair receives the boss's current
 * position and HP-zero flag so it can switch to its death phase.
 */
using RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType4;
using RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType5;
using RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType8;
using RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType7;
using RalriNix._06_Eny._4Boss.G2.B2.Fight.Blt.BltType6;
using Microsoft.Xna.Framework;
using AldeRen;
using Microsoft.Xna.Framework.Graphics;
using static AldeRen.Cir;

namespace RalriNix._06_Eny._4Boss.G2.B2.Fight.Ctrl
{
    public class Ctrl_Path3 : CtrlBase
    {
        //##########################################
        // 3階段的共同Init部分
        //##########################################
        public Init_Eny_Blt_Step3 init;
        /// <summary>
        /// While false, DrawArrow draws the four turret sprites; Init sets it false and this class
        /// never sets it true.
        /// </summary>
        public bool IsStepOver;
        /// <summary>
        /// Until init.ElpsTime passes 1.2, the boss is drawn but p3.Update is not called, so it
        /// holds still.
        /// </summary>
        const float fElpsTimeLmt = 1.2f;
        /// <summary>
        /// Spacing between bullet pair starts: pair 0 after 4.5, pair 1 after 9, pair 2 after 13.5.
        /// </summary>
        const float fBltTimeLmt = 4.5f;

        public Ctrl_Path3()
        {
            init = new Init_Eny_Blt_Step3();
            // Turret offsets from the boss position, scaled by Res.V2 so the layout follows the
            // screen scale.
            APosAmend1 = new Vector2(-50, -40) * Res.V2;
            APosAmend2 = new Vector2(-30, 40) * Res.V2;
            APosAmend3 = new Vector2(50, -40) * Res.V2;
            APosAmend4 = new Vector2(30, 40) * Res.V2;
        }

        /// <summary>
        /// 共同Init
        /// </summary>
        /// <param name="_hp"></param>
        /// <param name="_brk"></param>
        /// <param name="_spd"></param>
        /// <param name="_bSpd"></param>
        /// <param name="_amend"></param>
        public void Init(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, float _bSpd, Vector2 _amend)
        {

            // Resets the stage for a new run; the pair timer goes back to zero so the release
            // timetable restarts.
            BaseInit();
            this.IsStepOver = false;
            this.fBltTime = 0f;
            init.InitPrm(_hp, _brk, _spd, _bSpd, _amend);
        }

        /// <summary>
        /// BaseDraw
        /// </summary>
        public void Draw()
        {

            // ElpsTime is not reset by this method; Init_Eny_Blt_Step3 holds it.
            init.ElpsTime += MovTimeHlp.TElps;

            if(init.ElpsTime > fElpsTimeLmt)
                init.p3.Update();

            // The HP check is drawn every call, including during the starting delay.
            init.p3.Draw_HPCheck(init.eBrkType);
            DrawArrow();

            fBltTime += MovTimeHlp.TElps;

            // Each start flag only ever changes from false to true, so a pair started once keeps
            // drawing. With fBltTime at 10, pairs 0 and 1 have started and pair 2 waits until
            // 13.5.
            for (int i = 0; i < init.BltCount; i++)
                if (fBltTime > fBltTimeLmt * (i + 1))
                    if (!init.listIsBegin[i])
                        init.listIsBegin[i] = true;

            // Pairs that have not started are neither drawn nor updated, so their bullets do not
            // appear.
            for (int i = 0; i < init.BltCount; i++)
                if (init.listIsBegin[i])
                    Draw_Sub(i);
           
        }

        private void Draw_Sub(int _i)
        {
            // Both bullet lists share index _i, so listBlt1 and listBlt2 must each hold at least
            // BltCount entries.
            init.listBlt1[_i].Draw(path_RealPos, path_IsHp0);
            init.listBlt2[_i].Draw(path_RealPos, path_IsHp0);
        }


        /// <summary>
        /// Reads the boss's live position and HP-zero state on each call, so bullets always follow
        /// the current boss.
        /// </summary>
        private Vector2 path_RealPos { get { return init.p3.RealPos; } }
        private bool path_IsHp0 { get { return init.p3.IsHp0; } }
        private float fBltTime = 0f;

        public Vector2 APosAmend1;
        public Vector2 APosAmend2;
        public Vector2 APosAmend3;
        public Vector2 APosAmend4;


        private void DrawArrow()
        {
            // Each turret is a sprite at the boss position plus its offset, all with the same
            // rotation from the c3600 table, topped by a particle effect.
            if (!IsStepOver)
            {
                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p3.RealPos + APosAmend1,
                    -c3600.ro[2700] + c3600.ro[900]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p3.RealPos + APosAmend1,
                    Cfg.ArrowPtcScalePrm, 2);

                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p3.RealPos + APosAmend2,
                    -c3600.ro[2700] + c3600.ro[900]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p3.RealPos + APosAmend2,
                    Cfg.ArrowPtcScalePrm, 2);

                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p3.RealPos + APosAmend3,
                    -c3600.ro[2700] + c3600.ro[900]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p3.RealPos + APosAmend3,
                    Cfg.ArrowPtcScalePrm, 2);

                Game1.Ctt.c浮游炮OnePic.Draw(Game1.sbBltA, init.p3.RealPos + APosAmend4,
                    -c3600.ro[2700] + c3600.ro[900]);
                Game1.Ctt.c.DrawDarkPtcCount(Game1.sbBltA, init.p3.RealPos + APosAmend4,
                    Cfg.ArrowPtcScalePrm, 2);
            }
        }


    }
}
