/*
 * Builds a third background from eight drawable components: a transition layer, a top particle
 * layer, a second transition layer and five scenery layers. Each is created, initialized and
 * registered with the game by a helper. The top particle layer's IsOver is exposed through
 * GetIsTopPtcOver, which lets callers check whether it has finished. Init restarts the eight
 * constructed layers and SetOverAll calls SetOver on the same eight; both need the constructor to
 * have run.
 */
namespace RalriNix._09_BG._2Comp_Ctrl {
    /// <summary> 321 三个大地图背景的ctrl。</summary>
    public class BG04 {
        /// <summary>
        /// This is evaluated on every read and simply forwards _00_TopPic.IsOver without caching
        /// it.
        /// </summary>
        public bool GetIsTopPtcOver => _00_TopPic.IsOver;
        /// <summary> 只有第一个结束的Pic才会有其他显示</summary>
        public _1Comp._1TranToB.Ctrl _99_TranToB_G4;
        public _1Comp.G4._09_TopPtc.Ctrl2 _00_TopPic;
        public _1Comp._1BToTran.Ctrl _00_BToTran;
        public _1Comp.G4._10_漩涡云.SwirlBackground _10_漩涡云;
        public _1Comp.G4._20_左下右上云.Ctrl _20_左下右上云;
        public _1Comp.G4._30_Magic大法阵.Ctrl _30_Magic大法阵;
        public _1Comp.G4._40_底层淡云.Ctrl _40_底层淡云;
        public _1Comp.G4._50_3DBackground.Ctrl _50_3DBg;
        public RalriNix.BG.Comp.G4.Particles.ParticleBackground _60_ptcs;
        public _1Comp.G4._61_Ptc2.Ctrl _61_ptc;

        #region 梅，3，快速渐变为蓝金左右部分，设定顺序确保算法没问题
        public BG04(Game1 _g) {
            // The first helper gets 98. After that, `_order = -1` both passes -1 to the top
            // particle layer and resets the counter, so the following layers get -2, -3 and so on
            // down to -7 for the 3D background. The transition layer at 98 therefore sits far
            // above the rest, and the top particle layer at -1 is the highest of the others.
            int _order = 99;
            BG99_TranToB(_g, --_order);
            BG00_TopPic(_g, _order = -1);
            BG00_BToTran(_g, --_order);
            漩涡云(_g, --_order);
            左下右上云(_g, --_order);
            法阵(_g, --_order);
            底层淡云(_g, --_order);
            _3DBackground(_g, --_order);

        } // 构造器 左右部分function
        #endregion

        /// <summary>
        /// Each helper follows the same order: DrawOrder is set, then Initialize and Init run, and
        /// only then is the component added to _g.Components.
        /// </summary>
        void BG99_TranToB(Game1 _g, int _order) {
            _99_TranToB_G4 = new _1Comp._1TranToB.Ctrl(_g);
            _99_TranToB_G4.DrawOrder = _order;
            _99_TranToB_G4.Initialize();
            _99_TranToB_G4.Init();
            _g.Components.Add(_99_TranToB_G4);
        }
        private void BG00_TopPic(Game1 _g, int _order) {
            _00_TopPic = new _1Comp.G4._09_TopPtc.Ctrl2(_g);
            _00_TopPic.DrawOrder = _order;
            _00_TopPic.Initialize();
            _00_TopPic.Init();
            _g.Components.Add(_00_TopPic);
        }
        private void BG00_BToTran(Game1 _g, int _order) {
            _00_BToTran = new _1Comp._1BToTran.Ctrl(_g);
            _00_BToTran.DrawOrder = _order;
            _00_BToTran.Initialize();
            _00_BToTran.Init();
            _g.Components.Add(_00_BToTran);
        }
        void 左下右上云(Game1 _g, int _order) {
            _20_左下右上云 = new _1Comp.G4._20_左下右上云.Ctrl(_g);
            _20_左下右上云.DrawOrder = _order;
            _20_左下右上云.Initialize();
            _20_左下右上云.Init();
            _g.Components.Add(_20_左下右上云);
        }
        void 漩涡云(Game1 _g, int _order) {
            // The swirl layer is a SwirlBackground rather than a Ctrl, but it goes through the
            // same four steps.
            _10_漩涡云 = new _1Comp.G4._10_漩涡云.SwirlBackground(_g);
            _10_漩涡云.DrawOrder = _order;
            _10_漩涡云.Initialize();
            _10_漩涡云.Init();
            _g.Components.Add(_10_漩涡云);
        } // 所谓的右侧的漩涡类
        void 法阵(Game1 _g, int _order) {
            _30_Magic大法阵 = new _1Comp.G4._30_Magic大法阵.Ctrl(_g);
            _30_Magic大法阵.DrawOrder = _order;
            _30_Magic大法阵.Initialize();
            _30_Magic大法阵.Init();
            _g.Components.Add(_30_Magic大法阵);
        }
        void 底层淡云(Game1 _g, int _order) {
            _40_底层淡云 = new _1Comp.G4._40_底层淡云.Ctrl(_g);
            _40_底层淡云.DrawOrder = _order;
            _40_底层淡云.Initialize();
            _40_底层淡云.Init();
            _g.Components.Add(_40_底层淡云);
        }
        void _3DBackground(Game1 _g, int _order) {
            _50_3DBg = new _1Comp.G4._50_3DBackground.Ctrl(_g);
            _50_3DBg.DrawOrder = _order;
            _50_3DBg.Initialize();
            _50_3DBg.Init();
            _g.Components.Add(_50_3DBg);
        }
        void _ptcs(Game1 _g, int _order) {
            _60_ptcs = new RalriNix.BG.Comp.G4.Particles.ParticleBackground(_g);
            _60_ptcs.DrawOrder = _order;
            _60_ptcs.Initialize();
            _60_ptcs.Init();
            _g.Components.Add(_60_ptcs);
        }
        void _ptc(Game1 _g, int _order) {
            _61_ptc = new _1Comp.G4._61_Ptc2.Ctrl(_g);
            _61_ptc.DrawOrder = _order;
            _61_ptc.Initialize();
            _61_ptc.Init();
            _g.Components.Add(_61_ptc);
        }

        /// <summary>
        /// Restarts only the eight layers made by the constructor, in the same order in which
        /// SetOverAll handles them.
        /// </summary>
        public void Init() {
            _99_TranToB_G4.Init();
            _00_TopPic.Init();
            _00_BToTran.Init();
            _10_漩涡云.Init();
            _20_左下右上云.Init();
            _30_Magic大法阵.Init();
            _40_底层淡云.Init();
            _50_3DBg.Init();
        }

        /// <summary> 调用了此func，等于结束了，会在 EN线程中被调用 </summary>
        public void SetOverAll() {
            _99_TranToB_G4.SetOver();
            _00_TopPic.SetOver();
            _00_BToTran.SetOver();
            _10_漩涡云.SetOver();
            _20_左下右上云.SetOver();
            _30_Magic大法阵.SetOver();
            _40_底层淡云.SetOver();
            _50_3DBg.SetOver();
        }
    }
}
