/*
 * Runs one enemy wave as a timeline. Each Draw call advances fTime and then calls the routine of
 * every group whose start time has passed, so a group that has started is drawn again on every
 * later call. The constructor builds all enemies, spacing gates and the magic object once, in
 * pools of count entries, and Init returns them to their starting state; Init must therefore run
 * before the first Draw and again to replay the wave. Index 0 of each pool serves the first screen
 * and index 1 the second, while other code reads the background and latched flags through the
 * getters.
 */
using System.Collections.Generic;
using RalriNix._10_Play.G4.Wave._02_Boss1Eny1_Magic1;
using RalriNix._10_Play.G4.Wave.Wave_3L._1Eny1;
using AldeRen;

namespace RalriNix._10_Play.G4.Wave._02_Boss1Eny1
{
    public class _2_Boss1_Eny1_3L
    {
        /// <summary>
        /// Elapsed wave time; Init zeroes it and Draw is the only code here that advances it.
        /// </summary>
        public float fTime;
        /// <summary>
        /// Pool size for every list. The constructor adds this many entries to each list and Init
        /// walks indices 0 to count minus 1, so any index passed to the group methods must be below
        /// it.
        /// </summary>
        const int count = 2;

        //增加标志，增加背景
        bool IsLastEnyBegin_1, IsLastEnyBegin_2, isBgShow1, isBgShow2, isBgShow3;
        public bool GetIsMagicBegin_1 { get { return IsLastEnyBegin_1; } }
        public bool GetIsMagicBegin_2 { get { return IsLastEnyBegin_2; } }

        /// <summary>
        /// Each background flag turns true once its point on the timeline is passed and stays true
        /// until Init.
        /// </summary>
        public bool GetIsBgShow1 { get { return isBgShow1; } }
        public bool GetIsBgShow2 { get { return isBgShow2; } }
        public bool GetIsBgShow3 { get { return isBgShow3; } }

        public List<W00_Dragon16> listDragon1_16 = new List<W00_Dragon16>(); //验证√
        public List<W00_Dragon24> listDragon2_32 = new List<W00_Dragon24>(); //验证√
        //Ott
        public List<W03> list左右交替L1 = new List<W03>();
        /// <summary>
        /// The OTT lists hold the gates between successive enemies of a chain; each gate is created
        /// with 0.8f and reset by Init.
        /// </summary>
        List<OTT> list左右交替Ott1 = new List<OTT>();
        public List<W03> list左右交替L2 = new List<W03>();
        List<OTT> list左右交替Ott2 = new List<OTT>();
        List<W03_1> list左右交替R1 = new List<W03_1>();
        List<OTT> list左右交替Ott3 = new List<OTT>();
        List<W03_1> list左右交替R2 = new List<W03_1>();

        //Ott
        List<W03> list左右同时L1 = new List<W03>();
        List<W03_1> list左右同时R1 = new List<W03_1>();
        List<OTT> list左右同时Ott1 = new List<OTT>();
        List<W03> list左右同时L2 = new List<W03>();
        List<W03_1> list左右同时R2 = new List<W03_1>();


        //Ott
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

        //Ott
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
        /// Single objects rather than pools; Init resets them along with the lists.
        /// </summary>
        W06_1 eGrp2_06_1 =
                new W06_1(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        W06_2 eGrp2_06_2 =
                new W06_2(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        W06_3 eGrp2_06_3 =
                new W06_3(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        W07 eGrp2_07 =
                new W07(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);

        W08 eGrp2_08 =
                new W08(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);

        W09 eGrp2_09 =
                new W09(Hp.G4_031, Spd.E0200, 0.32f, Score.S00500);

        W10 eGrp2_10 =
                new W10(Hp.G4_031, Score.S00500);

        W01 eGrp2_01 =
                new W01(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);
        W02 eGrp2_02 =
                new W02(Hp.G4_031, Spd.E0270, 0.32f, Score.S00500);

        /// <summary>
        /// Drawn by 浮游跑镭射_1 at the end of the timeline.
        /// </summary>
        Magic1_1 magic1_1 = new Magic1_1();

        /// <summary>
        /// Every list gets exactly count entries in the same loop, which keeps the lists
        /// index-aligned: entry i of an enemy list and entry i of its matching OTT list belong to
        /// one chain. Dragon HP is Hp.G4_720 times Res.W, the same factor that divides the time
        /// step in Draw.
        /// </summary>
        public _2_Boss1_Eny1_3L()
        {

            //相同的放到一起,数量根据实际情况来定
            for (int i = 0; i < count; i++)
            {
                //预备魔法球改成龙
                listDragon1_16.Add(new W00_Dragon16(
                    Hp.G4_720 * Res.W, Spd.E0270, 0.32f, Score.S00500)); //验证√
                listDragon2_32.Add(new W00_Dragon24(
                    Hp.G4_720 * Res.W, Spd.E0270, 0.32f, Score.S00500)); //验证√

                //多对象，要先new出来 //左右交替
                list左右交替L1.Add(new W03(
                 Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                list左右交替L2.Add(new W03(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                list左右交替R1.Add(new W03_1(
                Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                list左右交替R2.Add(new W03_1(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));

                list左右交替Ott1.Add(new OTT(0.8f));
                list左右交替Ott2.Add(new OTT(0.8f));
                list左右交替Ott3.Add(new OTT(0.8f));
                //左右交替

                //左右同时
                list左右同时L1.Add(new W03(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                list左右同时R1.Add(new W03_1(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                list左右同时Ott1.Add(new OTT(0.8f));
                list左右同时L2.Add(new W03(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                list左右同时R2.Add(new W03_1(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                //左右同时

                //万岁冲锋1
                list万岁冲锋1.Add(new W05(
                    Hp.G4_031, Spd.E0200, 0.32f, Score.S00500));
                list万岁冲锋1_1.Add(new W05_1(
                    Hp.G4_031, Spd.E0200, 0.32f, Score.S00500));
                list万岁冲锋1_2.Add(new W05_2(
                    Hp.G4_031, Spd.E0200, 0.32f, Score.S00500));
                list万岁冲锋1_3.Add(new W05_3(
                    Hp.G4_031, Spd.E0200, 0.32f, Score.S00500));
                //右下向左上1
                list右下向左上1.Add(new W04_1(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                list右下向左上Ott1.Add(new OTT(0.8f));
                list右下向左上2.Add(new W04_1(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                list右下向左上Ott2.Add(new OTT(0.8f));
                list右下向左上3.Add(new W04_1(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));

                //右上向左下1
                list右上向左下1.Add(new W04(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                list右上向左下Ott1.Add(new OTT(0.8f));
                list右上向左下2.Add(new W04(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                list右上向左下Ott2.Add(new OTT(0.8f));
                list右上向左下3.Add(new W04(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));

                //左上向右下
                list左上向右下1.Add(new W04_2(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                list左上向右下Ott1.Add(new OTT(0.8f));
                list左上向右下2.Add(new W04_2(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                list左上向右下Ott2.Add(new OTT(0.8f));
                list左上向右下3.Add(new W04_2(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));

                //左下向右上
                list左下向右上1.Add(new W04_3(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                list左下向右上Ott1.Add(new OTT(0.8f));
                list左下向右上2.Add(new W04_3(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));
                list左下向右上Ott2.Add(new OTT(0.8f));
                list左下向右上3.Add(new W04_3(
                    Hp.G4_031, Spd.E0270, 0.32f, Score.S00500));

            }
        }
        /// <summary>
        /// Clears time and flags first, then every pooled enemy and gate at each index, then the
        /// single objects. Without this, a replay would begin with fTime and the latched flags left
        /// over from the previous run.
        /// </summary>
        public void Init()
        {
            isBgShow1 = false;
            isBgShow2 = false;
            isBgShow3 = false;

            fTime = 0;
            IsLastEnyBegin_1 = false;
            IsLastEnyBegin_2 = false;

            //多对象，要先init 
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

            magic1_1.Init();
        }

        public void Draw()
        {
            // Per call, time grows by Cfg.ItvPlus divided by Res.W. For example, if that ratio
            // were 0.02, fTime would need 540 calls to pass 10.8.
            fTime += (Cfg.ItvPlus / Res.W);

            // Each threshold returns early while it is unmet, so a later group can start only
            // after every earlier threshold has passed. Because fTime only grows, a started group
            // keeps drawing on every later call. The thresholds must stay in increasing order;
            // otherwise a group would wait for the larger threshold placed before it.
            if (fTime > 0.2f) Dragon1_Blt16(0); else return;
            if (fTime > 10.8f) 左右交替1(0); else return;
            if (fTime > 12.8f) 左右同时1(0); else return;
            if (fTime > 18f) 万岁冲锋1_1(0); else return;
            if (fTime > 19.9f) 万岁冲锋1_2(0); else return;
            if (fTime > 21.3f) 万岁冲锋1_3(0); else return;
            if (fTime > 22.7f)
            {
                左上向右下(0);
                // Latches true; only Init clears it.
                if (!isBgShow1) isBgShow1 = true;
            }
            else return;
            if (fTime > 28.8f) 右上向左下(0); else return;
            if (fTime > 29.8f) 左下向右上(0); else return;
            if (fTime > 31.8f)
            {
                // Copies IsLastBegin from entry 0 of list左下向右上1 on each call until it reads true,
                // after which the value stays latched until Init. This block does not return while
                // the flag is false, so the timeline moves on to the 46 check either way.
                if (!IsLastEnyBegin_1) { IsLastEnyBegin_1 = list左下向右上1[0].IsLastBegin; }
            }
            else return;

            //第2屏开始
            if (fTime > 46f)
            {
                // No new group starts between 31.8 and 46, though groups already started keep
                // drawing. From this point the same group methods run with index 1, so
                // second-screen enemies use their own enemy and gate instances while the index 0
                // instances are still drawn.
                右下向左上(0);
                if (!isBgShow2) isBgShow2 = true;
            }
            else return;
            if (fTime > 48f) 万岁冲锋1_1(1); else return;
            if (fTime > 50.2f) 左右交替1(1); else return;
            if (fTime > 52.4f) 万岁冲锋1_3(1); else return;
            if (fTime > 53.6f) 左上向右下(1); else return;
            // Uses entry 0 of a separate pool, so it does not share state with the first dragon.
            if (fTime > 56.1f) Dragon2_Blt32(0); else return;
            if (fTime > 63.2f) 右上向左下(1); else return;
            if (fTime > 65.9f)
            {
                万岁冲锋1_2(1);
                if (!isBgShow3) isBgShow3 = true;
            }
            else return;

            // From 75.9 onward the magic object is drawn on each call in addition to every earlier
            // group.
            if (fTime > 75.9f) 浮游跑镭射_1(); else return;
        }

        //预备魔法球，改成龙，13轨道, 之后或缩小成16轨道 //验证√
        public void Dragon1_Blt16(int i)
        {
            // Draws the i-th dragon; i must be below count.
            listDragon1_16[i].Draw();
        }

        public void Dragon2_Blt32(int i)
        {
            listDragon2_32[i].Draw();
        }

        //左右交替1
        public void 左右交替1(int i)
        {
            // Order is L1, R1, L2, R2. L1 draws on every call, and each later enemy draws only on
            // calls where the gate before it returns true from Update. A gate is updated only once
            // the gate before it has returned true, so the second and third gates do not advance
            // until the earlier ones let them through.
            list左右交替L1[i].Draw();
            if (list左右交替Ott1[i].Update(Cfg.ItvPlus))
            {
                list左右交替R1[i].Draw();
                if (list左右交替Ott2[i].Update(Cfg.ItvPlus))
                {
                    list左右交替L2[i].Draw();
                    if (list左右交替Ott3[i].Update(Cfg.ItvPlus)) list左右交替R2[i].Draw();
                }
            }
        }
        //左右交替1

        //左右同时1
        public void 左右同时1(int i)
        {
            // The first pair draws together on every call, and one gate holds back the second
            // pair, which also draws together.
            list左右同时L1[i].Draw();
            list左右同时R1[i].Draw();
            if (list左右同时Ott1[i].Update(Cfg.ItvPlus))
            {
                list左右同时L2[i].Draw();
                list左右同时R2[i].Draw();
            }
        }
        //左右同时1

        //万岁冲锋1
        public void 万岁冲锋1(int i)
        {
            list万岁冲锋1[i].Draw();
        }
        public void 万岁冲锋1_1(int i)
        {
            // Each 万岁冲锋1_x method draws one enemy from its own pool with no gate, so that enemy
            // starts exactly at its threshold in Draw.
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
        //万岁冲锋1

        //右下向左上1
        public void 右下向左上(int i)
        {
            // Same gated pattern as 左右交替1, with three W04_1 enemies and two gates; the third enemy
            // waits on the second gate, which advances only after the first gate returns true.
            list右下向左上1[i].Draw();
            if (list右下向左上Ott1[i].Update(Cfg.ItvPlus))
            {
                list右下向左上2[i].Draw();
                if (list右下向左上Ott2[i].Update(Cfg.ItvPlus)) list右下向左上3[i].Draw();
            }
        }
        //右下向左上1

        //右上向左下1
        public void 右上向左下(int i)
        {
            // Same three-enemy, two-gate chain, using W04 enemies and their own gates.
            list右上向左下1[i].Draw();
            if (list右上向左下Ott1[i].Update(Cfg.ItvPlus))
            {
                list右上向左下2[i].Draw();
                if (list右上向左下Ott2[i].Update(Cfg.ItvPlus)) list右上向左下3[i].Draw();
            }
        }
        //右上向左下1

        //左上向右下1
        public void 左上向右下(int i)
        {
            // Same chain with W04_2 enemies; it is started at 22.7 for index 0 and at 53.6 for
            // index 1.
            list左上向右下1[i].Draw();
            if (list左上向右下Ott1[i].Update(Cfg.ItvPlus))
            {
                list左上向右下2[i].Draw();
                if (list左上向右下Ott2[i].Update(Cfg.ItvPlus)) list左上向右下3[i].Draw();
            }
        }
        //左上向右下1

        //左下向右上1
        public void 左下向右上(int i)
        {
            // Same chain with W04_3 enemies; entry 0 of the first list also supplies the flag
            // latched after 31.8.
            list左下向右上1[i].Draw();
            if (list左下向右上Ott1[i].Update(Cfg.ItvPlus))
            {
                list左下向右上2[i].Draw();
                if (list左下向右上Ott2[i].Update(Cfg.ItvPlus)) list左下向右上3[i].Draw();
            }
        }
        //左下向右上1

        public void 浮游跑镭射_1()
        {
            // Called on every Draw once fTime passes 75.9.
            magic1_1.Draw();
        }
    }
}
