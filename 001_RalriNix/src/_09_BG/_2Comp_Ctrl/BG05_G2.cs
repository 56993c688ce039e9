/*
 * Builds a smaller background of three drawable components (cloud, stone and vegetation) from the
 * G5_G2 set. Each is created, given a draw order, initialized and added to the game's components.
 * The orders are 98, 97 and 96 in that sequence, so the cloud layer gets the highest value. Init
 * restarts the three and SetOverAll calls SetOver on the three.
 */
namespace RalriNix._09_BG._2Comp_Ctrl {
    /// <summary> 2义 BG阶段执行。forScript </summary>
    public class BG05_G2 {
        public RalriNix._09_BG._1Comp.G5_G2.Bg95_CloudLess.Ctrl _11_cloudLess;
        public RalriNix._09_BG._1Comp.G5_G2.Bg94_Stone.Ctrl _11_stone;
        public RalriNix._09_BG._1Comp.G5_G2.Bg92_Vegetation.Ctrl _13_vegetation;
        public BG05_G2(Game1 _g) {
            var _order = 99;
            BG11_cloudLess(_g, --_order);
            BG11_stone(_g, --_order);
            BG13_vegetation(_g, --_order);
        }
        void BG11_cloudLess(Game1 _g, int _order) {
            _11_cloudLess = new _1Comp.G5_G2.Bg95_CloudLess.Ctrl(_g);
            _11_cloudLess.DrawOrder = _order;
            _11_cloudLess.Initialize();
            _11_cloudLess.Init();
            _g.Components.Add(_11_cloudLess);
        }
        void BG11_stone(Game1 _g, int _order) {
            _11_stone = new _1Comp.G5_G2.Bg94_Stone.Ctrl(_g);
            _11_stone.DrawOrder = _order;
            _11_stone.Initialize();
            _11_stone.Init();
            _g.Components.Add(_11_stone);
        }
        void BG13_vegetation(Game1 _g, int _order) {
            _13_vegetation = new _1Comp.G5_G2.Bg92_Vegetation.Ctrl(_g);
            _13_vegetation.DrawOrder = _order;
            _13_vegetation.Initialize();
            _13_vegetation.Init();
            _g.Components.Add(_13_vegetation);
        }


        /// <summary>
        /// Calls Init on the same instances. Nothing is recreated or re-added, so a new constructor
        /// call is needed only for a new set of components.
        /// </summary>
        public void Init() {
            _11_cloudLess.Init();
            _11_stone.Init();
            _13_vegetation.Init();
        }

        public void SetOverAll() {
            _11_cloudLess.SetOver();
            _11_stone.SetOver();
            _13_vegetation.SetOver();
        }
    }
}
