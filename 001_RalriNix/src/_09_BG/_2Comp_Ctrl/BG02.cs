/*
 * Builds one stage's background from twelve helper calls. Each helper creates a drawable game
 * component, gives it a draw order, runs Initialize and then Init, and registers it with the
 * game's Components collection. One helper registers two components, so there are thirteen layers
 * in all. Draw orders count down from 98, so layers made earlier get higher values; under the
 * usual XNA/MonoGame rule that higher DrawOrder draws later, the first-made transition layer ends
 * up on top. The fields keep every layer so that Init can restart them and SetOverAll can call
 * SetOver on each, both after the constructor has filled every field.
 */
namespace RalriNix._09_BG._2Comp_Ctrl {
    public class BG02 {
        public _1Comp._1TranToB.Ctrl _04_TranToB;                       // 第一组合部分（组合内部一共4次变化）
        public RalriNix._09_BG._1Comp.G2.Crystal.Ctrl g2_Crystal;
        public _1Comp._1BToTran.Ctrl _01_BToTran;
        public _1Comp._1TranToB.Ctrl _02_TranToB;
        public _1Comp._1BToTran.Ctrl _03_BToTran;
        // 后面大地图部分
        public _1Comp.G2.Grp3.漩涡云.Ctrl _11_漩涡云1_2;
        public RalriNix._09_BG._1Comp.G2.Bg88_漩涡云.Ctrl _11_漩涡云1;
        public RalriNix._09_BG._1Comp.G2.Bg88_漩涡云_Boss2Begin.Ctrl _11_漩涡云2;
        public RalriNix._09_BG._1Comp.G2.Bg95_CloudLess.Ctrl _11_cloudLess;
        public RalriNix._09_BG._1Comp.G2.Bg94_Stone.Ctrl _11_stone;
        public RalriNix._09_BG._1Comp.G2.Bg93_InvEny01.Ctrl _12_eny1;
        public RalriNix._09_BG._1Comp.G2.Bg93_InvEny02.Ctrl _12_eny2;
        public RalriNix._09_BG._1Comp.G2.Bg92_Vegetation.Ctrl _13_vegetation;
        #region 第一组合
        //渐变蓝金部分

        public BG02(Game1 _g) {
            // Pre-decrement means the first layer receives 98, not 99, and the twelve calls hand
            // out 98 down to 87; for example the crystal gets 97 and the vegetation 87. Reordering
            // these calls is what changes which layer covers which.
            var _order = 99;
            BG04_TranToB(_g, --_order);
            BG_Crystal(_g, --_order);
            BG01_BToTran(_g, --_order);
            BG02_TranToB(_g, --_order);
            BG03_BToTran(_g, --_order);
            BG11_漩涡云1(_g, --_order);
            BG11_漩涡云2(_g, --_order);
            BG11_cloudLess(_g, --_order);
            BG11_stone(_g, --_order);
            BG12_eny1(_g, --_order);
            Bg12_eny2(_g, --_order);
            BG13_vegetation(_g, --_order);
        }
        /// <summary>
        /// Every helper here follows the same steps: construct with the game, set DrawOrder, call
        /// Initialize and then Init, and only then add to _g.Components. Each construction of BG02
        /// registers a fresh set, and nothing in this class removes earlier ones.
        /// </summary>
        private void BG01_BToTran(Game1 _g, int _order) {
            _01_BToTran = new _1Comp._1BToTran.Ctrl(_g);
            _01_BToTran.DrawOrder = _order;
            _01_BToTran.Initialize();
            _01_BToTran.Init();
            _g.Components.Add(_01_BToTran);
        }
        private void BG02_TranToB(Game1 _g, int _order) {
            _02_TranToB = new _1Comp._1TranToB.Ctrl(_g);
            _02_TranToB.DrawOrder = _order;
            _02_TranToB.Initialize();
            _02_TranToB.Init();
            _g.Components.Add(_02_TranToB);
        }
        private void BG03_BToTran(Game1 _g, int _order) {
            _03_BToTran = new _1Comp._1BToTran.Ctrl(_g);
            _03_BToTran.DrawOrder = _order;
            _03_BToTran.Initialize();
            _03_BToTran.Init();
            _g.Components.Add(_03_BToTran);
        }
        private void BG04_TranToB(Game1 _g, int _order) {
            _04_TranToB = new _1Comp._1TranToB.Ctrl(_g);
            _04_TranToB.DrawOrder = _order;
            _04_TranToB.Initialize();
            _04_TranToB.Init();
            _g.Components.Add(_04_TranToB);
        }
        #endregion

        void BG11_漩涡云1(Game1 _g, int _order) {
            _11_漩涡云1 = new _1Comp.G2.Bg88_漩涡云.Ctrl(_g);
            _11_漩涡云1.DrawOrder = _order;
            _11_漩涡云1.Initialize();
            _11_漩涡云1.Init();
            _g.Components.Add(_11_漩涡云1);

            // The second swirl component reuses the same _order as the first (93 in the
            // constructor's sequence), so this class sets no draw order between the two.
            _11_漩涡云1_2 = new _1Comp.G2.Grp3.漩涡云.Ctrl(_g);
            _11_漩涡云1_2.DrawOrder = _order;
            _11_漩涡云1_2.Initialize();
            _11_漩涡云1_2.Init();
            _g.Components.Add(_11_漩涡云1_2);
        }
        void BG11_漩涡云2(Game1 _g, int _order) {
            _11_漩涡云2 = new _1Comp.G2.Bg88_漩涡云_Boss2Begin.Ctrl(_g);
            _11_漩涡云2.DrawOrder = _order;
            _11_漩涡云2.Initialize();
            _11_漩涡云2.Init();
            _g.Components.Add(_11_漩涡云2);
        }
        void BG11_cloudLess(Game1 _g, int _order) {
            _11_cloudLess = new _1Comp.G2.Bg95_CloudLess.Ctrl(_g);
            _11_cloudLess.DrawOrder = _order;
            _11_cloudLess.Initialize();
            _11_cloudLess.Init();
            _g.Components.Add(_11_cloudLess);
        }
        void BG11_stone(Game1 _g, int _order) {
            _11_stone = new _1Comp.G2.Bg94_Stone.Ctrl(_g);
            _11_stone.DrawOrder = _order;
            _11_stone.Initialize();
            _11_stone.Init();
            _g.Components.Add(_11_stone);
        }
        void BG12_eny1(Game1 _g, int _order) {
            _12_eny1 = new _1Comp.G2.Bg93_InvEny01.Ctrl(_g);
            _12_eny1.DrawOrder = _order;
            _12_eny1.Initialize();
            _12_eny1.Init();
            _g.Components.Add(_12_eny1);
        }
        void Bg12_eny2(Game1 _g, int _order) {
            _12_eny2 = new _1Comp.G2.Bg93_InvEny02.Ctrl(_g);
            _12_eny2.DrawOrder = _order;
            _12_eny2.Initialize();
            // Unlike the other layers, this one's Init takes a float. Init() below passes the same
            // 1f, so the two calls should change together.
            _12_eny2.Init(1f);
            _g.Components.Add(_12_eny2);
        }
        void BG13_vegetation(Game1 _g, int _order) {
            _13_vegetation = new _1Comp.G2.Bg92_Vegetation.Ctrl(_g);
            _13_vegetation.DrawOrder = _order;
            _13_vegetation.Initialize();
            _13_vegetation.Init();
            _g.Components.Add(_13_vegetation);
        }

        void BG_Crystal(Game1 _g, int _order) {
            g2_Crystal = new _1Comp.G2.Crystal.Ctrl(_g);
            g2_Crystal.DrawOrder = _order;
            g2_Crystal.Initialize();
            g2_Crystal.Init();
            _g.Components.Add(g2_Crystal);
        }

        /// <summary>
        /// Restarts the already registered layers by calling each one's Init again, including the
        /// 1f for _12_eny2. No component is created or added here, so calling it repeatedly does
        /// not grow _g.Components.
        /// </summary>
        public void Init() {
            _01_BToTran.Init();
            _02_TranToB.Init();
            _03_BToTran.Init();
            _04_TranToB.Init();
            _11_漩涡云1.Init();
            _11_漩涡云1_2.Init();
            _11_漩涡云2.Init();
            _11_cloudLess.Init();
            _11_stone.Init();
            _12_eny1.Init();
            _12_eny2.Init(1f);
            _13_vegetation.Init();
            g2_Crystal.Init();
        }

        /// <summary>
        /// Calls SetOver on all thirteen layers in an order that differs from creation. It ends
        /// with the four transition layers, taking _04_TranToB first and then _03, _02 and _01.
        /// </summary>
        public void SetOverAll() {
            _11_cloudLess.SetOver();
            g2_Crystal.SetOver();
            _11_stone.SetOver();
            _13_vegetation.SetOver();
            _11_漩涡云1.SetOver();
            _11_漩涡云1_2.SetOver();
            _11_漩涡云2.SetOver();
            _12_eny1.SetOver();
            _12_eny2.SetOver();
            _04_TranToB.SetOver();
            _03_BToTran.SetOver();
            _02_TranToB.SetOver();
            _01_BToTran.SetOver();
        }
    }
}
