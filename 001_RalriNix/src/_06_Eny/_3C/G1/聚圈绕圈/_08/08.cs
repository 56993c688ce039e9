/*
 * Runs one enemy on a 聚圈绕圈3_8 path set by a center, two radii and a circle time, and fires a 直线
 * emitter from the enemy's current position when the check for the current path type passes. EN
 * builds Ctrl once from its constructor arguments. EN.Init has Ctrl.Init rebuild the path and
 * emitter. EN.Draw calls BaseDraw with the name-extended label and then Ctrl.Draw. Draw must not
 * run before Init, since path is null until InitPrm assigns it.
 */
#region using

using Microsoft.Xna.Framework;
using RalriNix._043_FA._1;
using Blt直线一排子弹目标随Braver变化 = RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随Braver变化;
using RalriNix._06_Eny._2Path;
using static RalriNix.Game1;
using AldeRen;

#endregion

namespace RalriNix._06_Eny._3C.G1.聚圈绕圈._08 {
    public class Ctrl : CtrlBase {
        /// <summary>
        /// Stored only so that each Init call can construct the path again from the same values.
        /// </summary>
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
            // Each call replaces path with a new object, so calling Init again restarts the route
            // from its beginning.
            init.InitPrm(hp, brk, spd, amend, center, r, r2, cirTime, score);
        }

        public void Draw() {
            // Elapsed time keeps counting after HP reaches zero and stops only once the path
            // reports IsOver.
            if (!init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            // chkPathType receives the four path values after Update, and the switch reads
            // ePathType right after, so this frame's state picks the branch.
            chkPathType(
              init.path.Path1,
              init.path.Path2,
              init.path.Path3,
              init.path.Path4
                );

            // All four branches fire blt1 at RealPos with IsHp0; the gates differ, and only T2 and
            // T3 take isFirstRun. An unmatched type fires nothing.
            switch (ePathType) {
                case EPathType.T1:
                    if (IsT1(init.path.Path1)) {
                        init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
                    }
                    break;
                case EPathType.T2:
                    if (IsT2(init.path.Path2, init.path.isFirstRun)) {
                        init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
                    }
                    break;
                case EPathType.T3:
                    if (IsT3(init.path.Path3, init.path.isFirstRun)) {
                        init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
                    }
                    break;
                case EPathType.T4:
                    if (IsT4(init.path.Path4)) {
                        init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
                    }
                    break;
            }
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
        /// <summary>
        /// True once the path's isFirstRun flag has been cleared.
        /// </summary>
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
        public 聚圈绕圈3_8 path;

        //===================================

        public float EnyItv = 0.22f;

        // < -桟（直线） > 
        public Blt直线一排子弹目标随Braver变化.Ctrl blt1 = new Blt直线一排子弹目标随Braver变化.Ctrl(Spd.B170);

        // ===================================

        public Init() {
        }

        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend, Vector2 _center,
            float _r, float _r2, int _cirTime, int _score) {
            Init(_brk);

            // HP and the picture are wrapped in FA1C, and the third argument is the literal 0.
            // blt1 already received Spd.B170 when constructed, and its Init here takes no
            // arguments.
            path = new 聚圈绕圈3_8(new FA1C(_hp, Ctt.c青蛙红.Pic), _spd, 0, _amend, _center, _r, _r2, _cirTime, _score);

            // < -桟（直线） > 
            blt1.Init();
        }
    }
}
