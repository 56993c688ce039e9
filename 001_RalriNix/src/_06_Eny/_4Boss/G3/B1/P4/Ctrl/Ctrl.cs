/*
 * Runs the fourth phase with the same two-body setup and Path0 route as phase two, but without the
 * shield or colour overrides, and with four bullet patterns. The ring's route and position drive
 * everything: two patterns start at the first arrival at the upper centre, and two after the
 * return from off screen. Routes exist only after Init, which must come before Draw.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using _1 = RalriNix._043_FA._1;

namespace RalriNix._06_Eny._4Boss.G3.B1.P4.Ctrl
{
    using Path0 = RalriNix._06_Eny._4Boss.G3.B1.P2.Path.Path0;

    /// <summary>
    /// Phase 4 body: the guide crystal and its outer ring on the out-and-back route of phase 2;
    /// the ring takes the hits and decides death and position, as in phase 2.
    /// </summary>
    public class Body
    {
        const float scalePrm = 0.8f;
        _1.FA1C fa引导水晶, fa引导水晶外围;
        /// <summary>
        /// Passed unchanged to both Path0 routes, which must not get zero.
        /// </summary>
        Vector2 spd;

        /// <summary>
        /// Null until Init, so Hp, HpStr, IsHp0, RealPos and the setters need Init first.
        /// </summary>
        public Path0 path_引导水晶;
        public Path0 path_引导水晶外围;
        public bool IsHp0 { get { return path_引导水晶外围.IsHp0; } }
        public Vector2 RealPos { get { return path_引导水晶外围.RealPos; } }
        /// <summary>
        /// Reads only the ring; the inner crystal's HP is never read here.
        /// </summary>
        public float Hp { get { return path_引导水晶外围.eny1.HP; } }
        public string HpStr { get { return Hp.ToString(); } }

        public Body(float _hp, Vector2 _spd)
        {
            spd = _spd;
            fa引导水晶 = new _1.FA1C(_hp, Game1.Ctt.c引导水晶.Pic, scalePrm);
            fa引导水晶外围 = new _1.FA1C(_hp, Game1.Ctt.c引导水晶外围.Pic, scalePrm);
        }

        /// <summary>
        /// Writes the same HP to both bodies.
        /// </summary>
        public void SetNewHP(float _hp) { path_引导水晶.eny1.HP = _hp; path_引导水晶外围.eny1.HP = _hp; }
        public void SetScore0_path_引导水晶() { path_引导水晶.eny1.faCtrl.BaseScore = Score.S00000; }
        public void SetScore0_path_引导水晶外围() { path_引导水晶外围.eny1.faCtrl.BaseScore = Score.S00000; }

        public void Init()
        {
            // Fresh routes on every Init, restarting from (400,-100). The inner crystal is offset
            // by (8,-11) times Res.V2 and 0.8.
            path_引导水晶 = new Path0(fa引导水晶, 0f, new Vector2(8f, -11f) * Res.V2 * scalePrm, spd); path_引导水晶.SetNoAddBlts();
            path_引导水晶外围 = new Path0(fa引导水晶外围, 0f, Vector2.Zero, spd); path_引导水晶外围.SetNoAddBlts();
        }

        public void Draw()
        {
            // The inner crystal is updated and drawn before the ring, with break types b2 and b1.
            path_引导水晶.Update();
            path_引导水晶.Draw_HPCheck(EBrkType.b2);
            path_引导水晶外围.Update();
            path_引导水晶外围.Draw_HPCheck(EBrkType.b1);
        }
    }

    public class Init : InitBase
    {
        public Body c;
        public Blt.Blt_1_三相圆 b1 = new Blt.Blt_1_三相圆();
        public Blt.Blt_2_360度成排 b2 = new Blt.Blt_2_360度成排();
        public Blt.Blt_3_16束弯曲串花 b3 = new Blt.Blt_3_16束弯曲串花();
        public Blt.Blt_4_对称蝴蝶 b4 = new Blt.Blt_4_对称蝴蝶();
    }

    /// <summary>
    /// The first two patterns start when the body reaches the upper centre, the other two
    /// once it is back on screen.
    /// </summary>
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        Path0 path { get { return init.c.path_引导水晶外围; } }

        public bool Is_0_开始移动 { get { return path.Is_0_开始移动; } }
        public bool Is_1_到达屏幕外 { get { return path.Is_1_到达屏幕外; } }
        public bool Is_2_开始返回 { get { return path.Is_2_开始返回; } }
        public bool Is_3_返回到屏幕内 { get { return path.Is_3_返回到屏幕内; } }

        public Ctrl(float _hp, Vector2 _spd) { init.c = new Body(_hp, _spd); }

        public void Init()
        {
            BaseInit();
            init.Init(EBrkType.b1);
            init.c.Init();
            // Patterns are reset after the routes are rebuilt. b4's Init also clears its flags and
            // redraws its random offsets.
            init.b1.Init(); init.b2.Init(); init.b3.Init(); init.b4.Init();
        }

        public void Draw()
        {
            init.ElpsTime += MovTimeHlp.TElps;
            init.c.Draw();
            // The body moves first, so RealPos is current. b1 and then b2 fire whenever IsReach[0]
            // is true, each given the ring's position and IsHp0.
            if (path.Path1.IsReach[0]) { init.b1.Draw(init.c.RealPos, init.c.IsHp0); init.b2.Draw(init.c.RealPos, init.c.IsHp0); }
            // After the return to (400,118), b3 and b4 fire. While IsHp0 is true, b4 stops
            // advancing its release timer, but bursts already released keep moving.
            if (Is_3_返回到屏幕内) { init.b3.Draw(init.c.RealPos, init.c.IsHp0); init.b4.Draw(init.c.RealPos, init.c.IsHp0); }
        }
    }
}
