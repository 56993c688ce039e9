/*
 * Keeps fixed pools of 30 slots for phase-two bullet movers and their OTT objects, so a reset
 * reuses existing objects instead of creating new ones. The constructor creates every element
 * once. Init then resets each slot in place and clears IsLastBlt. Init depends on that: it calls
 * methods on every element, so the arrays must stay filled.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_2.Ctrl
{
    public class Init_P2Blt
    {
        /* 公开属性  */
        public bool[] IsLastBlt = new bool[30];

        public AldeRen.OTT[] _1发散停止发散三向螺旋OTT = new AldeRen.OTT[30];

        public AldeRen.OTT[] _2发散停止发散圆OTT = new AldeRen.OTT[30];
        /* 公开弹幕 */
        public P2_Blt00.Blt[] _2发散停止发散圆1 = new P2_Blt00.Blt[30];

        public P2_Blt00.Blt[] _2发散停止发散圆2 = new P2_Blt00.Blt[30];

        public AldeRen.OTT[] _3绕圈4颗OTT = new AldeRen.OTT[30];
        public AldeRen.OTT[]
            _4绕圈8颗OTT = new AldeRen.OTT[30],
            _5旋转椭圆大小弹OTT = new AldeRen.OTT[30];

        /// <summary> 3顺时针 枪口-椭圆 子弹 /// </summary>
        public P2_Blt1.Blt3[]
            _5旋转椭圆大小弹L = new P2_Blt1.Blt3[30],
            _5旋转椭圆大小弹R = new P2_Blt1.Blt3[30];

        /* 初始化  */
        private const int ct = 30;

        public Init_P2Blt()
        {
            // The bound ct has to match the length of 30 given to each array. A larger ct would
            // throw IndexOutOfRangeException, and a smaller one would leave the last slots null
            // and make Init fail on them.
            for (int c = 0; c < ct; c++)
            {
                // Every OTT in every pool is built with the same argument, 0.5f.
                _1发散停止发散三向螺旋OTT[c] = new AldeRen.OTT(0.5f);
                _2发散停止发散圆OTT[c] = new AldeRen.OTT(0.5f);

                _2发散停止发散圆1[c] = new P2_Blt00.Blt();
                _2发散停止发散圆2[c] = new P2_Blt00.Blt();

                _3绕圈4颗OTT[c] = new AldeRen.OTT(0.5f);
                _4绕圈8颗OTT[c] = new AldeRen.OTT(0.5f);
                _5旋转椭圆大小弹OTT[c] = new AldeRen.OTT(0.5f);

                _5旋转椭圆大小弹L[c] = new P2_Blt1.Blt3();
                _5旋转椭圆大小弹R[c] = new P2_Blt1.Blt3();
            }
        }
        public void Init()
        {
            for (int c = 0; c < ct; c++)
            {
                // IsLastBlt is cleared in the same pass, so a stage restart begins with no slot
                // marked.
                IsLastBlt[c] = false;

                _1发散停止发散三向螺旋OTT[c].Init();
                _2发散停止发散圆OTT[c].Init();

                _2发散停止发散圆1[c].Init();
                _2发散停止发散圆2[c].Init();

                _3绕圈4颗OTT[c].Init();
                _4绕圈8颗OTT[c].Init();
                _5旋转椭圆大小弹OTT[c].Init();

                _5旋转椭圆大小弹L[c].Init();
                _5旋转椭圆大小弹R[c].Init();
            }
        }
    }
}
