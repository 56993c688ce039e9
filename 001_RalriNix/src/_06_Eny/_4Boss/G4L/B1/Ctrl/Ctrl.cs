using Microsoft.Xna.Framework;
using AldeRen;

namespace RalriNix._06_Eny._4Boss.G4L.B1.Ctrl
{
    using Crystal = RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Ctrl.Eny.Crystal;

    /// <summary>
    /// The boss is the guide crystal (its outer ring takes the hits) and the twelve patterns of
    /// B3_1 to B3_6 and B4_1 to B4_6, fired one after another.
    /// </summary>
    public class Init : InitBase
    {
        /// <summary> Launch scatter (times Res.W) of the B3_5 and B3_6 waves. </summary>
        public static float AdjPrm_T3_Rnd5 = 30f;
        public static float AdjPrm_T3_Rnd6 = 60f;

        const int count = 10;
        public Crystal c = new Crystal();
        public IBlt[] blts;
        public System.Action[] inits;
        public int step;

        public Init()
        {
            B3_1 b1 = new B3_1(count); B3_2 b2 = new B3_2(count); B3_3 b3 = new B3_3(count);
            B3_4 b4 = new B3_4(count); B3_5 b5 = new B3_5(count); B3_6 b6 = new B3_6(count);
            B4_1 b7 = new B4_1(count); B4_2 b8 = new B4_2(count); B4_3 b9 = new B4_3(count);
            B4_4 b10 = new B4_4(count); B4_5 b11 = new B4_5(count); B4_6 b12 = new B4_6(count);
            blts = new IBlt[] { b1, b2, b3, b4, b5, b6, b7, b8, b9, b10, b11, b12 };
            inits = new System.Action[] { b1.Init, b2.Init, b3.Init, b4.Init, b5.Init, b6.Init,
                b7.Init, b8.Init, b9.Init, b10.Init, b11.Init, b12.Init };
        }

        public void InitPrm(float _hp, EBrkType _brk)
        {
            Init(_brk);
            c.Init();
            c.path_引导水晶外围.eny1.HP = c.path_引导水晶外围.eny1.HPMax = _hp;
            step = 0;
            foreach (System.Action i in inits) i();
        }

        /// <summary> A timeout ends the boss without a kill bonus: neither crystal scores. </summary>
        public void SetScore0_p1()
        {
            c.path_引导水晶.eny1.faCtrl.BaseScore = Score.S00000;
            c.path_引导水晶外围.eny1.faCtrl.BaseScore = Score.S00000;
        }
    }

    public class Ctrl : CtrlBase
    {
        public Init init = new Init();
        float hp;

        public Ctrl(float _hp, Vector2 _spd) { hp = _hp; }

        public void Init()
        {
            BaseInit();
            init.InitPrm(hp, EBrkType.b1);
        }

        public void Draw()
        {
            init.ElpsTime += MovTimeHlp.TElps;
            Draw_Eny();
            if (!BaseDraw()) return;

            // The pattern in play runs until it is over; the next one then starts, and after the
            // last the first starts again.
            IBlt b = init.blts[init.step];
            b.Draw(init.c.path_引导水晶.RealPos, init.c.IsHp0);
            if (((BltBase)b).IsOver && !init.c.IsHp0)
            {
                init.step = (init.step + 1) % init.blts.Length;
                init.inits[init.step]();
            }
        }

        void Draw_Eny()
        {
            // The stage's timeout zeroes the guide crystal; the ring, which decides the end, follows.
            if (init.c.path_引导水晶.eny1.HP <= 0) init.c.path_引导水晶外围.eny1.HP = 0;
            init.c.path_引导水晶.Update();
            init.c.path_引导水晶.Draw_HPCheck(init.eBrkType);
            init.c.path_地球.Update();
            init.c.path_地球.Draw_HPCheck(init.eBrkType);
            init.c.path_引导水晶外围.Update();
            init.c.path_引导水晶外围.Draw_HPCheck(init.eBrkType);
            init.c.ptc中心.Draw(Game1.sbBltA, init.c.path_引导水晶.RealPos);
            init.c.ptc圆.Draw(Game1.sbBltA, init.c.path_引导水晶.RealPos);
            if (init.c.path_引导水晶外围.IsHp0)
            {
                init.c.path_引导水晶.IsHp0 = true;
                init.c.path_引导水晶.eny1.HP = 0;
                init.c.path_地球.IsHp0 = true;
                init.c.ptc圆.IsOver = true;
                init.c.ptc中心.IsOver = true;
            }
        }
    }
}
