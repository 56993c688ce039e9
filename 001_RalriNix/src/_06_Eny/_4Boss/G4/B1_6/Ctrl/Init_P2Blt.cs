/*
 * Keeps a fixed pool of bullet objects for five patterns, with 30 slots each, and resets that pool
 * between uses. The constructor creates every element once, so no array entry is left null. Init
 * then walks the same 30 indices, clears IsLastBlt, and calls Init on each pattern's OTT and
 * bullet objects. Index i lines up across all arrays, so slot i of every pattern is reset in the
 * same pass. Only pattern 1 has its bullets reallocated during Init; every other object lives for
 * as long as this instance does.
 */
namespace RalriNix._06_Eny._4Boss.G4.B1_6.Ctrl
{
    /// <summary>
    /// Holds one array per pattern piece, all sized by ct. With ct at 30 and 51 objects per index
    /// (five OTT entries plus 46 bullet objects), construction creates 1530 objects up front, and
    /// Init reuses them.
    /// </summary>
    public class Init_P2Blt
    {
        /// <summary>
        /// Shared length of every array below and the bound of both loops. Changing it resizes all
        /// pools at once, and indexes from 0 to ct - 1 stay valid.
        /// </summary>
        const int ct = 30;
        /// <summary>
        /// Per-slot flag. Init sets every entry back to false, and nothing in this class sets it to
        /// true.
        /// </summary>
        public bool[] IsLastBlt = new bool[ct];

        /// <summary>
        /// Pattern 1 has one OTT per slot, built with 0.5f, beside two parallel P2_Blt01.Blt2
        /// arrays that share the same index.
        /// </summary>
        public AldeRen.OTT[] _1发散停止发散三向螺旋OTT = new AldeRen.OTT[ct];
        public P2_Blt01.Blt2[] _1发散停止发散三向螺旋1 = new P2_Blt01.Blt2[ct];
        public P2_Blt01.Blt2[] _1发散停止发散三向螺旋2 = new P2_Blt01.Blt2[ct];

        /// <summary>
        /// Pattern 2 has the same shape with P2_Blt00.Blt: one OTT plus two bullet arrays per slot.
        /// </summary>
        public AldeRen.OTT[] _2发散停止发散圆OTT = new AldeRen.OTT[ct];
        public P2_Blt00.Blt[] _2发散停止发散圆1 = new P2_Blt00.Blt[ct];
        public P2_Blt00.Blt[] _2发散停止发散圆2 = new P2_Blt00.Blt[ct];

        /// <summary>
        /// Pattern 3 keeps ten Blt1_LToRs arrays and ten Blt1_RToLs arrays. Each field's numeric
        /// suffix mirrors its two constructor arguments, so _3绕圈4颗1_500_负200 is built with (500,
        /// -200).
        /// </summary>
        public AldeRen.OTT[] _3绕圈4颗OTT = new AldeRen.OTT[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_200_200 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_300_000 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_负300_000 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_300_100 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_300_200 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_300_300 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_400_300 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_500_200 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_500_负200 = new P2_Blt02_1.Blt1_LToRs[ct];
        public P2_Blt02_1.Blt1_LToRs[] _3绕圈4颗1_000_负200 = new P2_Blt02_1.Blt1_LToRs[ct];
        /// <summary>
        /// The RToLs set repeats the ten argument pairs used for the LToRs set above, in the same
        /// order.
        /// </summary>
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_200_200 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_300_000 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_负300_000 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_300_100 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_300_200 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_300_300 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_400_300 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_500_200 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_500_负200 = new P2_Blt02_1.Blt1_RToLs[ct];
        public P2_Blt02_1.Blt1_RToLs[] _3绕圈4颗2_000_负200 = new P2_Blt02_1.Blt1_RToLs[ct];

        /// <summary>
        /// Pattern 4 copies pattern 3's layout and its ten argument pairs, using the Blt2_LToRs and
        /// Blt2_RToLs types instead.
        /// </summary>
        public AldeRen.OTT[] _4绕圈8颗OTT = new AldeRen.OTT[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_200_200 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_300_000 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_负300_000 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_300_100 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_300_200 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_300_300 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_400_300 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_500_200 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_500_负200 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_LToRs[] _4绕圈8颗1_000_负200 = new P2_Blt02_1.Blt2_LToRs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_200_200 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_300_000 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_负300_000 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_300_100 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_300_200 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_300_300 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_400_300 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_500_200 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_500_负200 = new P2_Blt02_1.Blt2_RToLs[ct];
        public P2_Blt02_1.Blt2_RToLs[] _4绕圈8颗2_000_负200 = new P2_Blt02_1.Blt2_RToLs[ct];

        /// <summary>
        /// Pattern 5 pairs one OTT with an L array and an R array, both of P2_Blt1.Blt3.
        /// </summary>
        public AldeRen.OTT[] _5旋转椭圆大小弹OTT = new AldeRen.OTT[ct];
        public P2_Blt1.Blt3[] _5旋转椭圆大小弹L = new P2_Blt1.Blt3[ct];
        public P2_Blt1.Blt3[] _5旋转椭圆大小弹R = new P2_Blt1.Blt3[ct];


        /// <summary>
        /// Fills every slot of every array once, so Init can dereference any element without a null
        /// check. Without this loop, Init would throw a NullReferenceException on its first call.
        /// </summary>
        public Init_P2Blt()
        {
            #region  数组初始化

            for (int i = 0; i < ct; i++)
            {
                // Every pattern's OTT receives the same 0.5f argument.
                _1发散停止发散三向螺旋OTT[i] = new AldeRen.OTT(0.5f);
                _1发散停止发散三向螺旋1[i] = new P2_Blt01.Blt2();
                _1发散停止发散三向螺旋2[i] = new P2_Blt01.Blt2();

                _2发散停止发散圆OTT[i] = new AldeRen.OTT(0.5f);
                _2发散停止发散圆1[i] = new P2_Blt00.Blt();
                _2发散停止发散圆2[i] = new P2_Blt00.Blt();

                _3绕圈4颗OTT[i] = new AldeRen.OTT(0.5f);
                // The two integers are fixed here at construction, and Init does not pass them
                // again. Changing a pair means editing this call, and the field name if it should
                // keep matching.
                _3绕圈4颗1_200_200[i] = new P2_Blt02_1.Blt1_LToRs(200, 200);
                _3绕圈4颗1_300_000[i] = new P2_Blt02_1.Blt1_LToRs(300, 0);
                _3绕圈4颗1_负300_000[i] = new P2_Blt02_1.Blt1_LToRs(-300, 0);
                _3绕圈4颗1_300_100[i] = new P2_Blt02_1.Blt1_LToRs(300, 100);
                _3绕圈4颗1_300_200[i] = new P2_Blt02_1.Blt1_LToRs(300, 200);
                _3绕圈4颗1_300_300[i] = new P2_Blt02_1.Blt1_LToRs(300, 300);
                _3绕圈4颗1_400_300[i] = new P2_Blt02_1.Blt1_LToRs(400, 300);
                _3绕圈4颗1_500_200[i] = new P2_Blt02_1.Blt1_LToRs(500, 200);
                _3绕圈4颗1_500_负200[i] = new P2_Blt02_1.Blt1_LToRs(500, -200);
                _3绕圈4颗1_000_负200[i] = new P2_Blt02_1.Blt1_LToRs(0, -200);
                _3绕圈4颗2_200_200[i] = new P2_Blt02_1.Blt1_RToLs(200, 200);
                _3绕圈4颗2_300_000[i] = new P2_Blt02_1.Blt1_RToLs(300, 0);
                _3绕圈4颗2_负300_000[i] = new P2_Blt02_1.Blt1_RToLs(-300, 0);
                _3绕圈4颗2_300_100[i] = new P2_Blt02_1.Blt1_RToLs(300, 100);
                _3绕圈4颗2_300_200[i] = new P2_Blt02_1.Blt1_RToLs(300, 200);
                _3绕圈4颗2_300_300[i] = new P2_Blt02_1.Blt1_RToLs(300, 300);
                _3绕圈4颗2_400_300[i] = new P2_Blt02_1.Blt1_RToLs(400, 300);
                _3绕圈4颗2_500_200[i] = new P2_Blt02_1.Blt1_RToLs(500, 200);
                _3绕圈4颗2_500_负200[i] = new P2_Blt02_1.Blt1_RToLs(500, -200);
                _3绕圈4颗2_000_负200[i] = new P2_Blt02_1.Blt1_RToLs(0, -200);

                _4绕圈8颗OTT[i] = new AldeRen.OTT(0.5f);
                _4绕圈8颗1_200_200[i] = new P2_Blt02_1.Blt2_LToRs(200, 200);
                _4绕圈8颗1_300_000[i] = new P2_Blt02_1.Blt2_LToRs(300, 0);
                _4绕圈8颗1_负300_000[i] = new P2_Blt02_1.Blt2_LToRs(-300, 0);
                _4绕圈8颗1_300_100[i] = new P2_Blt02_1.Blt2_LToRs(300, 100);
                _4绕圈8颗1_300_200[i] = new P2_Blt02_1.Blt2_LToRs(300, 200);
                _4绕圈8颗1_300_300[i] = new P2_Blt02_1.Blt2_LToRs(300, 300);
                _4绕圈8颗1_400_300[i] = new P2_Blt02_1.Blt2_LToRs(400, 300);
                _4绕圈8颗1_500_200[i] = new P2_Blt02_1.Blt2_LToRs(500, 200);
                _4绕圈8颗1_500_负200[i] = new P2_Blt02_1.Blt2_LToRs(500, -200);
                _4绕圈8颗1_000_负200[i] = new P2_Blt02_1.Blt2_LToRs(0, -200);
                _4绕圈8颗2_200_200[i] = new P2_Blt02_1.Blt2_RToLs(200, 200);
                _4绕圈8颗2_300_000[i] = new P2_Blt02_1.Blt2_RToLs(300, 0);
                _4绕圈8颗2_负300_000[i] = new P2_Blt02_1.Blt2_RToLs(-300, 0);
                _4绕圈8颗2_300_100[i] = new P2_Blt02_1.Blt2_RToLs(300, 100);
                _4绕圈8颗2_300_200[i] = new P2_Blt02_1.Blt2_RToLs(300, 200);
                _4绕圈8颗2_300_300[i] = new P2_Blt02_1.Blt2_RToLs(300, 300);
                _4绕圈8颗2_400_300[i] = new P2_Blt02_1.Blt2_RToLs(400, 300);
                _4绕圈8颗2_500_200[i] = new P2_Blt02_1.Blt2_RToLs(500, 200);
                _4绕圈8颗2_500_负200[i] = new P2_Blt02_1.Blt2_RToLs(500, -200);
                _4绕圈8颗2_000_负200[i] = new P2_Blt02_1.Blt2_RToLs(0, -200);

                _5旋转椭圆大小弹OTT[i] = new AldeRen.OTT(0.5f);
                _5旋转椭圆大小弹L[i] = new P2_Blt1.Blt3();
                _5旋转椭圆大小弹R[i] = new P2_Blt1.Blt3();
            }
#endregion
        }

        /// <summary>
        /// Resets the pool for reuse by walking the same 30 indices and calling Init on the objects
        /// the constructor made. It therefore relies on the constructor having filled every slot,
        /// and it can be called repeatedly.
        /// </summary>
        public void Init()
        {
            for (int i = 0; i < ct; i++)
            {
                // Cleared first, so no slot keeps a flag value from before the reset.
                IsLastBlt[i] = false;

                _1发散停止发散三向螺旋OTT[i].Init();
                // Unlike the other patterns, both pattern 1 arrays get fresh Blt2 instances before
                // Init. Any reference taken earlier to one of these elements still points at the
                // replaced object, while later patterns are reset in place.
                _1发散停止发散三向螺旋1[i] = new P2_Blt01.Blt2();
                _1发散停止发散三向螺旋1[i].Init();
                _1发散停止发散三向螺旋2[i] = new P2_Blt01.Blt2();
                _1发散停止发散三向螺旋2[i].Init();

                // From pattern 2 onward, the instances created in the constructor are reused and
                // only their state is reset.
                _2发散停止发散圆OTT[i].Init();
                _2发散停止发散圆1[i].Init();
                _2发散停止发散圆2[i].Init();

                // Each of the twenty pattern 3 objects is reset one by one. A field added to a
                // pattern needs a matching line here and in the constructor: otherwise it stays
                // unreset, or stays null.
                _3绕圈4颗OTT[i].Init();
                _3绕圈4颗1_200_200[i].Init();
                _3绕圈4颗1_300_000[i].Init();
                _3绕圈4颗1_负300_000[i].Init();
                _3绕圈4颗1_300_100[i].Init();
                _3绕圈4颗1_300_200[i].Init();
                _3绕圈4颗1_300_300[i].Init();
                _3绕圈4颗1_400_300[i].Init();
                _3绕圈4颗1_500_200[i].Init();
                _3绕圈4颗1_500_负200[i].Init();
                _3绕圈4颗1_000_负200[i].Init();
                _3绕圈4颗2_200_200[i].Init();
                _3绕圈4颗2_300_000[i].Init();
                _3绕圈4颗2_负300_000[i].Init();
                _3绕圈4颗2_300_100[i].Init();
                _3绕圈4颗2_300_200[i].Init();
                _3绕圈4颗2_300_300[i].Init();
                _3绕圈4颗2_400_300[i].Init();
                _3绕圈4颗2_500_200[i].Init();
                _3绕圈4颗2_500_负200[i].Init();
                _3绕圈4颗2_000_负200[i].Init();

                // Pattern 4 repeats the twenty resets of pattern 3 in the same argument order, on
                // the Blt2 variants.
                _4绕圈8颗OTT[i].Init();
                _4绕圈8颗1_200_200[i].Init();
                _4绕圈8颗1_300_000[i].Init();
                _4绕圈8颗1_负300_000[i].Init();
                _4绕圈8颗1_300_100[i].Init();
                _4绕圈8颗1_300_200[i].Init();
                _4绕圈8颗1_300_300[i].Init();
                _4绕圈8颗1_400_300[i].Init();
                _4绕圈8颗1_500_200[i].Init();
                _4绕圈8颗1_500_负200[i].Init();
                _4绕圈8颗1_000_负200[i].Init();
                _4绕圈8颗2_200_200[i].Init();
                _4绕圈8颗2_300_000[i].Init();
                _4绕圈8颗2_负300_000[i].Init();
                _4绕圈8颗2_300_100[i].Init();
                _4绕圈8颗2_300_200[i].Init();
                _4绕圈8颗2_300_300[i].Init();
                _4绕圈8颗2_400_300[i].Init();
                _4绕圈8颗2_500_200[i].Init();
                _4绕圈8颗2_500_负200[i].Init();
                _4绕圈8颗2_000_负200[i].Init();

                // Pattern 5's OTT and its L and R arrays are reset last for each index before the
                // loop moves on to i + 1.
                _5旋转椭圆大小弹OTT[i].Init();
                _5旋转椭圆大小弹L[i].Init();
                _5旋转椭圆大小弹R[i].Init();
            };
        }
    }
}
