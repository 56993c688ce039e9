/*
 * Runs one enemy wave as a timeline. The constructor builds two instances of each enemy group,
 * Init resets them and the clock, and Draw, called once per frame, advances fTime and draws every
 * group whose start time has passed. A group keeps being drawn on every later frame, and the first
 * threshold not yet reached ends the frame, so groups can only start in timeline order. Multi-part
 * groups chain their members through OTT timers, and index 0 of each list is a pattern's first
 * pass while index 1 is its repeat later on. Flags raised along the way are exposed through
 * read-only properties.
 */
using System.Collections.Generic;
using RalriNix._10_Play.G4.Wave._02_Boss1Eny1_Magic1;
using RalriNix._10_Play.G4.Wave.Wave_1N._1Eny1;
using AldeRen;

namespace RalriNix._10_Play.G4.Wave._02_Boss1Eny1 {
    public class _2_Boss1_Eny1_1N {
        /// <summary>
        /// Seconds-like clock for this wave, in the units Draw accumulates; Init sets it back to 0,
        /// and every start threshold in Draw is compared against it.
        /// </summary>
        public float fTime = 0;
        /// <summary>
        /// Number of instances built per list; the constructor, Init and the index arguments all
        /// assume exactly this many, so an index of 2 or more would throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private const int count = 2;
        
        /// <summary>
        /// Read-only views of the flags Draw raises, for code outside this class to poll each
        /// frame; once set they stay true until Init clears them.
        /// </summary>
        public bool GetIsMagicBegin_1 { get { return IsLastEnyBegin_1; } }
        public bool GetIsMagicBegin_2 { get { return IsLastEnyBegin_2; } }
        public bool GetIsBgShow1 { get { return isBgShow1; } }
        public bool GetIsBgShow2 { get { return isBgShow2; } }
        public bool GetIsBgShow3 { get { return isBgShow3; } }
        

        /// <summary>
        /// IsLastEnyBegin_1 latches the first true value read from the first diagonal group's
        /// IsLastBegin.
        /// </summary>
        private bool IsLastEnyBegin_1 = false, IsLastEnyBegin_2 = false;
        /// <summary>
        /// The three background flags are raised at 22.7, 46 and 65.9 on the timeline and never
        /// cleared except by Init.
        /// </summary>
        private bool isBgShow1 = false;
        private bool isBgShow2 = false;
        private bool isBgShow3 = false;
        

        /// <summary>
        /// Boss enemies; their hit points are scaled by Res.W at construction, the same factor that
        /// divides the clock step in Draw.
        /// </summary>
        public List<W00_Dragon16> listDragon1_16 = new List<W00_Dragon16>();
        public List<W00_Dragon24> listDragon2_32 = new List<W00_Dragon24>();

        //左右交替
        public List<W03>   list左右交替L1 = new List<W03>();
        /// <summary>
        /// Each OTT is constructed with 0.8f and sits between two members of a group; the following
        /// member is drawn only on frames where that timer's Update returns true.
        /// </summary>
        private List< OTT > list左右交替Ott1 = new List<OTT>();
        public List<W03>   list左右交替L2 = new List<W03>();
        private List< OTT > list左右交替Ott2 = new List<OTT>();
        private List<W03_1> list左右交替R1 = new List<W03_1>();
        private List< OTT > list左右交替Ott3 = new List<OTT>();
        private List<W03_1> list左右交替R2 = new List<W03_1>();

        //左右同时
        private List<W03>  list左右同时L1 = new List<W03>();
        private List<W03_1> list左右同时R1 = new List<W03_1>();
        private List< OTT > list左右同时Ott1 = new List<OTT>();
        private List<W03>  list左右同时L2 = new List<W03>();
        private List<W03_1> list左右同时R2 = new List<W03_1>();
        
        //万岁冲锋
        private List<W05> list万岁冲锋1 = new List<W05>();
        private List<W05_1> list万岁冲锋1_1 = new List<W05_1>();
        private List<W05_2> list万岁冲锋1_2 = new List<W05_2>();
        private List<W05_3> list万岁冲锋1_3 = new List<W05_3>();

        //右下向左上
        private List<W04_1> list右下向左上1 = new List<W04_1>();
        private List< OTT > list右下向左上Ott1 = new List<OTT>();
        private List<W04_1> list右下向左上2 = new List<W04_1>();
        private List< OTT > list右下向左上Ott2 = new List<OTT>();
        private List<W04_1> list右下向左上3 = new List<W04_1>();

        //右上向左下
        private List<W04> list右上向左下1 = new List<W04>();
        private List< OTT > list右上向左下Ott1 = new List<OTT>();
        private List<W04> list右上向左下2 = new List<W04>();
        private List< OTT > list右上向左下Ott2 = new List<OTT>();
        private List<W04> list右上向左下3 = new List<W04>();

        //左上向右下
        private List<W04_2> list左上向右下1 = new List<W04_2>();
        private List< OTT > list左上向右下Ott1 = new List<OTT>();
        private List<W04_2> list左上向右下2 = new List<W04_2>();
        private List< OTT > list左上向右下Ott2 = new List<OTT>();
        private List<W04_2> list左上向右下3 = new List<W04_2>();

        //左下向右上
        private List<W04_3> list左下向右上1 = new List<W04_3>();
        private List< OTT > list左下向右上Ott1 = new List<OTT>();
        private List<W04_3> list左下向右上2 = new List<W04_3>();
        private List< OTT > list左下向右上Ott2 = new List<OTT>();
        private List<W04_3> list左下向右上3 = new List<W04_3>();

        
        private W06_1 eGrp2_06_1 = new W06_1(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        private W06_2 eGrp2_06_2 = new W06_2(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        private W06_3 eGrp2_06_3 = new W06_3(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        private W07 eGrp2_07 = new W07(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        private W08 eGrp2_08 = new W08(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        private W09 eGrp2_09 = new W09(Hp.G4_031, Spd.E0200, 0.32f, Score.S00500);
        private W10 eGrp2_10 = new W10(Hp.G4_031, Score.S00500);
        private W01 eGrp2_01 = new W01(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        private W02 eGrp2_02 = new W02(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        private Magic1_1 magic1_1 = new Magic1_1();


        /// <summary>
        /// Fills every list with count fresh instances, so the lists always hold exactly two
        /// entries each before Init or Draw index into them.
        /// </summary>
        public  _2_Boss1_Eny1_1N() {
            for (int i = 0; i < count; i++) {
                listDragon1_16.Add(new W00_Dragon16(Hp.G4_720 * Res.W, Spd.E0270, 0.32f, Score.S00500));
                listDragon2_32.Add(new W00_Dragon24(Hp.G4_720 * Res.W, Spd.E0270, 0.32f, Score.S00500));

                // Declared inside the loop, so each iteration starts again at 0.08f even though
                // later lines reassign it; it is the third constructor argument for the groups
                // that follow.
                float delay32_6 = 0.08f;
                //左右交替
                list左右交替L1.Add(new W03(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list左右交替L2.Add(new W03(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list左右交替R1.Add(new W03_1(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list左右交替R2.Add(new W03_1(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list左右交替Ott1.Add(new OTT(0.8f));
                list左右交替Ott2.Add(new OTT(0.8f));
                list左右交替Ott3.Add(new OTT(0.8f));

                // The simultaneous pair takes 0.07f instead of the 0.08f used by the alternating
                // groups.
                delay32_6 = 0.07f;

                //左右同时
                list左右同时L1.Add(new W03(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list左右同时R1.Add(new W03_1(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list左右同时Ott1.Add(new OTT(0.8f));
                list左右同时L2.Add(new W03(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list左右同时R2.Add(new W03_1(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));

                // From here to the end of the loop, the charge and diagonal groups all take 0.32f.
                delay32_6 = 0.32f;
                //万岁冲锋
                list万岁冲锋1.Add(new W05(Hp.G4_031, Spd.E0200, delay32_6, Score.S00500));
                list万岁冲锋1_1.Add(new W05_1(Hp.G4_031, Spd.E0200, delay32_6, Score.S00500));
                list万岁冲锋1_2.Add(new W05_2(Hp.G4_031, Spd.E0200, delay32_6, Score.S00500));
                list万岁冲锋1_3.Add(new W05_3(Hp.G4_031, Spd.E0200, delay32_6, Score.S00500));

                //右下向左上
                list右下向左上1.Add(new W04_1(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list右下向左上Ott1.Add(new OTT(0.8f));
                list右下向左上2.Add(new W04_1(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list右下向左上Ott2.Add(new OTT(0.8f));
                list右下向左上3.Add(new W04_1(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));

                //右上向左下
                list右上向左下1.Add(new W04(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list右上向左下Ott1.Add(new OTT(0.8f));
                list右上向左下2.Add(new W04(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list右上向左下Ott2.Add(new OTT(0.8f));
                list右上向左下3.Add(new W04(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));

                //左上向右下
                list左上向右下1.Add(new W04_2(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list左上向右下Ott1.Add(new OTT(0.8f));
                list左上向右下2.Add(new W04_2(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list左上向右下Ott2.Add(new OTT(0.8f));
                list左上向右下3.Add(new W04_2(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));

                //左下向右上
                list左下向右上1.Add(new W04_3(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list左下向右上Ott1.Add(new OTT(0.8f));
                list左下向右上2.Add(new W04_3(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                list左下向右上Ott2.Add(new OTT(0.8f));
                list左下向右上3.Add(new W04_3(Hp.G4_031, Spd.E0270, delay32_6, Score.S00500));
                
            }
        }

        /// <summary>
        /// Must be called before each run of the wave: it clears the clock and all flags and calls
        /// Init on every instance at both indices, so a replay starts from the same state as a
        /// fresh object.
        /// </summary>
        public void Init() {
            isBgShow1 = false;
            isBgShow2 = false;
            isBgShow3 = false;
            fTime = 0;
            IsLastEnyBegin_1 = false;
            IsLastEnyBegin_2 = false;
            
            for (int i = 0; i < count; i++) {
                listDragon1_16[i].Init();
                listDragon2_32[i].Init();
                //左右交替
                list左右交替L1[i].Init();
                list左右交替Ott1[i].Init();
                list左右交替L2[i].Init();
                list左右交替Ott2[i].Init();
                list左右交替R1[i].Init();
                list左右交替Ott3[i].Init();
                list左右交替R2[i].Init();

                //左右同时
                list左右同时L1[i].Init();
                list左右同时R1[i].Init();
                list左右同时Ott1[i].Init();
                list左右同时L2[i].Init();
                list左右同时R2[i].Init();

                list万岁冲锋1[i].Init();
                list万岁冲锋1_1[i].Init();
                list万岁冲锋1_2[i].Init();
                list万岁冲锋1_3[i].Init();

                //右下向左上
                list右下向左上1[i].Init();
                list右下向左上Ott1[i].Init();
                list右下向左上2[i].Init();
                list右下向左上Ott2[i].Init();
                list右下向左上3[i].Init();

                //右上向左下
                list右上向左下1[i].Init();
                list右上向左下Ott1[i].Init();
                list右上向左下2[i].Init();
                list右上向左下Ott2[i].Init();
                list右上向左下3[i].Init();


                //左上向右下
                list左上向右下1[i].Init();
                list左上向右下Ott1[i].Init();
                list左上向右下2[i].Init();
                list左上向右下Ott2[i].Init();
                list左上向右下3[i].Init();

                //左下向右上
                list左下向右上1[i].Init();
                list左下向右上Ott1[i].Init();
                list左下向右上2[i].Init();
                list左下向右上Ott2[i].Init();
                list左下向右上3[i].Init();

            }
            eGrp2_01.Init();

            eGrp2_02.Init();
            eGrp2_06_1.Init();
            eGrp2_06_2.Init();
            eGrp2_06_3.Init();
            eGrp2_07.Init();
            eGrp2_08.Init();
            eGrp2_09.Init();
            eGrp2_10.Init();
        }

        /// <summary>
        /// Called once per frame. It adds one step to fTime, then walks the thresholds in order;
        /// each passed threshold draws its group, and the first unpassed one returns. For example,
        /// at fTime 15 the dragon, the alternating group and the simultaneous group are drawn, and
        /// the check against 18 returns before any charge group. Groups started earlier keep being
        /// drawn, because their checks are passed again on every frame.
        /// </summary>
        public void Draw() {
            // The step is Cfg.ItvPlus divided by Res.W. If ItvPlus were 0.016 and Res.W were 1,
            // fTime would pass 0.2 on the 13th frame.
            fTime += Cfg.ItvPlus / Res.W;
            
            if (fTime > 0.2f) Dragon1_Blt16(0); else return;

            if (fTime > 10.8f) 左右交替1(0); else return;
            if (fTime > 12.8f) 左右同时1(0); else return;
            if (fTime > 18f) 万岁冲锋1_1(0); else return;
            if (fTime > 19.9f) 万岁冲锋1_2(0); else return;
            if (fTime > 21.3f) 万岁冲锋1_3(0); else return;
           
            //左上向右下*3
            if (fTime > 22.7f) { 左上向右下(0); if (!isBgShow1) isBgShow1 = true; }
            else return;
            // The block just above also raises isBgShow1 once fTime passes 22.7, as the first
            // diagonal group begins.
            if (fTime > 28.8f) 右上向左下(0); else return;
            if (fTime > 29.8f) 左下向右上(0); else return;

            // From 31.8 the flag copies IsLastBegin of the first lower-left diagonal enemy until
            // it reads true; after that the guard stops further reads, so the flag stays true even
            // if IsLastBegin later turns false.
            if (fTime > 31.8f) { if (!IsLastEnyBegin_1) IsLastEnyBegin_1 = list左下向右上1[0].IsLastBegin; }
            else return;
            //右下向左上*3
            if (fTime > 46f) { 右下向左上(0); if(!isBgShow2) isBgShow2 = true; }
            else return;
            //万岁冲锋
            if (fTime > 48f) 万岁冲锋1_1(1); else return;
            //左右交替
            if (fTime > 50.2f) 左右交替1(1); else return;
            //万岁冲锋
            if (fTime > 52.4f) 万岁冲锋1_3(1); else return;
            // From 46 on the calls use index 1, so these repeats run on the second set of
            // instances and do not restart the index 0 groups, which are still drawn above.
            if (fTime > 53.6f) 左上向右下(1); else return;
            //Dragon.32
            if (fTime > 56.1f) Dragon2_Blt32(0); else return;
            //右上向左下*3
            if (fTime > 63.2f) 右上向左下(1); else return;
            // The last threshold: the second-index charge group and isBgShow3 start at 65.9, and
            // nothing after it returns, so every group stays active from then on.
            if (fTime > 65.9f) { 万岁冲锋1_2(1); if (!isBgShow3) isBgShow3 = true; }
        }

        #region ==== Draw ==== Dragon ====
        /// <summary>
        /// Thin wrappers that draw one boss instance by index; Draw calls these with index 0 only.
        /// </summary>
        public void Dragon1_Blt16(int i) {
            listDragon1_16[i].Draw();
        }

        public void Dragon2_Blt32(int i) {
            listDragon2_32[i].Draw();
        }
        #endregion ==== Draw ==== END

        #region ==== Draw ==== 左右交替 ==== 
        /// <summary>
        /// Draws a chain of four: L1 on every call, R1 once the first timer's Update returns true,
        /// L2 behind the second timer and R2 behind the third. Each timer is updated only on frames
        /// where the one before it already returned true, so the members start one after another.
        /// </summary>
        public void 左右交替1(int i) {
            list左右交替L1[i].Draw();
            // Update receives Cfg.ItvPlus, the raw frame interval, not the Res.W-scaled step used
            // for fTime.
            if (list左右交替Ott1[i].Update(Cfg.ItvPlus)) {
                list左右交替R1[i].Draw();
                if (list左右交替Ott2[i].Update(Cfg.ItvPlus)) {
                    list左右交替L2[i].Draw();
                    if (list左右交替Ott3[i].Update(Cfg.ItvPlus))
                        list左右交替R2[i].Draw();
                }
            }
        }
        #endregion ==== Draw ==== END

        #region ==== Draw ==== 左右同时 ==== 
        /// <summary>
        /// Draws L1 and R1 together on every call, then draws the second pair only on frames where
        /// the single timer's Update returns true.
        /// </summary>
        public void 左右同时1(int i) {
            list左右同时L1[i].Draw();
            list左右同时R1[i].Draw();
            if (list左右同时Ott1[i].Update(Cfg.ItvPlus)) {
                list左右同时L2[i].Draw();
                list左右同时R2[i].Draw();
            }
        }
        #endregion ==== Draw ==== END

        #region ==== Draw ==== 万岁冲锋 ====
        public void 万岁冲锋1( int i) {
            list万岁冲锋1[i].Draw();
        }

        /// <summary>
        /// Each charge variant is drawn by itself with no timer; Draw starts the index 0 variants
        /// at 18, 19.9 and 21.3, and their index 1 repeats at 48, 65.9 and 52.4.
        /// </summary>
        public void 万岁冲锋1_1( int i) {
            list万岁冲锋1_1[i].Draw();
        }
        public void 万岁冲锋1_2(int i) {
            list万岁冲锋1_2[i].Draw();
        }
        public void 万岁冲锋1_3(int i) {
            list万岁冲锋1_3[i].Draw();
        }
        #endregion ==== Draw ==== END

        #region ==== Draw ==== 右下向左上 ==== 
        /// <summary>
        /// Draws a chain of three of the same type: the first on every call, the second behind the
        /// first timer and the third behind the second timer, which is updated only once the first
        /// one has returned true.
        /// </summary>
        public void 右下向左上(int i) {
            list右下向左上1[i].Draw();
            if (list右下向左上Ott1[i].Update(Cfg.ItvPlus)) {
                list右下向左上2[i].Draw();
                if (list右下向左上Ott2[i].Update(Cfg.ItvPlus)) 
                    list右下向左上3[i].Draw();
            }
        }
        #endregion ==== Draw ==== END

        #region ==== Draw ==== 右上向左下 ==== 
        /// <summary>
        /// Same three-step chain as the other diagonal groups; Draw starts index 0 at 28.8 and
        /// index 1 at 63.2.
        /// </summary>
        public void 右上向左下(int i) {
            list右上向左下1[i].Draw();
            if (list右上向左下Ott1[i].Update(Cfg.ItvPlus)) {
                list右上向左下2[i].Draw();
                if (list右上向左下Ott2[i].Update(Cfg.ItvPlus)) 
                    list右上向左下3[i].Draw();
            }
        }
        #endregion ==== Draw ==== END

        #region ==== Draw ==== 左上向右下 ==== 
        /// <summary>
        /// Same three-step chain; index 0 starts at 22.7 and index 1 at 53.6 on the timeline.
        /// </summary>
        public void 左上向右下(int i) {
            list左上向右下1[i].Draw();
            if (list左上向右下Ott1[i].Update(Cfg.ItvPlus)) {
                list左上向右下2[i].Draw();
                if (list左上向右下Ott2[i].Update(Cfg.ItvPlus)) 
                    list左上向右下3[i].Draw();
            }
        }
        #endregion ==== Draw ==== END

        #region ==== Draw ==== 左下向右上 ==== 
        /// <summary>
        /// Same three-step chain; only index 0 is drawn, from 29.8 on, and its first member is the
        /// one whose IsLastBegin feeds IsLastEnyBegin_1.
        /// </summary>
        public  void 左下向右上(int i) {
            list左下向右上1[i].Draw();
            if (list左下向右上Ott1[i].Update(Cfg.ItvPlus)) {
                list左下向右上2[i].Draw();
                if (list左下向右上Ott2[i].Update(Cfg.ItvPlus)) 
                    list左下向右上3[i].Draw();
            }
        }
        #endregion ==== Draw ==== END
    }
}
