/*
 * Runs one background enemy wave of eight FA1C enemies, all using the c蝙蝠 picture, as four
 * left/right pairs on PathL and PathR. Ctrl.Init resets the shared delay, clears IsOver, and has
 * Init.InitPrm build fresh paths and reset the four OTTs. Ctrl.Draw then updates pair one on every
 * call and reaches each later pair only through the previous OTT. EN is a game component whose
 * Init sets up the controller with fixed arguments.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PathSys;
using AldeRen;
using RalriNix._06_Eny._2Path._07BG;
using RalriNix._043_FA._1_Inv;

namespace RalriNix._06_Eny._6BGEny.BG01_2._01 {
    public class Ctrl : CtrlBase {
        bool IsOver;
        public Init init = new Init();

        public Ctrl() {
        }

        public void Init(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, Vector2 _amend) {
            BaseInit();
            IsOver = false;
            init.InitPrm(_hp, _brk, _spd, _amend);
        }

        public void Draw(SpriteBatch _sb) {
            if (IsOver) return;

            // Nested gates: pair 2 runs only on calls where ott1.Update returns true, pair 3 also
            // needs ott2, and pair 4 also needs ott3; a true ott4 ends the wave. The paths are
            // null until Init, so Init must run before the first Draw.
            DrawSubL(_sb, init.enyL1);
            DrawSubR(_sb, init.enyR1);
            if (init.ott1.Update(Cfg.ItvPlus)) {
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
                        if (init.ott4.Update(Cfg.ItvPlus))
                            IsOver = true;
                    }
                }
            }
        }

        /// <summary>
        /// Update runs before Draw_HPCheck, which gets the break type held in init.
        /// </summary>
        void DrawSubL(SpriteBatch _sb, PathL _path) {
            _path.Update();
            _path.Draw_HPCheck(_sb, init.eBrkType);
        }

        void DrawSubR(SpriteBatch _sb, PathR _path) {
            _path.Update();
            _path.Draw_HPCheck(_sb, init.eBrkType);
        }
    }

    public class Init : InitBase {
        public PathL enyL1;
        public PathR enyR1;
        public PathL enyL2;
        public PathR enyR2;
        public PathL enyL3;
        public PathR enyR3;
        public PathL enyL4;
        public PathR enyR4;
        public float EnyItv = 0.22f;

        public OTT ott1 = new OTT(0.5f);
        public OTT ott2 = new OTT(0.5f);
        public OTT ott3 = new OTT(0.5f);
        public OTT ott4 = new OTT(2.5f);

        public Init() {
        }

        public void InitPrm(float _hp, AldeRen.EBrkType _brk, Vector2 _spd, Vector2 _amend) {
            // Init(_brk) from InitBase runs first. Each path then gets its own FA1C instance
            // created with _hp.
            this.Init(_brk);

            enyL1 = new PathL(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            enyL2 = new PathL(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            enyL3 = new PathL(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            enyL4 = new PathL(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            enyR1 = new PathR(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            enyR2 = new PathR(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            enyR3 = new PathR(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);
            enyR4 = new PathR(new FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _spd, 0, _amend);

            // Resetting the OTTs is what restarts the stagger when the wave is reused.
            ott1.Init();
            ott2.Init();
            ott3.Init();
            ott4.Init();
        }
    }

    public class EN : DrawableGameComponent {
        SpriteBatch sbNM;
        public bool IsBegin;

        public EN(Game game)
            : base(game) {
            sbNM = new SpriteBatch(game.GraphicsDevice);
        }

        Ctrl ctrl = new Ctrl();
        public float EnyItv = 0.014f;

        public void Init(float _nextLmt) {
            base.Initialize();
            IsBegin = false;

            // Fixed setup: hp 1, break type s1, speed Spd.E0200 and a zero amend vector.
            ctrl.Init(1, AldeRen.EBrkType.s1, AldeRen.Spd.E0200, Vector2.Zero);
        }

        public override void Draw(GameTime _t) {
        }
    }
}
