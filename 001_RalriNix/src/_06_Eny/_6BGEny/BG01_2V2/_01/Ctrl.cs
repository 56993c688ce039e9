/*
 * Releases four left/right enemy pairs one after another and draws them. Each Draw call moves and
 * draws every pair released so far. Pair n+1 joins only once ott n reports true, and ott n+1 is
 * ticked only from that frame on, so the delays chain. After ott4 reports true, IsOver stops all
 * further work until Init runs again, which discards the previous Init with its paths and timers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using AldeRen;
using RalriNix._06_Eny._2Path._07BG;

namespace RalriNix._06_Eny._6BGEny.BG01_2V2._01
{
    public class Ctrl : CtrlBase
    {
        bool IsOver;
        public Init init = new Init();

        public Ctrl()
        {
            
        }

        public void Init(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend)
        {
            BaseInit();
            IsOver = false;
            init = new Init();
            init.InitPrm(_hp, _brk, _spd, _amend);
        }

        public void Draw(SpriteBatch _sb)
        {
            if (IsOver) return;
            DrawSubL(_sb, init.enyL1);
            DrawSubR(_sb, init.enyR1);
            if (init.ott1.Update(Cfg.ItvPlus))
            {
                DrawSubL(_sb, init.enyL2);
                DrawSubR(_sb, init.enyR2);
                if (init.ott2.Update(Cfg.ItvPlus))
                {
                    DrawSubL(_sb, init.enyL3);
                    DrawSubR(_sb, init.enyR3);
                    if (init.ott3.Update(Cfg.ItvPlus))
                    {
                        DrawSubL(_sb, init.enyL4);
                        DrawSubR(_sb, init.enyR4);
                        if (init.ott4.Update(Cfg.ItvPlus)) IsOver = true;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the path one step before drawing it, so each path advances once per Draw call.
        /// </summary>
        void DrawSubL(SpriteBatch _sb, PathL _path)
        {
            _path.Update();
            _path.Draw_HPCheck(_sb, init.eBrkType);
        }
        void DrawSubR(SpriteBatch _sb, PathR _path)
        {
            _path.Update();
            _path.Draw_HPCheck(_sb, init.eBrkType);
        }
    }
}
