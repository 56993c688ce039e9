/*
 * Creates 39 game components, keeps each in a public field, and registers each with the game's
 * Components collection. Only the constructor creates them. It counts a draw-order value down from
 * 98 and passes it to private helpers. Each helper constructs one kind of component, sets its
 * DrawOrder, calls Initialize and then Init, and adds it to the game. Init and SetOverAll later
 * send one call to every stored component, so they need the constructor to have run first. XNA
 * draws components in ascending DrawOrder, so the controllers at 98 down to 93 are drawn over the
 * rest, and _81_Gear, at 81, under all of them.
 */
namespace RalriNix._09_BG
{
    using Microsoft.Xna.Framework;

    namespace _2Comp_Ctrl
    {
        /// <summary>
        /// Keeps a reference to every component it adds to Game.Components, so that Init and
        /// SetOverAll can reach them again without searching that collection.
        /// </summary>
        public class BG01
        {
            /// <summary>
            /// Six controllers alternating between the _1BToTran and _1TranToB types. The
            /// constructor gives them draw orders 98, 97, 96, 95, 94 and 93, in field order.
            /// </summary>
            public RalriNix._09_BG._1Comp._1BToTran.Ctrl _01_1_黑To透明;
            public RalriNix._09_BG._1Comp._1TranToB.Ctrl _01_2_透明To黑;
            public RalriNix._09_BG._1Comp._1BToTran.Ctrl _01_3_黑To透明;
            public RalriNix._09_BG._1Comp._1TranToB.Ctrl _01_4_透明To黑;
            public RalriNix._09_BG._1Comp._1BToTran.Ctrl _01_5_黑To透明;
            public RalriNix._09_BG._1Comp._1TranToB.Ctrl _01_99_透明To黑;

            /// <summary>
            /// Set up with draw order 92, the same value as _04_eny3.
            /// </summary>
            public RalriNix._09_BG._1Comp.G1._89_Arrow.Ctrl _06_Arrow;
            /// <summary>
            /// _04_dragon_01 to _04_dragon_11 each use a different one of eleven EN types.
            /// _04_dragon_21 to _04_dragon_31 reuse the same eleven types in the same sequence, so
            /// _04_dragon_21 has the same type as _04_dragon_01.
            /// </summary>
            public RalriNix._06_Eny._6BGEny.BG01_1V2._01.EN _04_dragon_01;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._02.EN _04_dragon_02;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._03.EN _04_dragon_03;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._04.EN _04_dragon_04;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._05.EN _04_dragon_05;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._06.EN _04_dragon_06;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._07.EN _04_dragon_07;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._08.EN _04_dragon_08;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._09.EN _04_dragon_09;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._10.EN _04_dragon_10;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._11.EN _04_dragon_11;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._01.EN _04_dragon_21;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._02.EN _04_dragon_22;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._03.EN _04_dragon_23;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._04.EN _04_dragon_24;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._05.EN _04_dragon_25;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._06.EN _04_dragon_26;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._07.EN _04_dragon_27;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._08.EN _04_dragon_28;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._09.EN _04_dragon_29;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._10.EN _04_dragon_30;
            public RalriNix._06_Eny._6BGEny.BG01_1V2._11.EN _04_dragon_31;
            /// <summary>
            /// The only instances of the BG01_2V2 and BG01_3V2 EN types here. They are set up with
            /// Init(0), but Init() later passes 1.
            /// </summary>
            public RalriNix._06_Eny._6BGEny.BG01_2V2._01.EN _04_eny2;
            public RalriNix._06_Eny._6BGEny.BG01_3V2._01.EN _04_eny3;

            /// <summary>
            /// Set up with draw order 91.
            /// </summary>
            public RalriNix._09_BG._1Comp.G1._88_Gear.Ctrl _06_Gear;
            /// <summary>
            /// 左下右上雲
            /// </summary>
            public RalriNix._09_BG._1Comp.G1._85_左下右上云.Ctrl _09_左下右上云;
            /// <summary>
            /// 下雲
            /// </summary>
            public RalriNix._09_BG._1Comp.G1._84_下云.Ctrl _10_下云;
            /// <summary>
            /// 底層淡雲
            /// </summary>
            public RalriNix._09_BG._1Comp.G1._83_底层淡云.Ctrl _11_底层淡云;
            /// <summary>
            /// Both tear layers are built by BG01V2_83_TearsOfLuna_Slow and always get draw order
            /// 83.
            /// </summary>
            public RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Fast.Ctrl _83_TearsOfLuna_Fast;
            public RalriNix._09_BG._1Comp.G1._83_TearsOfLuna_Slow.Ctrl _83_TearsOfLuna_Slow;
            /// <summary>
            /// 3D背景
            /// </summary>
            public RalriNix._09_BG._1Comp.G1._82_3DBackground.Ctrl _82_3DBg;
            /// <summary>
            /// Always gets draw order 81, the lowest here, so it is drawn before, and under, every
            /// other component in this class.
            /// </summary>
            public RalriNix._09_BG._1Comp.G1._81_Gear.Ctrl _81_Gear;

            /// <summary>
            /// Every field is assigned here, so Init and SetOverAll find no null field unless a
            /// caller overwrites one of these public fields.
            /// </summary>
            public BG01(Game1 _g)
            {
                // Starts at 99 so that the first pre-decrement hands 98 to the first helper. Each
                // --_order lowers the value before the call; a plain _order reuses the previous
                // value.
                int _order = 99;
                BG01V2_01_1_黑To透明(_g, --_order);
                BG01V2_01_2_透明To黑(_g, --_order);
                BG01V2_01_3_黑To透明(_g, --_order);
                BG01V2_01_4_透明To黑(_g, --_order);
                BG01V2_01_5_黑To透明(_g, --_order);
                BG01V2_04_99_透明To黑(_g, --_order);
                // No decrement, so both dragon sets and _04_eny2 share draw order 93 with
                // _01_99_透明To黑, the controller set up just before them.
                BG01V2_04_Dragon1(_g, _order);
                BG01V2_04_Dragon2(_g, _order);
                BG01V2_04_蝙蝠(_g, _order);
                // 92, which _06_Arrow on the next line reuses. The calls after it get 91, 90, 89,
                // 88 and 87.
                BG01V2_04_索伦之眼(_g, --_order);
                BG01V2_06_Arrow(_g, _order);
                BG01V2_06_Gear(_g, --_order);
                BG01V2_09_左下右上云(_g, --_order);
                BG01V2_10_下云(_g, --_order);
                BG01V2_11_底层淡云(_g, --_order);
                BG01V2_82_3DBg(_g, --_order);
                // The helper receives 86, but it sets DrawOrder to 83 on both tear components
                // instead.
                BG01V2_83_TearsOfLuna_Slow(_g, --_order);
                // The helper receives 85, but it sets DrawOrder to 81.
                BG01V2_81_Gear(_g, --_order);
            }

            /// <summary>
            /// Each helper follows the same steps: construct with the game, set DrawOrder, call
            /// Initialize, call Init, then add to Game.Components. The game loop only reaches a
            /// component through that collection, so adding it last means it is first updated or
            /// drawn after it has been set up. Changing the step order in one helper would make it
            /// differ from the others.
            /// </summary>
            private void BG01V2_01_1_黑To透明(Game1 _g, int _order)
            {
                // Keeping the reference in a field is what lets Init and SetOverAll reach this
                // component later.
                this._01_1_黑To透明 = new RalriNix._09_BG._1Comp._1BToTran.Ctrl(_g);
                this._01_1_黑To透明.DrawOrder = _order;
                this._01_1_黑To透明.Initialize();
                this._01_1_黑To透明.Init();
                _g.Components.Add(this._01_1_黑To透明);
            }

            /// <summary>
            /// Fills the second controller, which is a _1TranToB type, at draw order 97.
            /// </summary>
            private void BG01V2_01_2_透明To黑(Game1 _g, int _order)
            {
                this._01_2_透明To黑 = new RalriNix._09_BG._1Comp._1TranToB.Ctrl(_g);
                this._01_2_透明To黑.DrawOrder = _order;
                this._01_2_透明To黑.Initialize();
                this._01_2_透明To黑.Init();
                _g.Components.Add(this._01_2_透明To黑);
            }

            /// <summary>
            /// Fills the third controller, a _1BToTran type, at draw order 96.
            /// </summary>
            private void BG01V2_01_3_黑To透明(Game1 _g, int _order)
            {
                this._01_3_黑To透明 = new RalriNix._09_BG._1Comp._1BToTran.Ctrl(_g);
                this._01_3_黑To透明.DrawOrder = _order;
                this._01_3_黑To透明.Initialize();
                this._01_3_黑To透明.Init();
                _g.Components.Add(this._01_3_黑To透明);
            }

            /// <summary>
            /// Fills the fourth controller, a _1TranToB type, at draw order 95.
            /// </summary>
            private void BG01V2_01_4_透明To黑(Game1 _g, int _order)
            {
                this._01_4_透明To黑 = new RalriNix._09_BG._1Comp._1TranToB.Ctrl(_g);
                this._01_4_透明To黑.DrawOrder = _order;
                this._01_4_透明To黑.Initialize();
                this._01_4_透明To黑.Init();
                _g.Components.Add(this._01_4_透明To黑);
            }

            /// <summary>
            /// Fills the fifth controller, a _1BToTran type, at draw order 94.
            /// </summary>
            private void BG01V2_01_5_黑To透明(Game1 _g, int _order)
            {
                this._01_5_黑To透明 = new RalriNix._09_BG._1Comp._1BToTran.Ctrl(_g);
                this._01_5_黑To透明.DrawOrder = _order;
                this._01_5_黑To透明.Initialize();
                this._01_5_黑To透明.Init();
                _g.Components.Add(this._01_5_黑To透明);
            }


            /// <summary>
            /// Fills the field _01_99_透明To黑, the sixth controller, at draw order 93. The
            /// constructor calls it just before the dragon helpers, which reuse that same value.
            /// </summary>
            private void BG01V2_04_99_透明To黑(Game1 _g, int _order)
            {
                this._01_99_透明To黑 = new RalriNix._09_BG._1Comp._1TranToB.Ctrl(_g);
                this._01_99_透明To黑.DrawOrder = _order;
                this._01_99_透明To黑.Initialize();
                this._01_99_透明To黑.Init();
                _g.Components.Add(this._01_99_透明To黑);
            }

            /// <summary>
            /// Builds one instance of each of the eleven BG01_1V2 EN types, all with the same draw
            /// order and the same Init(1, 0, 0) arguments. They are added in type order 01 to 11.
            /// </summary>
            private void BG01V2_04_Dragon1(Game1 _g, int _order)
            {
                this._04_dragon_01 = new RalriNix._06_Eny._6BGEny.BG01_1V2._01.EN(_g);
                this._04_dragon_01.DrawOrder = _order;
                this._04_dragon_01.Initialize();
                this._04_dragon_01.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_01);

                this._04_dragon_02 = new RalriNix._06_Eny._6BGEny.BG01_1V2._02.EN(_g);
                this._04_dragon_02.DrawOrder = _order;
                this._04_dragon_02.Initialize();
                this._04_dragon_02.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_02);

                // Written without the RalriNix prefix. Inside namespace RalriNix._09_BG, the name
                // _06_Eny still resolves to RalriNix._06_Eny, so this is the same type path as on
                // the other lines.
                this._04_dragon_03 = new _06_Eny._6BGEny.BG01_1V2._03.EN(_g);
                this._04_dragon_03.DrawOrder = _order;
                this._04_dragon_03.Initialize();
                this._04_dragon_03.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_03);

                this._04_dragon_04 = new RalriNix._06_Eny._6BGEny.BG01_1V2._04.EN(_g);
                this._04_dragon_04.DrawOrder = _order;
                this._04_dragon_04.Initialize();
                this._04_dragon_04.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_04);

                this._04_dragon_05 = new RalriNix._06_Eny._6BGEny.BG01_1V2._05.EN(_g);
                this._04_dragon_05.DrawOrder = _order;
                this._04_dragon_05.Initialize();
                this._04_dragon_05.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_05);

                this._04_dragon_06 = new RalriNix._06_Eny._6BGEny.BG01_1V2._06.EN(_g);
                this._04_dragon_06.DrawOrder = _order;
                this._04_dragon_06.Initialize();
                this._04_dragon_06.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_06);

                this._04_dragon_07 = new RalriNix._06_Eny._6BGEny.BG01_1V2._07.EN(_g);
                this._04_dragon_07.DrawOrder = _order;
                this._04_dragon_07.Initialize();
                this._04_dragon_07.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_07);

                this._04_dragon_08 = new RalriNix._06_Eny._6BGEny.BG01_1V2._08.EN(_g);
                this._04_dragon_08.DrawOrder = _order;
                this._04_dragon_08.Initialize();
                this._04_dragon_08.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_08);

                this._04_dragon_09 = new RalriNix._06_Eny._6BGEny.BG01_1V2._09.EN(_g);
                this._04_dragon_09.DrawOrder = _order;
                this._04_dragon_09.Initialize();
                this._04_dragon_09.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_09);

                this._04_dragon_10 = new RalriNix._06_Eny._6BGEny.BG01_1V2._10.EN(_g);
                this._04_dragon_10.DrawOrder = _order;
                this._04_dragon_10.Initialize();
                this._04_dragon_10.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_10);

                this._04_dragon_11 = new RalriNix._06_Eny._6BGEny.BG01_1V2._11.EN(_g);
                this._04_dragon_11.DrawOrder = _order;
                this._04_dragon_11.Initialize();
                this._04_dragon_11.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_11);
            }

            /// <summary>
            /// Builds a second instance of each of the same eleven types into _04_dragon_21 to
            /// _04_dragon_31, with the same draw order and Init arguments as BG01V2_04_Dragon1.
            /// This gives two instances of every type, set up the same way.
            /// </summary>
            private void BG01V2_04_Dragon2(Game1 _g, int _order)
            {
                this._04_dragon_21 = new RalriNix._06_Eny._6BGEny.BG01_1V2._01.EN(_g);
                this._04_dragon_21.DrawOrder = _order;
                this._04_dragon_21.Initialize();
                this._04_dragon_21.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_21);

                this._04_dragon_22 = new RalriNix._06_Eny._6BGEny.BG01_1V2._02.EN(_g);
                this._04_dragon_22.DrawOrder = _order;
                this._04_dragon_22.Initialize();
                this._04_dragon_22.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_22);

                this._04_dragon_23 = new RalriNix._06_Eny._6BGEny.BG01_1V2._03.EN(_g);
                this._04_dragon_23.DrawOrder = _order;
                this._04_dragon_23.Initialize();
                this._04_dragon_23.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_23);

                this._04_dragon_24 = new RalriNix._06_Eny._6BGEny.BG01_1V2._04.EN(_g);
                this._04_dragon_24.DrawOrder = _order;
                this._04_dragon_24.Initialize();
                this._04_dragon_24.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_24);

                this._04_dragon_25 = new RalriNix._06_Eny._6BGEny.BG01_1V2._05.EN(_g);
                this._04_dragon_25.DrawOrder = _order;
                this._04_dragon_25.Initialize();
                this._04_dragon_25.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_25);

                this._04_dragon_26 = new RalriNix._06_Eny._6BGEny.BG01_1V2._06.EN(_g);
                this._04_dragon_26.DrawOrder = _order;
                this._04_dragon_26.Initialize();
                this._04_dragon_26.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_26);

                this._04_dragon_27 = new RalriNix._06_Eny._6BGEny.BG01_1V2._07.EN(_g);
                this._04_dragon_27.DrawOrder = _order;
                this._04_dragon_27.Initialize();
                this._04_dragon_27.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_27);

                this._04_dragon_28 = new RalriNix._06_Eny._6BGEny.BG01_1V2._08.EN(_g);
                this._04_dragon_28.DrawOrder = _order;
                this._04_dragon_28.Initialize();
                this._04_dragon_28.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_28);

                this._04_dragon_29 = new RalriNix._06_Eny._6BGEny.BG01_1V2._09.EN(_g);
                this._04_dragon_29.DrawOrder = _order;
                this._04_dragon_29.Initialize();
                this._04_dragon_29.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_29);

                this._04_dragon_30 = new RalriNix._06_Eny._6BGEny.BG01_1V2._10.EN(_g);
                this._04_dragon_30.DrawOrder = _order;
                this._04_dragon_30.Initialize();
                this._04_dragon_30.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_30);

                this._04_dragon_31 = new RalriNix._06_Eny._6BGEny.BG01_1V2._11.EN(_g);
                this._04_dragon_31.DrawOrder = _order;
                this._04_dragon_31.Initialize();
                this._04_dragon_31.Init(1, 0, 0);
                _g.Components.Add(this._04_dragon_31);
            }

            /// <summary>
            /// Receives the same draw order as the dragons (93), because the constructor does not
            /// decrement before this call.
            /// </summary>
            private void BG01V2_04_蝙蝠(Game1 _g, int _order)
            {
                this._04_eny2 = new _06_Eny._6BGEny.BG01_2V2._01.EN(_g);
                this._04_eny2.DrawOrder = _order;
                this._04_eny2.Initialize();
                // Passes 0 here, while Init() passes 1 to this component.
                this._04_eny2.Init(0);
                _g.Components.Add(this._04_eny2);
            }

            /// <summary>
            /// The first helper after the dragons to get a new draw order (92).
            /// </summary>
            private void BG01V2_04_索伦之眼(Game1 _g, int _order)
            {
                this._04_eny3 = new _06_Eny._6BGEny.BG01_3V2._01.EN(_g);
                this._04_eny3.DrawOrder = _order;
                this._04_eny3.Initialize();
                // As with _04_eny2, passes 0 here, while Init() passes 1.
                this._04_eny3.Init(0);
                _g.Components.Add(this._04_eny3);
            }

            /// <summary>
            /// Shares draw order 92 with _04_eny3, because the constructor passes _order here
            /// without decrementing.
            /// </summary>
            private void BG01V2_06_Arrow(Game1 _g, int _order)
            {
                // The relative name _09_BG resolves to RalriNix._09_BG from inside this namespace.
                this._06_Arrow = new _09_BG._1Comp.G1._89_Arrow.Ctrl(_g);
                this._06_Arrow.DrawOrder = _order;
                this._06_Arrow.Initialize();
                this._06_Arrow.Init();
                _g.Components.Add(this._06_Arrow);
            }

            /// <summary>
            /// Draw order 91, set up after the arrow at 92.
            /// </summary>
            private void BG01V2_06_Gear(Game1 _g, int _order)
            {
                this._06_Gear = new _09_BG._1Comp.G1._88_Gear.Ctrl(_g);
                this._06_Gear.DrawOrder = _order;
                this._06_Gear.Initialize();
                this._06_Gear.Init();
                _g.Components.Add(this._06_Gear);
            }

            /// <summary>
            /// 左下右上雲
            /// </summary>
            private void BG01V2_09_左下右上云(Game1 _g, int _order)
            {
                this._09_左下右上云 = new _09_BG._1Comp.G1._85_左下右上云.Ctrl(_g);
                this._09_左下右上云.DrawOrder = _order;
                this._09_左下右上云.Initialize();
                this._09_左下右上云.Init();
                _g.Components.Add(this._09_左下右上云);
            }

            /// <summary>
            /// 下雲
            /// </summary>
            private void BG01V2_10_下云(Game1 _g, int _order)
            {
                this._10_下云 = new _09_BG._1Comp.G1._84_下云.Ctrl(_g);
                this._10_下云.DrawOrder = _order;
                this._10_下云.Initialize();
                this._10_下云.Init();
                _g.Components.Add(this._10_下云);
            }

            /// <summary>
            /// 底層淡雲
            /// </summary>
            private void BG01V2_11_底层淡云(Game1 _g, int _order)
            {
                this._11_底层淡云 = new _09_BG._1Comp.G1._83_底层淡云.Ctrl(_g);
                this._11_底层淡云.DrawOrder = _order;
                this._11_底层淡云.Initialize();
                this._11_底层淡云.Init();
                _g.Components.Add(this._11_底层淡云);
            }

            /// <summary>
            /// 3D背景
            /// </summary>
            private void BG01V2_82_3DBg(Game1 _g, int _order)
            {
                this._82_3DBg = new _09_BG._1Comp.G1._82_3DBackground.Ctrl(_g);
                this._82_3DBg.DrawOrder = _order;
                this._82_3DBg.Initialize();
                this._82_3DBg.Init();
                _g.Components.Add(this._82_3DBg);
            }

            /// <summary>
            /// Sets a fixed draw order and does not use its _order argument.
            /// </summary>
            private void BG01V2_81_Gear(Game1 _g, int _order)
            {
                this._81_Gear = new _09_BG._1Comp.G1._81_Gear.Ctrl(_g);
                // 81 puts this component below every other one here.
                this._81_Gear.DrawOrder = 81;
                this._81_Gear.Initialize();
                this._81_Gear.Init();
                _g.Components.Add(this._81_Gear);
            }

            /// <summary>
            /// Sets up both the Fast and the Slow tear components, in that order, despite its name.
            /// Both get a fixed draw order of 83, which does not use the _order argument, and both
            /// get Init(1).
            /// </summary>
            private void BG01V2_83_TearsOfLuna_Slow(Game1 _g, int _order)
            {
                this._83_TearsOfLuna_Fast = new _09_BG._1Comp.G1._83_TearsOfLuna_Fast.Ctrl(_g);
                this._83_TearsOfLuna_Fast.DrawOrder = 83;
                this._83_TearsOfLuna_Fast.Initialize();
                this._83_TearsOfLuna_Fast.Init(1);
                _g.Components.Add(this._83_TearsOfLuna_Fast);

                // Has the same draw order as the Fast component, so neither is placed above the
                // other by DrawOrder.
                this._83_TearsOfLuna_Slow = new _09_BG._1Comp.G1._83_TearsOfLuna_Slow.Ctrl(_g);
                this._83_TearsOfLuna_Slow.DrawOrder = 83;
                this._83_TearsOfLuna_Slow.Initialize();
                this._83_TearsOfLuna_Slow.Init(1);
                _g.Components.Add(this._83_TearsOfLuna_Slow);
            }

            /// <summary>
            /// Calls each stored component's Init again. It creates nothing, changes no DrawOrder
            /// and does not touch Game.Components, so it only works after the constructor has
            /// filled the fields. It uses the same arguments as construction, except for _04_eny2
            /// and _04_eny3.
            /// </summary>
            public void Init()
            {
                _01_1_黑To透明.Init();
                _01_2_透明To黑.Init();
                _01_3_黑To透明.Init();
                _01_4_透明To黑.Init();
                _01_5_黑To透明.Init();
                _01_99_透明To黑.Init();

                // Same (1, 0, 0) arguments for all 22 dragons that the dragon helpers use.
                _04_dragon_01.Init(1, 0, 0);
                _04_dragon_02.Init(1, 0, 0);
                _04_dragon_03.Init(1, 0, 0);
                _04_dragon_04.Init(1, 0, 0);
                _04_dragon_05.Init(1, 0, 0);
                _04_dragon_06.Init(1, 0, 0);
                _04_dragon_07.Init(1, 0, 0);
                _04_dragon_08.Init(1, 0, 0);
                _04_dragon_09.Init(1, 0, 0);
                _04_dragon_10.Init(1, 0, 0);
                _04_dragon_11.Init(1, 0, 0);
                _04_dragon_21.Init(1, 0, 0);
                _04_dragon_22.Init(1, 0, 0);
                _04_dragon_23.Init(1, 0, 0);
                _04_dragon_24.Init(1, 0, 0);
                _04_dragon_25.Init(1, 0, 0);
                _04_dragon_26.Init(1, 0, 0);
                _04_dragon_27.Init(1, 0, 0);
                _04_dragon_28.Init(1, 0, 0);
                _04_dragon_29.Init(1, 0, 0);
                _04_dragon_30.Init(1, 0, 0);
                _04_dragon_31.Init(1, 0, 0);
                // 1 here, while BG01V2_04_蝙蝠 and BG01V2_04_索伦之眼 passed 0 to these two components.
                _04_eny2.Init(1);
                _04_eny3.Init(1);

                _06_Arrow.Init();
                _06_Gear.Init();
                _09_左下右上云.Init();
                _10_下云.Init();
                _11_底层淡云.Init();
                // Both tear components are set up again here, before _82_3DBg. The constructor set
                // them up after it. Any dependence on call order between these components would
                // show up here.
                _83_TearsOfLuna_Fast.Init(1);
                _83_TearsOfLuna_Slow.Init(1);
                _82_3DBg.Init();
                _81_Gear.Init();
            }
            /// <summary>
            /// Calls SetOver on all 39 stored components. The effect depends on each component's
            /// own SetOver. This method does not remove anything from Game.Components and does not
            /// clear the fields, so Init can still reach every component afterwards.
            /// </summary>
            public void SetOverAll()
            {
                _01_1_黑To透明.SetOver();
                _01_2_透明To黑.SetOver();
                _01_3_黑To透明.SetOver();
                _01_4_透明To黑.SetOver();
                _01_5_黑To透明.SetOver();
                _01_99_透明To黑.SetOver();

                // _06_Arrow gets its call before the dragons here. In the constructor it is set up
                // after them, so the two orders differ.
                _06_Arrow.SetOver();
                _04_dragon_01.SetOver();
                _04_dragon_02.SetOver();
                _04_dragon_03.SetOver();
                _04_dragon_04.SetOver();
                _04_dragon_05.SetOver();
                _04_dragon_06.SetOver();
                _04_dragon_07.SetOver();
                _04_dragon_08.SetOver();
                _04_dragon_09.SetOver();
                _04_dragon_10.SetOver();
                _04_dragon_11.SetOver();
                _04_dragon_21.SetOver();
                _04_dragon_22.SetOver();
                _04_dragon_23.SetOver();
                _04_dragon_24.SetOver();
                _04_dragon_25.SetOver();
                _04_dragon_26.SetOver();
                _04_dragon_27.SetOver();
                _04_dragon_28.SetOver();
                _04_dragon_29.SetOver();
                _04_dragon_30.SetOver();
                _04_dragon_31.SetOver();

                // These two components get SetOver after all 22 dragons.
                _04_eny2.SetOver();
                _04_eny3.SetOver();

                // The remaining layers follow in the same order as in Init, ending with _81_Gear.
                _06_Gear.SetOver();
                _09_左下右上云.SetOver();
                _10_下云.SetOver();
                _11_底层淡云.SetOver();
                _83_TearsOfLuna_Fast.SetOver();
                _83_TearsOfLuna_Slow.SetOver();
                _82_3DBg.SetOver();
                _81_Gear.SetOver();

            }
        }
    }
}
