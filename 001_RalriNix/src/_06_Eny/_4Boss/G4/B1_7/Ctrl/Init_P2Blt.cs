/*
 * Builds fixed pools of thirty slots for five groups of objects and resets them for reuse. Each
 * group has one OTT array, built with 0.5f, plus its own typed arrays. The constructor fills every
 * slot of every array in a single pass over the indices. Init later walks the same indices, sets
 * IsLastBlt back to false and calls Init on each stored object. It reuses the existing instances,
 * except in the first group, whose two Blt2 arrays get new objects.
 */
using ContentSys;
using AldeRen;
using Microsoft.Xna.Framework.Graphics;

using RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P2_Blt00;
using RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P2_Blt01;
using RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P2_Blt02_1;
using RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P2_Blt1;


namespace RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl
{
    using Blt = RalriNix._06_Eny._4Boss.G4.B1_7.Ctrl.P2_Blt00.Blt;
    public class Init_P2Blt
    {
        /// <summary>
        /// Bound for every array and for both loops, so changing it resizes all pools at once.
        /// Example: 30 slots times 51 objects per index gives 1530 objects made by the constructor.
        /// </summary>
        private const int ct = 30; // 生成個數

        /// <summary>
        /// Within this class it is only written by Init, which sets each of the thirty entries to
        /// false. Nothing here ever sets it to true.
        /// </summary>
        public bool[] IsLastBlt = new bool[ct]; // 子物件都消失了，才會說是最後一個陣列元素

        //1發散停止發散三向螺旋
        public OTT[]                _1发散停止发散三向螺旋OTT = new OTT[ct];
        /// <summary>
        /// These two Blt2 arrays are the only ones that Init fills with new instances instead of
        /// re-initialising the ones already stored.
        /// </summary>
        public Blt2[]                _1发散停止发散三向螺旋1 = new Blt2[ct];
        public Blt2[]                _1发散停止发散三向螺旋2 = new Blt2[ct];

        //2發散停止發散圓
        public OTT[]                _2发散停止发散圆OTT = new OTT[ct];
        /// <summary>
        /// Blt resolves through the alias above to the type in the P2_Blt00 namespace, so both of
        /// these arrays hold that type.
        /// </summary>
        public Blt[]                _2发散停止发散圆1 = new Blt[ct];
        public Blt[]                _2发散停止发散圆2 = new Blt[ct];

        //3繞圈4顆
        public OTT[]                _3绕圈4颗OTT = new OTT[ct];
        /// <summary>
        /// The two numbers in each field name mirror the two float arguments its objects get, and 负
        /// marks a negative value. For example, 1_负300_000 is built with (-300f, 0f) and 1_000_负200
        /// with (0f, -200f).
        /// </summary>
        public Blt1_LToRs[]        _3绕圈4颗1_200_200 = new Blt1_LToRs[ct];
        public Blt1_LToRs[]        _3绕圈4颗1_300_000 = new Blt1_LToRs[ct];
        public Blt1_LToRs[]        _3绕圈4颗1_负300_000 = new Blt1_LToRs[ct];
        public Blt1_LToRs[]        _3绕圈4颗1_300_100 = new Blt1_LToRs[ct];
        public Blt1_LToRs[]        _3绕圈4颗1_300_200 = new Blt1_LToRs[ct];
        public Blt1_LToRs[]        _3绕圈4颗1_300_300 = new Blt1_LToRs[ct];
        public Blt1_LToRs[]        _3绕圈4颗1_400_300 = new Blt1_LToRs[ct];
        public Blt1_LToRs[]        _3绕圈4颗1_500_200 = new Blt1_LToRs[ct];
        public Blt1_LToRs[]        _3绕圈4颗1_500_负200 = new Blt1_LToRs[ct];
        public Blt1_LToRs[]        _3绕圈4颗1_000_负200 = new Blt1_LToRs[ct];
        /// <summary>
        /// The RToLs fields repeat the same ten coordinate pairs, in the same order, as the LToRs
        /// fields above.
        /// </summary>
        public Blt1_RToLs[]        _3绕圈4颗2_200_200 = new Blt1_RToLs[ct];
        public Blt1_RToLs[]        _3绕圈4颗2_300_000 = new Blt1_RToLs[ct];
        public Blt1_RToLs[]        _3绕圈4颗2_负300_000 = new Blt1_RToLs[ct];
        public Blt1_RToLs[]        _3绕圈4颗2_300_100 = new Blt1_RToLs[ct];
        public Blt1_RToLs[]        _3绕圈4颗2_300_200 = new Blt1_RToLs[ct];
        public Blt1_RToLs[]        _3绕圈4颗2_300_300 = new Blt1_RToLs[ct];
        public Blt1_RToLs[]        _3绕圈4颗2_400_300 = new Blt1_RToLs[ct];
        public Blt1_RToLs[]        _3绕圈4颗2_500_200 = new Blt1_RToLs[ct];
        public Blt1_RToLs[]        _3绕圈4颗2_500_负200 = new Blt1_RToLs[ct];
        public Blt1_RToLs[]        _3绕圈4颗2_000_负200 = new Blt1_RToLs[ct];
  
        //4繞圈8顆
        public OTT[]                _4绕圈8颗OTT = new OTT[ct];
        /// <summary>
        /// Group 4 uses the same ten coordinate pairs as group 3, with the Blt2_LToRs and
        /// Blt2_RToLs types instead of the Blt1_ ones.
        /// </summary>
        public Blt2_LToRs[]        _4绕圈8颗1_200_200 = new Blt2_LToRs[ct];
        public Blt2_LToRs[]        _4绕圈8颗1_300_000 = new Blt2_LToRs[ct];
        public Blt2_LToRs[]        _4绕圈8颗1_负300_000 = new Blt2_LToRs[ct];
        public Blt2_LToRs[]        _4绕圈8颗1_300_100 = new Blt2_LToRs[ct];
        public Blt2_LToRs[]        _4绕圈8颗1_300_200 = new Blt2_LToRs[ct];
        public Blt2_LToRs[]        _4绕圈8颗1_300_300 = new Blt2_LToRs[ct];
        public Blt2_LToRs[]        _4绕圈8颗1_400_300 = new Blt2_LToRs[ct];
        public Blt2_LToRs[]        _4绕圈8颗1_500_200 = new Blt2_LToRs[ct];
        public Blt2_LToRs[]        _4绕圈8颗1_500_负200 = new Blt2_LToRs[ct];
        public Blt2_LToRs[]        _4绕圈8颗1_000_负200 = new Blt2_LToRs[ct];
        public Blt2_RToLs[]        _4绕圈8颗2_200_200 = new Blt2_RToLs[ct];
        public Blt2_RToLs[]        _4绕圈8颗2_300_000 = new Blt2_RToLs[ct];
        public Blt2_RToLs[]        _4绕圈8颗2_负300_000 = new Blt2_RToLs[ct];
        public Blt2_RToLs[]        _4绕圈8颗2_300_100 = new Blt2_RToLs[ct];
        public Blt2_RToLs[]        _4绕圈8颗2_300_200 = new Blt2_RToLs[ct];
        public Blt2_RToLs[]        _4绕圈8颗2_300_300 = new Blt2_RToLs[ct];
        public Blt2_RToLs[]        _4绕圈8颗2_400_300 = new Blt2_RToLs[ct];
        public Blt2_RToLs[]        _4绕圈8颗2_500_200 = new Blt2_RToLs[ct];
        public Blt2_RToLs[]        _4绕圈8颗2_500_负200 = new Blt2_RToLs[ct];
        public Blt2_RToLs[]        _4绕圈8颗2_000_负200 = new Blt2_RToLs[ct];

        //5旋轉橢圓大小彈
        public OTT[]                _5旋转椭圆大小弹OTT = new OTT[ct];
        /// <summary>
        /// L and R are two separate Blt3 arrays, both built with no arguments. Nothing in this
        /// class treats them differently.
        /// </summary>
        public Blt3[]                _5旋转椭圆大小弹L = new Blt3[ct];
        public Blt3[]                _5旋转椭圆大小弹R = new Blt3[ct];

        /// <summary>
        /// Allocates every element up front, so after construction no slot in any array is null.
        /// Init depends on this, because it dereferences each element without a null check.
        /// </summary>
        public Init_P2Blt()
        {
            // One pass creates all 51 objects for index i before moving on to i + 1.
            for (int i = 0; i < ct; i++)
            {
                //1發散停止發散三向螺旋
                _1发散停止发散三向螺旋OTT[i] = new OTT(0.5f);
                _1发散停止发散三向螺旋1[i] = new Blt2();
                _1发散停止发散三向螺旋2[i] = new Blt2();

                //2發散停止發散圓
                _2发散停止发散圆OTT[i] = new OTT(0.5f);
                _2发散停止发散圆1[i] = new Blt();
                _2发散停止发散圆2[i] = new Blt();

                //3繞圈4顆
                _3绕圈4颗OTT[i] = new OTT(0.5f);
                // Arguments follow the field-name suffix: 200_200 gives (200f, 200f), and 负300_000
                // gives (-300f, 0f).
                _3绕圈4颗1_200_200[i] = new Blt1_LToRs(200f, 200f);
                _3绕圈4颗1_300_000[i] = new Blt1_LToRs(300f, 0f);
                _3绕圈4颗1_负300_000[i] = new Blt1_LToRs(-300f, 0f);
                _3绕圈4颗1_300_100[i] = new Blt1_LToRs(300f, 100f);
                _3绕圈4颗1_300_200[i] = new Blt1_LToRs(300f, 200f);
                _3绕圈4颗1_300_300[i] = new Blt1_LToRs(300f, 300f);
                _3绕圈4颗1_400_300[i] = new Blt1_LToRs(400f, 300f);
                _3绕圈4颗1_500_200[i] = new Blt1_LToRs(500f, 200f);
                _3绕圈4颗1_500_负200[i] = new Blt1_LToRs(500f, -200f);
                _3绕圈4颗1_000_负200[i] = new Blt1_LToRs(0f, -200f);
                _3绕圈4颗2_200_200[i] = new Blt1_RToLs(200f, 200f);
                _3绕圈4颗2_300_000[i] = new Blt1_RToLs(300f, 0f);
                _3绕圈4颗2_负300_000[i] = new Blt1_RToLs(-300f, 0f);
                _3绕圈4颗2_300_100[i] = new Blt1_RToLs(300f, 100f);
                _3绕圈4颗2_300_200[i] = new Blt1_RToLs(300f, 200f);
                _3绕圈4颗2_300_300[i] = new Blt1_RToLs(300f, 300f);
                _3绕圈4颗2_400_300[i] = new Blt1_RToLs(400f, 300f);
                _3绕圈4颗2_500_200[i] = new Blt1_RToLs(500f, 200f);
                _3绕圈4颗2_500_负200[i] = new Blt1_RToLs(500f, -200f);
                _3绕圈4颗2_000_负200[i] = new Blt1_RToLs(0f, -200f);

                 //4繞圈8顆
                _4绕圈8颗OTT[i] = new OTT(0.5f);
                 // The arguments match the group 3 block above line for line; only the constructed
                 // types differ.
                 _4绕圈8颗1_200_200[i] = new Blt2_LToRs(200f, 200f);
                 _4绕圈8颗1_300_000[i] = new Blt2_LToRs(300f, 0f);
                 _4绕圈8颗1_负300_000[i] = new Blt2_LToRs(-300f, 0f);
                 _4绕圈8颗1_300_100[i] = new Blt2_LToRs(300f, 100f);
                 _4绕圈8颗1_300_200[i] = new Blt2_LToRs(300f, 200f);
                 _4绕圈8颗1_300_300[i] = new Blt2_LToRs(300f, 300f);
                 _4绕圈8颗1_400_300[i] = new Blt2_LToRs(400f, 300f);
                 _4绕圈8颗1_500_200[i] = new Blt2_LToRs(500f, 200f);
                 _4绕圈8颗1_500_负200[i] = new Blt2_LToRs(500f, -200f);
                 _4绕圈8颗1_000_负200[i] = new Blt2_LToRs(0f, -200f);
                 _4绕圈8颗2_200_200[i] = new Blt2_RToLs(200f, 200f);
                 _4绕圈8颗2_300_000[i] = new Blt2_RToLs(300f, 0f);
                 _4绕圈8颗2_负300_000[i] = new Blt2_RToLs(-300f, 0f);
                 _4绕圈8颗2_300_100[i] = new Blt2_RToLs(300f, 100f);
                 _4绕圈8颗2_300_200[i] = new Blt2_RToLs(300f, 200f);
                 _4绕圈8颗2_300_300[i] = new Blt2_RToLs(300f, 300f);
                 _4绕圈8颗2_400_300[i] = new Blt2_RToLs(400f, 300f);
                 _4绕圈8颗2_500_200[i] = new Blt2_RToLs(500f, 200f);
                 _4绕圈8颗2_500_负200[i] = new Blt2_RToLs(500f, -200f);
                 _4绕圈8颗2_000_负200[i] = new Blt2_RToLs(0f, -200f);

                //5旋轉橢圓大小彈
                 _5旋转椭圆大小弹OTT[i] = new OTT(0.5f);
                 _5旋转椭圆大小弹L[i] = new Blt3();
                 _5旋转椭圆大小弹R[i] = new Blt3();
            }
        }

        /// <summary>
        /// Prepares all pools for another run in one pass over the thirty indices. It clears the
        /// flag at each index and then calls Init on every object at that index. Apart from the
        /// first group, the objects are the same instances made by the constructor. Any state their
        /// own Init does not reset therefore carries over from the previous use.
        /// </summary>
        public void Init()
        {
            for (int i = 0; i < ct; i++)
            {
                IsLastBlt[i] = false;

                //1發散停止發散三向螺旋
                _1发散停止发散三向螺旋OTT[i].Init();
                // Both Blt2 slots are replaced with new objects and then initialised. Any
                // reference taken earlier to the old instance at this index no longer matches what
                // the array holds.
                _1发散停止发散三向螺旋1[i] = new Blt2();
                _1发散停止发散三向螺旋1[i].Init();
                _1发散停止发散三向螺旋2[i] = new Blt2();
                _1发散停止发散三向螺旋2[i].Init();

                //2發散停止發散圓
                _2发散停止发散圆OTT[i].Init();
                // From here on each call reuses the constructor's instance. A slot set to null
                // through the public field would throw a NullReferenceException at this point.
                _2发散停止发散圆1[i].Init();
                _2发散停止发散圆2[i].Init();

                //3繞圈4顆
                _3绕圈4颗OTT[i].Init();
                // The twenty group 3 calls keep the field order of the declarations, left-to-right
                // types first.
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

                //4繞圈8顆
                _4绕圈8颗OTT[i].Init();
                // Reset order mirrors group 3: the ten Blt2_LToRs slots, then the ten Blt2_RToLs
                // slots.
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

                //5旋轉橢圓大小彈
                _5旋转椭圆大小弹OTT[i].Init();
                // The last two resets at index i. After the loop ends, every slot in every array
                // has been re-initialised exactly once.
                _5旋转椭圆大小弹L[i].Init();
                _5旋转椭圆大小弹R[i].Init();
            }
        }
    }
}
