/*
 * Builds a second stage's background from eight drawable components: a crystal, a transition
 * layer, a plum layer and five river layers. Each is created, ordered, initialized and registered
 * with the game by its own helper. Draw orders run from 98 for the crystal down to 91 for the 水波纹
 * layer. Init restarts all eight and SetOverAll calls SetOver on all eight, and both rely on the
 * constructor having set every field.
 */
namespace RalriNix._09_BG._2Comp_Ctrl {
    public class BG03 {
        public _1Comp._1TranToB.Ctrl _04_TranToB;                       // 第一组合部分（组合内部一共4次变化）
        public RalriNix._09_BG._1Comp.G3.Bg4_Crystal.EN cCrystal;
        public RalriNix._09_BG._1Comp.G3.Bg2_河流.Ctrl_1_水波纹 c1;
        public RalriNix._09_BG._1Comp.G3.Bg2_河流.Ctrl_2_波纹 c2;
        public RalriNix._09_BG._1Comp.G3.Bg2_河流.Ctrl_3_荷花 c3;
        public RalriNix._09_BG._1Comp.G3.Bg2_河流.Ctrl_4_鱼 c4;
        public RalriNix._09_BG._1Comp.G3.Bg2_河流.Ctrl_5_河流光点 c5;
        public RalriNix._09_BG._1Comp.G3.Bg3_梅.Ctrl c梅;
        public BG03(Game1 _g) {
            // The worked orders are 水晶 98, TranToB 97, 梅花 96, 河流光点 95, 荷花 94, 鱼 93, 波纹 92 and 水波纹
            // 91. The layering follows the order of these calls, not the order in which the
            // helpers are defined.
            var _order = 99;
            水晶(_g, --_order);
            BG04_TranToB(_g, --_order);
            梅花(_g, --_order);
            河流光点(_g, --_order);
            荷花(_g, --_order);
            鱼(_g, --_order);
            波纹(_g, --_order);
            水波纹(_g, --_order);
        }

        private void BG04_TranToB(Game1 _g, int _order) {
            _04_TranToB = new _1Comp._1TranToB.Ctrl(_g);
            _04_TranToB.DrawOrder = _order;
            _04_TranToB.Initialize();
            _04_TranToB.Init();
            _g.Components.Add(_04_TranToB);
        }
        private void 梅花(Game1 _g, int _order) {
            c梅 = new RalriNix._09_BG._1Comp.G3.Bg3_梅.Ctrl(_g);
            c梅.DrawOrder = _order;
            c梅.Initialize();
            c梅.Init();
            _g.Components.Add(c梅);
        }

        private void 水晶(Game1 _g, int _order) {
            // The crystal is the only layer here whose type is EN rather than a Ctrl, but it goes
            // through the same DrawOrder, Initialize, Init and Components.Add steps.
            cCrystal = new RalriNix._09_BG._1Comp.G3.Bg4_Crystal.EN(_g);
            cCrystal.DrawOrder = _order;
            cCrystal.Initialize();
            cCrystal.Init();
            _g.Components.Add(cCrystal);
        }

        private void 河流光点(Game1 _g, int _order) {
            c5 = new RalriNix._09_BG._1Comp.G3.Bg2_河流.Ctrl_5_河流光点(_g);
            c5.DrawOrder = _order;
            c5.Initialize();
            c5.Init();
            _g.Components.Add(c5);
        }

        private void 荷花(Game1 _g, int _order) {
            c3 = new RalriNix._09_BG._1Comp.G3.Bg2_河流.Ctrl_3_荷花(_g);
            c3.DrawOrder = _order;
            c3.Initialize();
            c3.Init();
            _g.Components.Add(c3);
        }

        private void 鱼(Game1 _g, int _order) {
            c4 = new RalriNix._09_BG._1Comp.G3.Bg2_河流.Ctrl_4_鱼(_g);
            c4.DrawOrder = _order;
            c4.Initialize();
            c4.Init();
            _g.Components.Add(c4);
        }

        private void 波纹(Game1 _g, int _order) {
            c2 = new RalriNix._09_BG._1Comp.G3.Bg2_河流.Ctrl_2_波纹(_g);
            c2.DrawOrder = _order;
            c2.Initialize();
            c2.Init();
            _g.Components.Add(c2);
        }

        private void 水波纹(Game1 _g, int _order) {
            c1 = new RalriNix._09_BG._1Comp.G3.Bg2_河流.Ctrl_1_水波纹(_g);
            c1.DrawOrder = _order;
            c1.Initialize();
            c1.Init();
            _g.Components.Add(c1);
        }

        /// <summary>
        /// Reuses the existing instances, so nothing is re-added to _g.Components.
        /// </summary>
        public void Init() {
            _04_TranToB.Init();
            cCrystal.Init();
            c1.Init();
            c2.Init();
            c3.Init();
            c4.Init();
            c5.Init();
            c梅.Init();
        }

        public void SetOverAll() {
            _04_TranToB.SetOver();
            cCrystal.SetOver();
            c1.SetOver();
            c2.SetOver();
            c3.SetOver();
            c4.SetOver();
            c5.SetOver();
            c梅.SetOver();
        }
    }
}
