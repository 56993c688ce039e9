using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G3.B1.P1.Ctrl
{
    using Crystal = RalriNix._06_Eny._4Boss.G3.B1.P1._3L.Ctrl.Eny.Crystal;

    /// <summary>
    /// Phase 1: the guide crystal and the three patterns of P1/Blt.
    /// </summary>
    public class Init : InitBase
    {
        public Crystal c;
        public Blt._06_2way b_06_2way = new Blt._06_2way();
        public Blt._07_4way b_07_4way = new Blt._07_4way(280, 200, 10.6f);
        public Blt._05_光球跟踪 b_05_光球跟踪 = new Blt._05_光球跟踪(8);
    }

    /// <summary>
    /// Flies the crystal along its route (the Is_ flags are the route's) and fires a pattern from
    /// each stop: the 2-way from the top centre, the 4-way from the upper left, the light balls
    /// from the upper right.
    /// </summary>
    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        Path.Path0 path { get { return init.c.p_引导水晶外围; } }

        public bool Is_0_到达中上位置 { get { return path.Is_0_到达中上位置; } }
        public bool Is_0_离开中上位置 { get { return path.Is_0_离开中上位置; } }
        public bool Is_1_到达左上位置 { get { return path.Is_1_到达左上位置; } }
        public bool Is_1_离开左上位置 { get { return path.Is_1_离开左上位置; } }
        public bool Is_2_到达左下位置 { get { return path.Is_2_到达左下位置; } }
        public bool Is_2_离开左下位置 { get { return path.Is_2_离开左下位置; } }
        public bool Is_3_到达右下位置 { get { return path.Is_3_到达右下位置; } }
        public bool Is_3_离开右下位置 { get { return path.Is_3_离开右下位置; } }
        public bool Is_4_到达右上位置 { get { return path.Is_4_到达右上位置; } }
        public bool Is_4_离开右上位置 { get { return path.Is_4_离开右上位置; } }
        public bool Is_5_到达中上位置 { get { return path.Is_5_到达中上位置; } }
        public bool Is_5_离开中上位置 { get { return path.Is_5_离开中上位置; } }

        public Ctrl(float _hp, Vector2 _spd) { init.c = new Crystal(_hp, _spd); }

        public void Init()
        {
            BaseInit();
            init.Init(EBrkType.b1);
            init.c.Init();
            init.b_06_2way.Init();
            init.b_07_4way.Init();
            init.b_05_光球跟踪.Init();
        }

        public void Draw()
        {
            init.ElpsTime += MovTimeHlp.TElps;
            init.c.Draw();
            if (Is_0_到达中上位置) init.b_06_2way.Draw(init.c.RealPos, init.c.IsHp0);
            if (Is_1_到达左上位置) init.b_07_4way.Draw(init.c.RealPos, init.c.IsHp0);
            if (Is_4_到达右上位置) init.b_05_光球跟踪.Draw(init.c.RealPos, init.c.IsHp0);
        }
    }
}
