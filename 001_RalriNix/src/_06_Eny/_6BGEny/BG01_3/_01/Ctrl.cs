/*
 * Runs a background wave of eight paths that start one after another. Ctrl.Init resets the base
 * delay, clears IsOver and passes hp, break type and speed to init.InitPrm. Ctrl.Draw updates and
 * draws path1 on every call, and reaches each later path only through a chain of OTT gates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._043_FA._2_Inv;

namespace RalriNix._06_Eny._6BGEny.BG01_3._01 {
    public class Ctrl : CtrlBase {
        bool IsOver;
        public Init init = new Init();

        public Ctrl() {
        }

        public void Init(float _hp, AldeRen.EBrkType _brk, Vector2 _spd) {
            BaseInit();
            IsOver = false;
            init.InitPrm(_hp, _brk, _spd);
        }

        public void Draw(SpriteBatch _sb) {
            if (IsOver) return;

            // Gate chain: path N+1 runs only on calls where ott N's Update returns true and every
            // earlier gate has passed; ott8 returning true sets IsOver and stops all eight. Each
            // path is drawn with EBrkType.s1, whatever _brk was given to Init.
            init.path1.Update();
            init.path1.Draw_HPCheck(_sb, AldeRen.EBrkType.s1);
            if (init.ott1.Update(Cfg.ItvPlus)) {
                init.path2.Update();
                init.path2.Draw_HPCheck(_sb, AldeRen.EBrkType.s1);
                if (init.ott2.Update(Cfg.ItvPlus))
                {
                    init.path3.Update();
                    init.path3.Draw_HPCheck(_sb, AldeRen.EBrkType.s1);
                    if (init.ott3.Update(Cfg.ItvPlus))
                    {
                        init.path4.Update();
                        init.path4.Draw_HPCheck(_sb, AldeRen.EBrkType.s1);
                        if (init.ott4.Update(Cfg.ItvPlus))
                        {
                            init.path5.Update();
                            init.path5.Draw_HPCheck(_sb, AldeRen.EBrkType.s1);
                            if (init.ott5.Update(Cfg.ItvPlus))
                            {
                                init.path6.Update();
                                init.path6.Draw_HPCheck(_sb, AldeRen.EBrkType.s1);
                                if (init.ott6.Update(Cfg.ItvPlus))
                                {
                                    init.path7.Update();
                                    init.path7.Draw_HPCheck(_sb, AldeRen.EBrkType.s1);
                                    if (init.ott7.Update(Cfg.ItvPlus))
                                    {
                                        init.path8.Update();
                                        init.path8.Draw_HPCheck(_sb, AldeRen.EBrkType.s1);
                                        if (init.ott8.Update(Cfg.ItvPlus))
                                        {
                                            IsOver = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
