/*
 * Releases eight paths one after another and stops once the last timer fires. Each Draw call moves
 * and draws every released path. Path n+1 joins only after ott n reports true, and ott n+1 is
 * ticked only from that frame onward, so the delays add up. All paths are drawn with break type
 * s1, whatever _brk Init received. After ott8 reports true, IsOver makes Draw return at once until
 * Init runs again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._06_Eny._2Path._07BG;
using RalriNix._043_FA._1_Inv;
using RalriNix._043_FA._2_Inv;

namespace RalriNix._06_Eny._6BGEny.BG01_3V2._01
{
    public class Ctrl : CtrlBase
    {
        /// <summary>
        /// Set only when ott8 reports true and cleared by Init; while it is true, paths are neither
        /// moved nor drawn.
        /// </summary>
        bool IsOver;
        public Init init = new Init();

        public Ctrl()
        {
        }

        public void Init(float _hp, EBrkType _brk, Vector2 _spd)
        {
            BaseInit();
            IsOver = false;
            // A fresh Init discards the last run's paths and timers, so calling Init again
            // restarts the wave from path 1.
            init = new Init();
            init.InitPrm(_hp, _brk, _spd);
        }

        public void Draw(SpriteBatch _sb)
        {
            if (IsOver) return;
            init.path1.Update();
            init.path1.Draw_HPCheck(_sb, EBrkType.s1);
            // Path 1 is always drawn; every deeper block runs only while all timers above it
            // report true on the same frame.
            if (init.ott1.Update(Cfg.ItvPlus))
            {
                init.path2.Update();
                init.path2.Draw_HPCheck(_sb, EBrkType.s1);
                if (init.ott2.Update(Cfg.ItvPlus))
                {
                    init.path3.Update();
                    init.path3.Draw_HPCheck(_sb, EBrkType.s1);
                    if (init.ott3.Update(Cfg.ItvPlus))
                    {
                        init.path4.Update();
                        init.path4.Draw_HPCheck(_sb, EBrkType.s1);
                        if (init.ott4.Update(Cfg.ItvPlus))
                        {
                            init.path5.Update();
                            init.path5.Draw_HPCheck(_sb, EBrkType.s1);
                            if (init.ott5.Update(Cfg.ItvPlus))
                            {
                                init.path6.Update();
                                init.path6.Draw_HPCheck(_sb, EBrkType.s1);
                                if (init.ott6.Update(Cfg.ItvPlus))
                                {
                                    init.path7.Update();
                                    init.path7.Draw_HPCheck(_sb, EBrkType.s1);
                                    if (init.ott7.Update(Cfg.ItvPlus))
                                    {
                                        init.path8.Update();
                                        init.path8.Draw_HPCheck(_sb, EBrkType.s1);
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
