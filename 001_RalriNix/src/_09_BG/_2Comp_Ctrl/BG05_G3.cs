/*
 * Builds and manages a set of eight drawable components. The constructor creates each one with a
 * descending DrawOrder, runs its Initialize and Init, and adds it to the game's Components. After
 * that, Init, SetBeginAll and SetOverAll forward the same call to all eight components, so they
 * can be used only once construction has filled every field.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace RalriNix._09_BG._2Comp_Ctrl
{
    public class BG05_G3
    {
        public _1Comp.G5_G3.Bg1_Black.Ctrl_0_Black black;
        public _1Comp.G5_G3.Bg4_Crystal.EN cCrystal;
        public _1Comp.G5_G3.Bg2_河流.Ctrl_1_水波纹 c1;
        public _1Comp.G5_G3.Bg2_河流.Ctrl_2_波纹 c2;
        public _1Comp.G5_G3.Bg2_河流.Ctrl_3_荷花 c3;
        public _1Comp.G5_G3.Bg2_河流.Ctrl_4_鱼 c4;
        public _1Comp.G5_G3.Bg2_河流.Ctrl_5_河流光点 c5;
        public _1Comp.G5_G3.Bg3_梅.Ctrl c梅;

        public BG05_G3(Game1 _g)
        {
            // Because of the pre-decrement, the first helper gets 98 and the last gets 91. XNA
            // draws components in ascending DrawOrder, so 水波纹 at 91 is drawn first and 水晶 at 98 is
            // drawn last, on top of the rest.
            int c = 99;
            水晶(_g, --c);
            Black(_g, --c);
            梅花(_g, --c);
            河流光点(_g, --c);
            荷花(_g, --c);
            鱼(_g, --c);
            波纹(_g, --c);
            水波纹(_g, --c);
        }
        /// <summary>
        /// Each helper follows the same steps: construct, set DrawOrder, call Initialize and Init,
        /// then add the component to _g.Components so the game updates and draws it.
        /// </summary>
        private void Black(Game1 _g, int tmpCount)
        {
            black = new _1Comp.G5_G3.Bg1_Black.Ctrl_0_Black(_g);
            black.DrawOrder = tmpCount;
            black.Initialize();
            black.Init();
            _g.Components.Add(black);
        }
        private void 梅花(Game1 _g, int _order)
        {
            c梅 = new _1Comp.G5_G3.Bg3_梅.Ctrl(_g);
            c梅.DrawOrder = _order;
            c梅.Initialize();
            c梅.Init();
            _g.Components.Add(c梅);
        }
        private void 水晶(Game1 _g, int _order)
        {
            cCrystal = new _1Comp.G5_G3.Bg4_Crystal.EN(_g);
            cCrystal.DrawOrder = _order;
            cCrystal.Initialize();
            cCrystal.Init();
            _g.Components.Add(cCrystal);
        }
        private void 河流光点(Game1 _g, int _order)
        {
            c5 = new _1Comp.G5_G3.Bg2_河流.Ctrl_5_河流光点(_g);
            c5.DrawOrder = _order;
            c5.Initialize();
            c5.Init();
            _g.Components.Add(c5);
        }
        private void 荷花(Game1 _g, int _order)
        {
            c3 = new _1Comp.G5_G3.Bg2_河流.Ctrl_3_荷花(_g);
            c3.DrawOrder = _order;
            c3.Initialize();
            c3.Init();
            _g.Components.Add(c3);
        }
        private void 鱼(Game1 _g, int _order)
        {
            c4 = new _1Comp.G5_G3.Bg2_河流.Ctrl_4_鱼(_g);
            c4.DrawOrder = _order;
            c4.Initialize();
            c4.Init();
            _g.Components.Add(c4);
        }
        private void 波纹(Game1 _g, int _order)
        {
            c2 = new _1Comp.G5_G3.Bg2_河流.Ctrl_2_波纹(_g);
            c2.DrawOrder = _order;
            c2.Initialize();
            c2.Init();
            _g.Components.Add(c2);
        }
        private void 水波纹(Game1 _g, int _order)
        {
            c1 = new _1Comp.G5_G3.Bg2_河流.Ctrl_1_水波纹(_g);
            c1.DrawOrder = _order;
            c1.Initialize();
            c1.Init();
            _g.Components.Add(c1);
        }

        /// <summary>
        /// Runs Init again on every component, even though the constructor has already called it
        /// once for each.
        /// </summary>
        public void Init()
        {
            black.Init();
            cCrystal.Init();
            c1.Init();
            c2.Init();
            c3.Init();
            c4.Init();
            c5.Init();
            c梅.Init();
        }

        /// <summary>
        /// The calls here follow field order, not DrawOrder.
        /// </summary>
        public void SetBeginAll()
        {
            black.SetBegin();
            cCrystal.SetBegin();
            c1.SetBegin();
            c2.SetBegin();
            c3.SetBegin();
            c4.SetBegin();
            c5.SetBegin();
            c梅.SetBegin();
        }

        public void SetOverAll()
        {
            black.SetOver();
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
