/*
 * Runs one timed enemy wave. The constructor builds two instances of every enemy group and OTT
 * gate, and Init resets them along with the clock and flags. Draw is meant to be called once per
 * frame: it advances fTime and draws every group whose start time has already passed, so each
 * group, once started, keeps being drawn alongside all earlier ones. The helper methods draw one
 * group instance by index, and the multi-part helpers use OTT gates to hold later parts back.
 * Other code follows the wave's progress through the Get properties.
 */
using System.Collections.Generic;
using RalriNix._10_Play.G4.Wave._02_Boss1Eny1_Magic1;
using RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1;
using AldeRen;

namespace RalriNix._10_Play.G4.Wave._02_Boss1Eny1
{
    public class _2_Boss1_Eny1_2H
    {
        /// <summary>
        /// These flags are set one at a time as Draw passes 22.7, 46.0 and 65.9 on fTime, and they
        /// stay true until Init clears them.
        /// </summary>
        bool isBgShow1, isBgShow2,  isBgShow3;
        public bool GetIsMagicBegin_1{get{return IsLastEnyBegin_1;}}
        public bool GetIsMagicBegin_2{get{return IsLastEnyBegin_2;}}
        public bool GetIsBgShow1 { get { return isBgShow1; } }
        public bool GetIsBgShow2 { get { return isBgShow2; } }
        public bool GetIsBgShow3 { get { return isBgShow3; } }
        /// <summary>
        /// This is the wave clock that Draw compares against every start threshold. It is public,
        /// so writing to it from outside changes which groups the next Draw call runs.
        /// </summary>
        public float fTime = 0;
        /// <summary>
        /// This is the number of instances added to each list. Valid indices for the helper methods
        /// are therefore 0 and 1; any other index makes the List indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        const int count = 2;
        /// <summary>
        /// Once IsLastEnyBegin_1 turns true in Draw it is not read again from the source object, so
        /// it stays true until Init.
        /// </summary>
        bool IsLastEnyBegin_1 = false, IsLastEnyBegin_2 = false;
        public List<W00_Dragon24> listDragon1_16 = new List<W00_Dragon24>();
        public List<W00_Dragon32> listDragon2_32 = new List<W00_Dragon32>();

        public List<W03> list左右交替L1 = new List<W03>();
        List<OTT> list左右交替Ott1 = new List<OTT>();
        public List<W03> list左右交替L2 = new List<W03>();
        List<OTT> list左右交替Ott2 = new List<OTT>();
        List<W03_1> list左右交替R1 = new List<W03_1>();
        List<OTT> list左右交替Ott3 = new List<OTT>();
        List<W03_1> list左右交替R2 = new List<W03_1>();

        List<W03> list左右同时L1 = new List<W03>();
        List<W03_1> list左右同时R1 = new List<W03_1>();
        List<OTT> list左右同时Ott1 = new List<OTT>();
        List<W03> list左右同时L2 = new List<W03>();
        List<W03_1> list左右同时R2 = new List<W03_1>();

        List<W05> list万岁冲锋1 = new List<W05>();
        List<W05_1> list万岁冲锋1_1 = new List<W05_1>();
        List<W05_2> list万岁冲锋1_2 = new List<W05_2>();
        List<W05_3> list万岁冲锋1_3 = new List<W05_3>();

        List<W04_1> list右下向左上1 = new List<W04_1>();
        List<OTT> list右下向左上Ott1 = new List<OTT>();
        List<W04_1> list右下向左上2 = new List<W04_1>();
        List<OTT> list右下向左上Ott2 = new List<OTT>();
        List<W04_1> list右下向左上3 = new List<W04_1>();

        List<W04> list右上向左下1 = new List<W04>();
        List<OTT> list右上向左下Ott1 = new List<OTT>();
        List<W04> list右上向左下2 = new List<W04>();
        List<OTT> list右上向左下Ott2 = new List<OTT>();
        List<W04> list右上向左下3 = new List<W04>();

        List<W04_2> list左上向右下1 = new List<W04_2>();
        List<OTT> list左上向右下Ott1 = new List<OTT>();
        List<W04_2> list左上向右下2 = new List<W04_2>();
        List<OTT> list左上向右下Ott2 = new List<OTT>();
        List<W04_2> list左上向右下3 = new List<W04_2>();

        List<W04_3> list左下向右上1 = new List<W04_3>();
        List<OTT> list左下向右上Ott1 = new List<OTT>();
        List<W04_3> list左下向右上2 = new List<W04_3>();
        List<OTT> list左下向右上Ott2 = new List<OTT>();
        List<W04_3> list左下向右上3 = new List<W04_3>();

        /// <summary>
        /// These single group instances are created once here and reset by Init; they are not held
        /// in the per-index lists.
        /// </summary>
        W06_1 eGrp2_06_1 = new W06_1(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        W06_2 eGrp2_06_2 = new W06_2(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        W06_3 eGrp2_06_3 = new W06_3(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);

        W07 eGrp2_07 = new W07(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        W08 eGrp2_08 = new W08(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        W09 eGrp2_09 = new W09(Hp.G4_031, Spd.E0200, 0.32f, Score.S00500);
        W10 eGrp2_10 = new W10(Hp.G4_031, Score.S00500);

        W01 eGrp2_01 = new W01(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        W02 eGrp2_02 = new W02(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);

        Magic1_1 magic1_1 = new Magic1_1();

        public _2_Boss1_Eny1_2H()
        {
            // Each pass appends exactly one object to every list, so all lists end with count
            // entries and a given index means the same pass of the pattern in every list.
            for (int i = 0; i < count; i++)
            {
                // The dragon's health is Hp.G4_720 multiplied by Res.W, the same Res.W that
                // divides the clock step in Draw.
                listDragon1_16.Add(new W00_Dragon24(Hp.G4_720 * Res.W, Spd.E0270, 0.32f, Score.S00500));
                listDragon2_32.Add(new W00_Dragon32(Hp.G4_720 * Res.W, Spd.E0270, 0.32f, Score.S00500));

                // Itv is reassigned before each family of groups: 0.08 for the 左右交替 groups, 0.07
                // for the 左右同时 groups and 0.32 for everything after. It is passed as the third
                // constructor argument.
                float Itv = 0.08f;
                list左右交替L1.Add(new W03(Hp.G4_031, Spd.E0270, Itv, Score.S00500));
                list左右交替L2.Add(new W03(Hp.G4_031, Spd.E0270, Itv, Score.S00500));

                list左右交替R1.Add(new W03_1(Hp.G4_031, Spd.E0270, Itv, Score.S00500));
                list左右交替R2.Add(new W03_1(Hp.G4_031, Spd.E0270, Itv, Score.S00500));

                // Every OTT gate in this class is built with 0.8f.
                list左右交替Ott1.Add(new OTT(0.8f));
                list左右交替Ott2.Add(new OTT(0.8f));
                list左右交替Ott3.Add(new OTT(0.8f));

                Itv = 0.07f;
                list左右同时L1.Add(new W03(Hp.G4_031, Spd.E0270, Itv, Score.S00500));
                list左右同时R1.Add(new W03_1(Hp.G4_031, Spd.E0270, Itv, Score.S00500));
                list左右同时Ott1.Add(new OTT(0.8f));
                list左右同时L2.Add(new W03(Hp.G4_031, Spd.E0270, Itv, Score.S00500));
                list左右同时R2.Add(new W03_1(Hp.G4_031, Spd.E0270, Itv, Score.S00500));

                Itv = 0.32f;
                list万岁冲锋1.Add(new W05(Hp.G4_031, Spd.E0200, Itv, Score.S00500));
                list万岁冲锋1_1.Add(new W05_1(Hp.G4_031, Spd.E0200, Itv, Score.S00500));
                list万岁冲锋1_2.Add(new W05_2(Hp.G4_031, Spd.E0200, Itv, Score.S00500));
                list万岁冲锋1_3.Add(new W05_3(Hp.G4_031, Spd.E0200, Itv, Score.S00500));

                list右下向左上1.Add(new W04_1(Hp.G4_031, Spd.E0270, Itv, Score.S00500));
                list右下向左上Ott1.Add(new OTT(0.8f));
                list右下向左上2.Add(new W04_1(Hp.G4_031, Spd.E0270, Itv, Score.S00500));
                list右下向左上Ott2.Add(new OTT(0.8f));
                list右下向左上3.Add(new W04_1(Hp.G4_031, Spd.E0270, Itv, Score.S00500));

                list右上向左下1.Add(new W04(Hp.G4_031, Spd.E0270, Itv, Score.S00500));
                list右上向左下Ott1.Add(new OTT(0.8f));
                list右上向左下2.Add(new W04(Hp.G4_031, Spd.E0270, Itv, Score.S00500));
                list右上向左下Ott2.Add(new OTT(0.8f));
                list右上向左下3.Add(new W04(Hp.G4_031, Spd.E0270, Itv, Score.S00500));

                list左上向右下1.Add(new W04_2(Hp.G4_031, Spd.E0270, Itv, Score.S00500));
                list左上向右下Ott1.Add(new OTT(0.8f));
                list左上向右下2.Add(new W04_2(Hp.G4_031, Spd.E0270, Itv, Score.S00500));
                list左上向右下Ott2.Add(new OTT(0.8f));
                list左上向右下3.Add(new W04_2(Hp.G4_031, Spd.E0270, Itv, Score.S00500));

                list左下向右上1.Add(new W04_3(Hp.G4_031, Spd.E0270, Itv, Score.S00500));
                list左下向右上Ott1.Add(new OTT(0.8f));
                list左下向右上2.Add(new W04_3(Hp.G4_031, Spd.E0270, Itv, Score.S00500));
                list左下向右上Ott2.Add(new OTT(0.8f));
                list左下向右上3.Add(new W04_3(Hp.G4_031, Spd.E0270, Itv, Score.S00500));
            }
        }
        /// <summary>
        /// Resets this instance for another run without rebuilding it. Init clears the clock and
        /// flags and calls Init on every pooled object, so a replay starts from the same state the
        /// constructor produced.
        /// </summary>
        public void Init()
        {
            isBgShow1 = false;
            isBgShow2 = false;
            isBgShow3 = false;
            fTime = 0;
            IsLastEnyBegin_1 = false; IsLastEnyBegin_2 = false;

            // The objects are reset in place rather than replaced. References already handed out
            // through the public lists stay valid.
            for (int i = 0; i < count; i++)
            {
                listDragon1_16[i].Init();
                listDragon2_32[i].Init();

                list左右交替L1[i].Init();
                list左右交替Ott1[i].Init();
                list左右交替L2[i].Init();
                list左右交替Ott2[i].Init();
                list左右交替R1[i].Init();
                list左右交替Ott3[i].Init();
                list左右交替R2[i].Init();

                list左右同时L1[i].Init();
                list左右同时R1[i].Init();
                list左右同时Ott1[i].Init();
                list左右同时L2[i].Init();
                list左右同时R2[i].Init();

                list万岁冲锋1[i].Init();
                list万岁冲锋1_1[i].Init();
                list万岁冲锋1_2[i].Init();
                list万岁冲锋1_3[i].Init();

                list右下向左上1[i].Init();
                list右下向左上Ott1[i].Init();
                list右下向左上2[i].Init();
                list右下向左上Ott2[i].Init();
                list右下向左上3[i].Init();

                list右上向左下1[i].Init();
                list右上向左下Ott1[i].Init();
                list右上向左下2[i].Init();
                list右上向左下Ott2[i].Init();
                list右上向左下3[i].Init();

                list左上向右下1[i].Init();
                list左上向右下Ott1[i].Init();
                list左上向右下2[i].Init();
                list左上向右下Ott2[i].Init();
                list左上向右下3[i].Init();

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
        /// Each call advances the clock once and then walks the schedule from the earliest
        /// threshold to the latest. All thresholds are checked on every call, so the number of
        /// groups drawn per frame only grows as fTime rises.
        /// </summary>
        public void Draw()
        {
            // The step is Cfg.ItvPlus / Res.W. For example, with Cfg.ItvPlus 0.016 and Res.W 1,
            // about 0.016 is added per call.
            fTime += Cfg.ItvPlus / Res.W;

            // Each threshold's else branch returns, so a later group can only run once every
            // earlier threshold has passed. Example: at fTime 11.0, the 0.2 and 10.8 checks pass
            // and Dragon1_Blt16(0) and 左右交替1(0) are drawn; 12.8 fails, so Draw returns before any
            // later check.
            if (fTime > 0.2f) { Dragon1_Blt16(0); } else { return; };

            if (fTime > 10.8f) { 左右交替1(0); } else { return; }
            if (fTime > 12.8f) { 左右同时1(0); } else { return; }
            if (fTime > 18.0f) { 万岁冲锋1_1(0); } else { return; }
            if (fTime > 19.9f) { 万岁冲锋1_2(0); } else { return; }
            if (fTime > 21.3f) { 万岁冲锋1_3(0); } else { return; }
            // The background flag is set on the first frame past 22.7, while 左上向右下(0) keeps
            // drawing every frame.
            if (fTime > 22.7f) { 左上向右下(0); if (!isBgShow1) isBgShow1 = true; } else { return; }

            if (fTime > 28.8f) { 右上向左下(0); } else { return; }
            if (fTime > 29.8f) { 左下向右上(0); } else { return; }
            // From 31.8 on, nothing new is drawn here. This block only copies IsLastBegin from the
            // first 左下向右上 group of pass 0 until it reads true, which feeds GetIsMagicBegin_1.
            if (fTime > 31.8f) 
            {
                // Until this latches, it is re-read on every frame.
                if (!IsLastEnyBegin_1) IsLastEnyBegin_1 = list左下向右上1[0].IsLastBegin;
            } else { return; }

            // From here, groups that already ran with index 0 run again with index 1. The second
            // instance starts from its own fresh state, while the index 0 instances keep being
            // drawn as well.
            if (fTime > 46.0f) { 右下向左上(0); if (!isBgShow2) isBgShow2 = true; } else { return; }
            if (fTime > 48.0f) { 万岁冲锋1_1(1); } else { return; }
            if (fTime > 50.2f) { 左右交替1(1); } else { return; }
            if (fTime > 52.4f) { 万岁冲锋1_3(1); } else { return; }

            // When this threshold passes, 左上向右下 is drawn for both index 0 and index 1 in the same
            // frame, one call per instance.
            if (fTime > 53.600002f) { 左上向右下(1); } else { return; }
            if (fTime > 56.1f) { Dragon2_Blt32(0); } else { return; }

            if (fTime > 63.2f) { 右上向左下(1); } else { return; }
            // This is the last threshold, so it needs no early return. Past 65.9 every scheduled
            // group is drawn each frame until Init resets fTime.
            if (fTime > 65.9f) { 万岁冲锋1_2(1); if (!isBgShow3) isBgShow3 = true; }
            else { }
        }

        public void Dragon1_Blt16(int i)
        {
            listDragon1_16[i].Draw();
        }
        public void Dragon2_Blt32(int i)
        {
            listDragon2_32[i].Draw();
        }
        /// <summary>
        /// Draws up to four groups in an L, R, L, R order. Each later group is drawn only on frames
        /// where the gate before it returns true from Update. An inner gate is only updated on
        /// those frames, so its count does not advance while the outer gate returns false.
        /// </summary>
        public void 左右交替1(int i)
        {
            list左右交替L1[i].Draw();
            if (list左右交替Ott1[i].Update(Cfg.ItvPlus))
            {
                list左右交替R1[i].Draw();
                if (list左右交替Ott2[i].Update(Cfg.ItvPlus))
                {
                    list左右交替L2[i].Draw();
                    if (list左右交替Ott3[i].Update(Cfg.ItvPlus))
                        list左右交替R2[i].Draw();
                }
            }
        }
        /// <summary>
        /// The L and R groups of each pair are drawn together. The second pair appears only on
        /// frames where the single gate's Update returns true.
        /// </summary>
        public void 左右同时1(int i)
        {
            list左右同时L1[i].Draw();
            list左右同时R1[i].Draw();
            if (list左右同时Ott1[i].Update(Cfg.ItvPlus))
            {
                list左右同时L2[i].Draw();
                list左右同时R2[i].Draw();
            }
        }
        public void 万岁冲锋1(int i)
        {
            list万岁冲锋1[i].Draw();
        }
        public void 万岁冲锋1_1(int i)
        {
            list万岁冲锋1_1[i].Draw();
        }
        public void 万岁冲锋1_2(int i)
        {
            list万岁冲锋1_2[i].Draw();
        }
        public void 万岁冲锋1_3(int i)
        {
            list万岁冲锋1_3[i].Draw();
        }
        /// <summary>
        /// Three groups and two gates follow the same nesting as 左右交替1. The third group depends on
        /// the second gate, which is only updated once the first gate returns true.
        /// </summary>
        public void 右下向左上(int i)
        {
            list右下向左上1[i].Draw();
            if (list右下向左上Ott1[i].Update(Cfg.ItvPlus))
            {
                list右下向左上2[i].Draw();
                if (list右下向左上Ott2[i].Update(Cfg.ItvPlus))
                    list右下向左上3[i].Draw();
            }
        }
        /// <summary>
        /// This mirrors 右下向左上 with W04 groups and its own pair of gates. The index picks which
        /// pass's objects and gates are used.
        /// </summary>
        public void 右上向左下(int i)
        {
            list右上向左下1[i].Draw();
            if (list右上向左下Ott1[i].Update(Cfg.ItvPlus))
            {
                list右上向左下2[i].Draw();
                if (list右上向左下Ott2[i].Update(Cfg.ItvPlus))
                    list右上向左下3[i].Draw();
            }
        }
        /// <summary>
        /// The same gated three-step pattern with W04_2 groups. Draw calls it with index 0 from
        /// 22.7 and with index 1 from 53.6, on fTime.
        /// </summary>
        public void 左上向右下(int i) 
        {
            list左上向右下1[i].Draw();
            if (list左上向右下Ott1[i].Update(Cfg.ItvPlus)) 
            {
                list左上向右下2[i].Draw();
                if (list左上向右下Ott2[i].Update(Cfg.ItvPlus))
                    list左上向右下3[i].Draw();
            }
        }
        /// <summary>
        /// The same gated three-step pattern with W04_3 groups. The first group of index 0 also
        /// supplies IsLastBegin for the latch in Draw.
        /// </summary>
        public void 左下向右上(int i)
        {
            list左下向右上1[i].Draw();
            if (list左下向右上Ott1[i].Update(Cfg.ItvPlus))
            {
                list左下向右上2[i].Draw();
                if (list左下向右上Ott2[i].Update(Cfg.ItvPlus))
                    list左下向右上3[i].Draw();
            }
        }
    }
}
