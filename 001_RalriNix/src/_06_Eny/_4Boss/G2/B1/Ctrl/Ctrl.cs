/*
 * Runs one boss fight: Init builds the boss's path and forty-two bullet patterns, and Ctrl drives
 * them frame by frame. Ctrl.Init calls BaseInit and then InitPrm, which is the only place p1 is
 * assigned, so it must run before Ctrl.Draw or hpP1 reads through a null p1. Each Draw advances
 * the fight timer while the boss lives, draws the HP bar, updates and draws the path, and then,
 * when BaseDraw allows, opens pattern groups as the path reports segments reached. Every open
 * pattern receives the boss's current position and HP-zero flag on each frame.
 */
#region using

using RalriNix._043_FA._1;
using AldeRen;
using RalriNix._06_Eny;
using Microsoft.Xna.Framework;

#endregion

namespace RalriNix._06_Eny._4Boss.G2.B1.Ctrl
{
    using Blt = RalriNix._06_Eny._4Boss.G2.B1.Ctrl; // the patterns Init holds are the controllers of this namespace
    /// <summary>
    /// Holds the path p1 and seven groups of six pattern instances. Each field is its own object,
    /// so every group keeps separate state even where two fields share a type.
    /// </summary>
    public class Init : InitBase
    {
        public Path.Path p1;

        /// <summary>
        /// InitPrm creates a new path and sets its base score to S05000, so this must be called
        /// after InitPrm for the zero score to stay.
        /// </summary>
        public void SetScore0_p1()
        {
            p1.eny1.faCtrl.BaseScore = Score.S00000;
        }


        public const int bltGrpCount = 30;

        public float EnyItv =0.22f;

        #region Blt Init
             /// <summary>
             /// Each group has the slots _1, _2, 3L, 3R, 4_18 and 4_36. The types in _1 and _2
             /// alternate between groups: odd groups put NewBlt1 before NewBlt2, and even groups
             /// reverse them.
             /// </summary>
             public Blt.NewBlt1  blt_g1_1     = new Blt.NewBlt1();
             public Blt.NewBlt2  blt_g1_2     = new Blt.NewBlt2();
             public Blt.NewBlt3L blt_g1_3L    = new Blt.NewBlt3L();
             public Blt.NewBlt3R blt_g1_3R    = new Blt.NewBlt3R();
             public Blt.NewBlt4_18 blt_g1_4_18 = new Blt.NewBlt4_18();
             public Blt.NewBlt4_36 blt_g1_4_36 = new Blt.NewBlt4_36();

             public Blt.NewBlt2  blt_g2_1     = new Blt.NewBlt2();
             public Blt.NewBlt1  blt_g2_2     = new Blt.NewBlt1();
             public Blt.NewBlt3L blt_g2_3L    = new Blt.NewBlt3L();
             public Blt.NewBlt3R blt_g2_3R    = new Blt.NewBlt3R();
             public Blt.NewBlt4_18 blt_g2_4_18 = new Blt.NewBlt4_18();
             public Blt.NewBlt4_36 blt_g2_4_36 = new Blt.NewBlt4_36();

             public Blt.NewBlt1  blt_g3_1     = new Blt.NewBlt1();
             public Blt.NewBlt2  blt_g3_2     = new Blt.NewBlt2();
             public Blt.NewBlt3L blt_g3_3L    = new Blt.NewBlt3L();
             public Blt.NewBlt3R blt_g3_3R    = new Blt.NewBlt3R();
             public Blt.NewBlt4_18 blt_g3_4_18 = new Blt.NewBlt4_18();
             public Blt.NewBlt4_36 blt_g3_4_36 = new Blt.NewBlt4_36();

             public Blt.NewBlt2  blt_g4_1 = new Blt.NewBlt2();
             public Blt.NewBlt1  blt_g4_2 = new Blt.NewBlt1();
             public Blt.NewBlt3L blt_g4_3L = new Blt.NewBlt3L();
             public Blt.NewBlt3R blt_g4_3R = new Blt.NewBlt3R();
             public Blt.NewBlt4_18 blt_g4_4_18 = new Blt.NewBlt4_18();
             public Blt.NewBlt4_36 blt_g4_4_36 = new Blt.NewBlt4_36();

             public Blt.NewBlt1  blt_g5_1 = new Blt.NewBlt1();
             public Blt.NewBlt2  blt_g5_2 = new Blt.NewBlt2();
             public Blt.NewBlt3L blt_g5_3L = new Blt.NewBlt3L();
             public Blt.NewBlt3R blt_g5_3R = new Blt.NewBlt3R();
             public Blt.NewBlt4_18 blt_g5_4_18 = new Blt.NewBlt4_18();
             public Blt.NewBlt4_36 blt_g5_4_36 = new Blt.NewBlt4_36();


             public Blt.NewBlt2  blt_g6_1     = new Blt.NewBlt2();
             public Blt.NewBlt1  blt_g6_2     = new Blt.NewBlt1();
             public Blt.NewBlt3L blt_g6_3L    = new Blt.NewBlt3L();
             public Blt.NewBlt3R blt_g6_3R    = new Blt.NewBlt3R();
             public Blt.NewBlt4_18 blt_g6_4_18 = new Blt.NewBlt4_18();
             public Blt.NewBlt4_36 blt_g6_4_36 = new Blt.NewBlt4_36();

             public Blt.NewBlt1  blt_g7_1     = new Blt.NewBlt1();
             public Blt.NewBlt2  blt_g7_2     = new Blt.NewBlt2();
             public Blt.NewBlt3L blt_g7_3L    = new Blt.NewBlt3L();
             public Blt.NewBlt3R blt_g7_3R    = new Blt.NewBlt3R();
             public Blt.NewBlt4_18 blt_g7_4_18 = new Blt.NewBlt4_18();
             public Blt.NewBlt4_36 blt_g7_4_36 = new Blt.NewBlt4_36();
        #endregion


        /// <summary>
        /// Creates p1 from an FA1_太空巨蜂 built with Hp.G2B1, calls SetNoAddBlts, sets the base score
        /// to S05000, then calls Init on all 42 patterns. Calling it again replaces the path and
        /// re-runs Init on every pattern.
        /// </summary>
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend)
        {
            #region Blt Init
                    Init(_brk);
                    p1 = new Path.Path(new FA1_太空巨蜂(Hp.G2B1).fa, _spd, 0, _amend);

                    p1.SetNoAddBlts();
                    p1.eny1.faCtrl.BaseScore = Score.S05000;
                    blt_g1_1   .Init();
                    blt_g1_2   .Init();
                    blt_g1_3L  .Init();
                    blt_g1_3R  .Init();
                    blt_g1_4_18.Init();
                    blt_g1_4_36.Init();

                    blt_g2_1   .Init();
                    blt_g2_2   .Init();
                    blt_g2_3L  .Init();
                    blt_g2_3R  .Init();
                    blt_g2_4_18.Init();
                    blt_g2_4_36.Init();

                    blt_g3_1   .Init();
                    blt_g3_2   .Init();
                    blt_g3_3L  .Init();
                    blt_g3_3R  .Init();
                    blt_g3_4_18.Init();
                    blt_g3_4_36.Init();

                    blt_g4_1   .Init();
                    blt_g4_2   .Init();
                    blt_g4_3L  .Init();
                    blt_g4_3R  .Init();
                    blt_g4_4_18.Init();
                    blt_g4_4_36.Init();

                    blt_g5_1   .Init();
                    blt_g5_2   .Init();
                    blt_g5_3L  .Init();
                    blt_g5_3R  .Init();
                    blt_g5_4_18.Init();
                    blt_g5_4_36.Init();

                    blt_g6_1   .Init();
                    blt_g6_2   .Init();
                    blt_g6_3L  .Init();
                    blt_g6_3R  .Init();
                    blt_g6_4_18.Init();
                    blt_g6_4_36.Init();

                    blt_g7_1   .Init();
                    blt_g7_2   .Init();
                    blt_g7_3L  .Init();
                    blt_g7_3R  .Init();
                    blt_g7_4_18.Init();
                    blt_g7_4_36.Init();
                    #endregion

        }

    }


    public class Ctrl : CtrlBase
    {
        const float bltGrpLmt = 1.55f;
        /// <summary>
        /// Reads the live HP of the path's enemy, so it depends on InitPrm having assigned p1.
        /// </summary>
        float hpP1
        {
            get { return init.p1.eny1.HP; }
        }

        public Init init = new Init();


        /// <summary>
        /// The order matters: BaseInit runs first, then InitPrm builds the path and patterns that
        /// Draw depends on.
        /// </summary>
        public void Init(float _hp, EBrkType _brk, Vector2 _spd, Vector2 _amend)
        {
            BaseInit();
            init.InitPrm(_hp,  _brk, _spd,_amend);
        }

        public void Draw()
        {
            // The fight timer counts only while the enemy has HP left and its path is not over, so
            // it stops on defeat or when the route ends.
            if (init.p1.IsHp0 == false && init.p1.IsOver == false) init.ElpsTime += MovTimeHlp.TElps;
            Game1.bossHp.Draw_G2B1(hpP1);

            // The path is updated before the HP check and before any pattern draws, so the
            // patterns read RealPos and IsReach after this frame's Update.
            init.p1.Update();
            init.p1.Draw_HPCheck(init.eBrkType);



            // Patterns run only on frames where BaseDraw returns true, and the groups are visited
            // in order from 1 to 7.
            if (BaseDraw())
            {
                Draw_Blt1();
                Draw_Blt2();
                Draw_Blt3();
                Draw_Blt4();
                Draw_Blt5();
                Draw_Blt6();
                Draw_Blt7();
            }

        }



        /// <summary>
        /// Opens the first group at path segments 1, 4, 7, 10 and 11. Counting in the order
        /// makePath adds segments, 0 to 2 form the approach and each loop takes 15 (the first loop
        /// is 3 to 17), so segment 4 is the first loop's second leg, (405, 59) to (439, 77).
        /// </summary>
        void Draw_Blt1()
        {
            // The pattern draws on every frame this flag is true, and each time it receives the
            // boss's current RealPos rather than the point where the flag first turned on.
            if (init.p1.Path1.IsReach[1])
                init.blt_g1_1.Draw(init.p1.RealPos, init.p1.IsHp0);


            if (init.p1.Path1.IsReach[4])
                init.blt_g1_2.Draw(init.p1.RealPos, init.p1.IsHp0);


            // 3L and 3R share one flag, so they start on the same frame.
            if (init.p1.Path1.IsReach[7])
            {
                init.blt_g1_3L.Draw(init.p1.RealPos, init.p1.IsHp0);
                init.blt_g1_3R.Draw(init.p1.RealPos, init.p1.IsHp0);
            }


            if (init.p1.Path1.IsReach[10])
                init.blt_g1_4_18.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[11])
                init.blt_g1_4_36.Draw(init.p1.RealPos, init.p1.IsHp0);
        }

        /// <summary>
        /// This group spans two loops: 16 and 17 are the last two segments of the first loop, while
        /// 22, 24 and 25 fall in the second loop, which covers 18 to 32.
        /// </summary>
        void Draw_Blt2()
        {
            if (init.p1.Path1.IsReach[16])
                init.blt_g2_1.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[17])
                init.blt_g2_2.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[22])
            {
                init.blt_g2_3L.Draw(init.p1.RealPos, init.p1.IsHp0);
                init.blt_g2_3R.Draw(init.p1.RealPos, init.p1.IsHp0);
            }


            if (init.p1.Path1.IsReach[24])
                init.blt_g2_4_18.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[25])
                init.blt_g2_4_36.Draw(init.p1.RealPos, init.p1.IsHp0);
        }

        /// <summary>
        /// Segments 29 and 30 close the second loop, and 33 to 37 open the third loop (33 to 47).
        /// </summary>
        void Draw_Blt3()
        {
            if (init.p1.Path1.IsReach[29])
                init.blt_g3_1.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[30])
                init.blt_g3_2.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[33])
            {
                init.blt_g3_3L.Draw(init.p1.RealPos, init.p1.IsHp0);
                init.blt_g3_3R.Draw(init.p1.RealPos, init.p1.IsHp0);
            }


            if (init.p1.Path1.IsReach[34])
                init.blt_g3_4_18.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[37])
                init.blt_g3_4_36.Draw(init.p1.RealPos, init.p1.IsHp0);
        }

        /// <summary>
        /// All five gates fall inside the third loop, from 39 to 47.
        /// </summary>
        void Draw_Blt4()
        {
            if (init.p1.Path1.IsReach[39])
                init.blt_g4_1.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[40])
                init.blt_g4_2.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[44])
            {
                init.blt_g4_3L.Draw(init.p1.RealPos, init.p1.IsHp0);
                init.blt_g4_3R.Draw(init.p1.RealPos, init.p1.IsHp0);
            }


            if (init.p1.Path1.IsReach[46])
                init.blt_g4_4_18.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[47])
                init.blt_g4_4_36.Draw(init.p1.RealPos, init.p1.IsHp0);
        }

        /// <summary>
        /// All five gates fall inside the fourth loop, which covers 48 to 62.
        /// </summary>
        void Draw_Blt5()
        {
            if (init.p1.Path1.IsReach[50])
                init.blt_g5_1.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[51])
                init.blt_g5_2.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[53])
            {
                init.blt_g5_3L.Draw(init.p1.RealPos, init.p1.IsHp0);
                init.blt_g5_3R.Draw(init.p1.RealPos, init.p1.IsHp0);
            }


            if (init.p1.Path1.IsReach[55])
                init.blt_g5_4_18.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[57])
                init.blt_g5_4_36.Draw(init.p1.RealPos, init.p1.IsHp0);
        }

        /// <summary>
        /// Segments 59 and 62 end the fourth loop, and 65 to 71 fall in the fifth loop (63 to 77).
        /// </summary>
        void Draw_Blt6()
        {
            if (init.p1.Path1.IsReach[59])
                init.blt_g6_1.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[62])
                init.blt_g6_2.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[65])
            {
                init.blt_g6_3L.Draw(init.p1.RealPos, init.p1.IsHp0);
                init.blt_g6_3R.Draw(init.p1.RealPos, init.p1.IsHp0);
            }


            if (init.p1.Path1.IsReach[68])
                init.blt_g6_4_18.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[71])
                init.blt_g6_4_36.Draw(init.p1.RealPos, init.p1.IsHp0);
        }

        /// <summary>
        /// This group reaches segment 81, inside the sixth loop (78 to 92). makePath adds 93
        /// segments, so no index used here runs past the end.
        /// </summary>
        void Draw_Blt7()
        {
            if (init.p1.Path1.IsReach[74])
                init.blt_g7_1.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[75])
                init.blt_g7_2.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[77])
            {
                init.blt_g7_3L.Draw(init.p1.RealPos, init.p1.IsHp0);
                init.blt_g7_3R.Draw(init.p1.RealPos, init.p1.IsHp0);
            }


            if (init.p1.Path1.IsReach[80])
                init.blt_g7_4_18.Draw(init.p1.RealPos, init.p1.IsHp0);

            if (init.p1.Path1.IsReach[81])
                init.blt_g7_4_36.Draw(init.p1.RealPos, init.p1.IsHp0);
        }
        /// <summary>
        /// Draws a yellow label at the boss's current position, scaled by Res.V2. The int overload
        /// matches it except that it converts the number with ToString.
        /// </summary>
        void DrawText(string _t)
        {
            Game1.Ctt.c.DrawT(Game1.sbBltA, _t, init.p1.RealPos,
            Color.Yellow, 1 * Res.V2);
        }
        void DrawText(int _t)
        {
            Game1.Ctt.c.DrawT(Game1.sbBltA, _t.ToString(), init.p1.RealPos,
            Color.Yellow, 1 * Res.V2);
        }
    }
}
