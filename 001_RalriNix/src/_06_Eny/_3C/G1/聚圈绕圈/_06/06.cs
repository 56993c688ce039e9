/*
 * Runs one enemy on a 聚圈绕圈2_6 path that fires three copies of the 4X星 emitter, each switched on
 * later than the one before. Ctrl keeps its construction arguments so that Init can rebuild the
 * path, and it resets the fTime counter. Draw advances the path, adds to fTime and, when the check
 * for the current path type passes, calls Draw_Blt. Draw_Blt compares fTime with three limits.
 * EN.Init must run before Draw, since path is null until InitPrm assigns it.
 */
#region using


using Microsoft.Xna.Framework;

using RalriNix._043_FA._1;
using Blt16圈 = RalriNix._06_Eny._1B._Circle._01_16圈;
using Blt三向螺旋1 = RalriNix._06_Eny._1B._Circle._06_三向螺旋1;
using Blt4X星 = RalriNix._06_Eny._1B._Circle._21_4X星;
using Blt1Way多组 = RalriNix._06_Eny._1B._Ptp._01_1Way多组;
using Blt直线一排子弹目标随Braver变化 = RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随Braver变化;
using Blt两颗分叉 = RalriNix._06_Eny._1B._Ptp._09_两颗分叉;
using RalriNix._06_Eny._2Path;
using static RalriNix.Game1;

using AldeRen;

#endregion

namespace RalriNix._06_Eny._3C.G1.聚圈绕圈._06 {
    public class Ctrl : CtrlBase {
        private float hp;
        private EBrkType brk;
        private Vector2 spd;
        private Vector2 amend;
        private Vector2 center;
        private float r, r2;
        private int cirTime;
        private int score;

        //========================

        public Init init = new Init();

        /// <summary>
        /// fTime goes back to 0 in Init and grows on every Draw, even after the path is over. It is
        /// compared with strict greater-than, so a value of exactly 1 does not yet enable blt6_1.
        /// </summary>
        private float fTime = 0;
        private const float fTimeLmt1 = 1f;
        private const float fTimeLmt2 = 2f;
        private const float fTimeLmt3 = 3f;


        public Ctrl(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend,
            Vector2 _center, float _r, float _r2, int _cirTime, int _score) {
            hp = _hp;
            brk = _brk;
            spd = _spd;
            amend = _amend;
            center = _center;
            r = _r;
            r2 = _r2;
            cirTime = _cirTime;
            score = _score;
        }

        public void Init() {
            BaseInit();
            // fTime is reset before the path is rebuilt, so a re-initialised enemy starts its
            // staggered emitters over from the first.
            fTime = 0;
            init.InitPrm(hp, brk, spd, amend, center, r, r2, cirTime, score);
        }

        public void Draw() {
            // Only IsOver stops elapsed time; zero HP does not.
            if (!init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            chkPathType(
              init.path.Path1,
              init.path.Path2,
              init.path.Path3,
              init.path.Path4
                );

            // fTime grows before the switch, so the limits are checked against this frame's value.
            // For example, with 0.5 added per frame, fTime is 1.0 on frame 2, which does not pass,
            // and 1.5 on frame 3. So blt6_1 starts on frame 3, blt6_2 on frame 5 (2.5) and blt6_3
            // on frame 7 (3.5).
            fTime += Cfg.ItvPlus / Res.W;

            // ePathType was just set from the four path values after Update. T2 and T3 also weigh
            // isFirstRun, and an unmatched type fires nothing.
            switch (ePathType) {
                case EPathType.T1:
                    if (IsT1(init.path.Path1)) Draw_Blt();
                    break;
                case EPathType.T2:
                    if (IsT2(init.path.Path2, init.path.isFirstRun)) Draw_Blt();
                    break;
                case EPathType.T3:
                    if (IsT3(init.path.Path3, init.path.isFirstRun)) Draw_Blt();
                    break;
                case EPathType.T4:
                    if (IsT4(init.path.Path4)) Draw_Blt();
                    break;
            }
        }

        // < -桟 >
        private void Draw_Blt() {
            // The three checks are independent, so once fTime is past 3, all three emitters fire
            // from the same RealPos whenever the gate passes.
            if (fTime > fTimeLmt1) init.blt6_1.Draw(init.path.RealPos, init.path.IsHp0);
            if (fTime > fTimeLmt2) init.blt6_2.Draw(init.path.RealPos, init.path.IsHp0);
            if (fTime > fTimeLmt3) init.blt6_3.Draw(init.path.RealPos, init.path.IsHp0);
        }
    }

    public class EN : ENBase {
        private Vector2 center;
        private float r;

        //========================

        public Ctrl ctrl;

        public bool IsOver_Blt { get { return false; } }
        public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
        public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
        public bool IsBegin { get { return !ctrl.init.path.isFirstRun; } }
        public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }


        public EN(Vector2 _center, float _r, float _r2, string _cname, float _hp, float _nextLmt,
            EBrkType _brk, Vector2 _spd, Vector2 _amend, int _cirTime, int _score) {
            CName = _cname;
            center = _center;
            r = _r;
            NextLmt = _nextLmt;
            ctrl = new Ctrl(_hp, _brk, _spd, _amend, center, r, _r2, _cirTime, _score);
        }

        public void Init() {
            BaseInit();
            ctrl.Init();
        }

        public void Draw(string _s) {
            BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s + CName);
            ctrl.Draw();
        }
    }

    public class Init : InitBase {
        //===================================
        // < -路径 > 
        public 聚圈绕圈2_6 path;

        //===================================

        public float EnyItv = 0.22f;

        // < -桟一（1Way） > 
        public Blt两颗分叉.Ctrl blt1 = new Blt两颗分叉.Ctrl();

        // < -桟二（1Way） > 
        public Blt1Way多组.Ctrl blt2 = new Blt1Way多组.Ctrl();

        // < -桟三（直线） > 
        public Blt直线一排子弹目标随Braver变化.Ctrl blt3 = new Blt直线一排子弹目标随Braver变化.Ctrl();

        // < -桟四（Circle） > 
        public Blt16圈.Ctrl blt4 = new Blt16圈.Ctrl();

        // < -桟五（Circle） > 
        public Blt三向螺旋1.Ctrl blt5 = new Blt三向螺旋1.Ctrl();

        // < -桟六_1（Circle） > 
        public Blt4X星.Ctrl blt6_1 = new Blt4X星.Ctrl(5, Spd.B170);

        // < -桟六_2（Circle） > 
        public Blt4X星.Ctrl blt6_2 = new Blt4X星.Ctrl(5, Spd.B170);

        // < -桟六_3（Circle） > 
        public Blt4X星.Ctrl blt6_3 = new Blt4X星.Ctrl(5, Spd.B170);

        // ===================================

        public Init() {
        }

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend,
            Vector2 _center, float _r, float _r2, int _cirTime, int _score) {
            Init(_brk);

            // A new path object replaces the old one on each call. HP and the picture go into
            // FA1C, and the third argument is the literal 0.
            path = new 聚圈绕圈2_6(new FA1C(_hp, Ctt.c青蛙红.Pic), _spd, 0, _amend, _center, _r, _r2, _cirTime, _score);

            // < -桟一（1Way） > 
            blt1.Init(Spd.B300);

            // < -桟二（1Way） > 
            blt2.Init();

            // < -桟三（直线） > 
            blt3.Init();

            // < -桟四（Circle） > 
            blt4.Init(Spd.B380);

            // < -桟五（Circle） > 
            blt5.Init();

            // < -桟六_1（Circle） > 
            blt6_1.Init();
            // The three copies are built with the same arguments (5, Spd.B170) and set up alike;
            // they differ only in when Draw_Blt begins to draw them.
            blt6_2.Init();
            blt6_3.Init();
        }
    }
}
