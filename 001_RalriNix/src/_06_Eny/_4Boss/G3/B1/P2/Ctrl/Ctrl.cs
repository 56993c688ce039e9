/*
 * Runs this boss's second phase. A guide crystal and its outer ring each have their own HP and
 * follow the same Path0 route, offset from each other. A controller fires two bullet patterns from
 * the ring's position. Ctrl.Init must run before Ctrl.Draw, because the routes are only built in
 * Crystal.Init. Each Draw moves the bodies first, then fires the patterns that the ring's route
 * events have unlocked.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using _1 = RalriNix._043_FA._1;

namespace RalriNix._06_Eny._4Boss.G3.B1.P2.Ctrl
{
    using Path0 = RalriNix._06_Eny._4Boss.G3.B1.P2.Path.Path0;
    using DefenseField = RalriNix._06_Eny._4Boss.G3.B1.P1._3L.Ctrl.Eny.Braver_Magic_DefenseField;

    /// <summary>
    /// Phase 2 body: the guide crystal and its outer ring fly the same route; the ring takes the
    /// hits and decides death and position, and a shield is drawn until Set护盾无效.
    /// </summary>
    public class Crystal
    {
        const float scalePrm = 0.8f;
        /// <summary>
        /// Assigned to both the cWhite and cRed slots of each body in the constructor, so the two
        /// slots never differ for these bodies.
        /// </summary>
        static Color c引导水晶 = new Color(200, 200, 200, 100);
        _1.FA1C fa引导水晶, fa引导水晶外围;
        Vector2 spd;
        bool isDraw护盾;
        /// <summary>
        /// Drawn each frame at the inner crystal's position until Set护盾无效 clears isDraw护盾; the next
        /// Init turns it back on.
        /// </summary>
        DefenseField r护盾 = new DefenseField();

        /// <summary>
        /// Both routes stay null until Init builds them, so IsHp0, RealPos, Hp and the setters
        /// below need Init first.
        /// </summary>
        public Path0 path_引导水晶;
        public Path0 path_引导水晶外围;
        public bool IsHp0 { get { return path_引导水晶外围.IsHp0; } }
        public Vector2 RealPos { get { return path_引导水晶外围.RealPos; } }
        public string Hp { get { return path_引导水晶外围.eny1.HP.ToString(); } }

        public Crystal(float _hp, Vector2 _spd)
        {
            spd = _spd;
            fa引导水晶 = new _1.FA1C(_hp, Game1.Ctt.c引导水晶.Pic, scalePrm);
            fa引导水晶.hpColorCtrl_Step2.cWhite = fa引导水晶.hpColorCtrl_Step2.cRed = c引导水晶;
            fa引导水晶外围 = new _1.FA1C(_hp, Game1.Ctt.c引导水晶外围.Pic, scalePrm);
            fa引导水晶外围.hpColorCtrl_Step2.cWhite = fa引导水晶外围.hpColorCtrl_Step2.cRed = c引导水晶;
        }

        /// <summary>
        /// Writes the same HP to both bodies, but IsHp0 and Hp read only the ring.
        /// </summary>
        public void SetNewHP(float _hp) { path_引导水晶.eny1.HP = _hp; path_引导水晶外围.eny1.HP = _hp; }
        public void Set护盾无效() { isDraw护盾 = false; }
        public void SetScore0_path_引导水晶() { path_引导水晶.eny1.faCtrl.BaseScore = Score.S00000; }
        public void SetScore0_path_引导水晶外围() { path_引导水晶外围.eny1.faCtrl.BaseScore = Score.S00000; }

        public void Init()
        {
            isDraw护盾 = true;
            r护盾.Init();
            // New Path0 objects on every Init, so the route restarts from its first point. The
            // inner crystal is shifted by (8,-11) times Res.V2 and the 0.8 scale, and the ring is
            // not shifted. spd goes unchanged to Path0, which must not get zero.
            path_引导水晶 = new Path0(fa引导水晶, 0f, new Vector2(8f, -11f) * Res.V2 * scalePrm, spd); path_引导水晶.SetNoAddBlts();
            path_引导水晶外围 = new Path0(fa引导水晶外围, 0f, Vector2.Zero, spd); path_引导水晶外围.SetNoAddBlts();
        }

        public void Draw()
        {
            // Each route is updated before it is drawn, and the shield reads the inner crystal's
            // position after its update, so it sits where the crystal is this frame.
            path_引导水晶.Update();
            path_引导水晶.Draw_HPCheck(EBrkType.b2);
            path_引导水晶外围.Update();
            path_引导水晶外围.Draw_HPCheck(EBrkType.b1);
            if (isDraw护盾) r护盾.Draw(path_引导水晶.RealPos);
        }
    }

    public class Init : InitBase
    {
        public Crystal c;
        public Blt._03_大圆自机狙 b_03_大圆自机狙 = new Blt._03_大圆自机狙();
        public Blt._04_波浪 b_04_波浪 = new Blt._04_波浪();
    }

    /// <summary>
    /// Fires the aimed circles while the crystal waits at the upper centre, and the wave pattern
    /// once it is back on screen.
    /// </summary>
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        /// <summary>
        /// All route events and the firing position come from the ring, not the inner crystal.
        /// </summary>
        Path0 path { get { return init.c.path_引导水晶外围; } }

        public Vector2 Is_0_开始移动Pos { get { return path.Is_0_开始移动Pos; } }
        public bool Is_0_开始移动 { get { return path.Is_0_开始移动; } }
        public bool Is_1_到达屏幕外 { get { return path.Is_1_到达屏幕外; } }
        public Vector2 Is_2_开始返回Pos { get { return path.Is_2_开始返回Pos; } }
        public bool Is_2_开始返回 { get { return path.Is_2_开始返回; } }
        public bool Is_3_返回到屏幕内 { get { return path.Is_3_返回到屏幕内; } }

        public Ctrl(float _hp, Vector2 _spd) { init.c = new Crystal(_hp, _spd); }

        public void Init()
        {
            // Base state comes first, then the body, which builds the routes, then the patterns.
            BaseInit();
            init.Init(EBrkType.b1);
            init.c.Init();
            init.b_03_大圆自机狙.Init();
            init.b_04_波浪.Init();
        }

        public void Draw()
        {
            init.ElpsTime += MovTimeHlp.TElps;
            init.c.Draw();
            // The crystal is drawn first, so RealPos is this frame's position. IsReach[0] marks
            // the arrival at (400,118), and each pattern also receives the ring's IsHp0.
            if (path.Path1.IsReach[0]) init.b_03_大圆自机狙.Draw(init.c.RealPos, init.c.IsHp0);
            if (Is_3_返回到屏幕内) init.b_04_波浪.Draw(init.c.RealPos, init.c.IsHp0);
        }
    }
}
