/*
 * Runs one enemy on a path and fires three bullet emitters that join in one after another during
 * the same firing phase. The constructor creates the Init with a bullet count and interval and
 * stores the rest. Those stored values reach the path only when Init() calls InitPrm, and Draw
 * depends on that having happened. Each frame Draw advances the path and checks HP. Then, if the
 * current phase passes, it draws blt1 and steps two counters that switch on blt2 and then blt3.
 */
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._3C.G3.左上出现 {
    public class Ctrl : CtrlBase {
        public Init init;
        float hp; Vector2 spd;
        Vector2 amend;
        float 停顿时间;
        int score;
        public Ctrl(float _hp, AldeRen.EBrkType _brk
            , Vector2 _spd
            , Vector2 _amend
            , int _cirTime
            , float _停顿时间
            , int _bnum, float _itv
            , int _score
        ) {
            // init is created here, not by a field initializer, because it needs the bullet count
            // and interval from the constructor.
            init = new Init(_bnum, _itv);

            hp = _hp; brkType = _brk;
            spd = _spd;
            amend = _amend;
            停顿时间 = _停顿时间;
            score = _score;

        }
        public void Init() {
            BaseInit();
            init.InitPrm(
                hp
                , brkType
                , spd
                , amend
                , 停顿时间
                , score
            );
        }

        public void Draw() {
            if (!init.path.IsOver) { init.ElpsTime += AldeRen.MovTimeHlp.TElps; }
            init.path.Update();
            init.path.Draw_HPCheck(init.eBrkType);

            chkPathType(init.path.Path1, init.path.Path2, init.path.Path3, init.path.Path4);

            switch (ePathType) {
                case AldeRen.EPathType.T1:
                    if (IsT1(init.path.Path1)) {
                        init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
                        // Each frame of a passing phase adds Cfg.ItvPlus / Res.W; for example,
                        // with a step of 0.25 and bltItvLmt of 1, blt1Itv reaches 1.25 on the
                        // fifth frame, so blt2 first fires then.
                        init.blt1Itv += Cfg.ItvPlus / AldeRen.Res.W;
                        if (init.blt1Itv > init.bltItvLmt) {
                            init.blt2.Draw(init.path.RealPos, init.path.IsHp0);
                            // blt2Itv only starts growing once blt2 is active, so with the same
                            // numbers blt3 joins four frames later, on the ninth.
                            init.blt2Itv += Cfg.ItvPlus / AldeRen.Res.W;
                            if (init.blt2Itv > init.bltItvLmt) {
                                init.blt3.Draw(init.path.RealPos, init.path.IsHp0);
                            }
                        }
                    }
                    break;
                // Draw never resets either counter, so once they pass the limit in one phase, a
                // later phase draws all three emitters from its first frame.
                case AldeRen.EPathType.T2:
                    if (IsT2(init.path.Path2, init.path.isFirstRun)) {
                        init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
                        init.blt1Itv += Cfg.ItvPlus / AldeRen.Res.W;
                        if (init.blt1Itv > init.bltItvLmt) {
                            init.blt2.Draw(init.path.RealPos, init.path.IsHp0);
                            init.blt2Itv += Cfg.ItvPlus / AldeRen.Res.W;
                            if (init.blt2Itv > init.bltItvLmt) {
                                init.blt3.Draw(init.path.RealPos, init.path.IsHp0);
                            }
                        }
                    }
                    break;
                case AldeRen.EPathType.T3:
                    if (IsT3(init.path.Path3, init.path.isFirstRun)) {
                        init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
                        init.blt1Itv += Cfg.ItvPlus / AldeRen.Res.W;
                        if (init.blt1Itv > init.bltItvLmt) {
                            init.blt2.Draw(init.path.RealPos, init.path.IsHp0);
                            init.blt2Itv += Cfg.ItvPlus / AldeRen.Res.W;
                            if (init.blt2Itv > init.bltItvLmt) {
                                init.blt3.Draw(init.path.RealPos, init.path.IsHp0);
                            }
                        }
                    }
                    break;
                case AldeRen.EPathType.T4:
                    if (IsT4(init.path.Path4)) {
                        init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
                        init.blt1Itv += Cfg.ItvPlus / AldeRen.Res.W;
                        if (init.blt1Itv > init.bltItvLmt) {
                            init.blt2.Draw(init.path.RealPos, init.path.IsHp0);
                            init.blt2Itv += Cfg.ItvPlus / AldeRen.Res.W;
                            if (init.blt2Itv > init.bltItvLmt) {
                                init.blt3.Draw(init.path.RealPos, init.path.IsHp0);
                            }
                        }
                    }
                    break;
            }
        }
    }
}
