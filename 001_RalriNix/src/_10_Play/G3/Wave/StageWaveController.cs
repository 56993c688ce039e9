/*
 * Keeps every enemy wave and boss phase of a stage in one place, each with its own begin flag, OTT
 * object and completion getter. Outside code switches pieces on through the SetBegin methods and
 * polls the GetIsOver getters. Draw then updates the charging item and every started wave and boss
 * phase once per frame. Init must run before the first Draw: it builds the three boss phases for
 * the current difficulty, overwrites their crystal HP, clears the begin flags and resets all waves
 * and OTT objects. Some wave types are held twice, as with eny00 and eny10, so each copy keeps
 * separate state.
 */
namespace RalriNix._10_Play.G3.Wave
{
    public class StageWaveController
    {
        /// <summary>
        /// Created on the first _0_upgrade_MagicCharge call and drawn on later ones; Init sets it
        /// back to null so the next round builds a new one.
        /// </summary>
        RalriNix._06_Eny._7UpgradeItm.MagicRechargeSpd.Ctrl1 chargingItm;
        /// <summary>
        /// Nothing is drawn on the frame the item is created, and _p matters only on that call
        /// because later calls ignore it.
        /// </summary>
        public void _0_upgrade_MagicCharge(Microsoft.Xna.Framework.Vector2 _p)
        {
            if (chargingItm != null)
                chargingItm.Draw();
            else if (chargingItm == null)
                chargingItm = new RalriNix._06_Eny._7UpgradeItm.MagicRechargeSpd.Ctrl1(_p);
        }

        //敌一無盡波
        RalriNix._10_Play.G3.Wave._00.Eny00 eny00 = new RalriNix._10_Play.G3.Wave._00.Eny00();
        /// <summary>
        /// Set by SetBegin_Eny00 and cleared only by Init, so once started, eny00 is drawn every
        /// frame until the next Init.
        /// </summary>
        bool isBegin_Eny00;
        public void SetBegin_Eny00() { isBegin_Eny00 = true; }
        /// <summary>
        /// Returns the completion flag of the variant for the current difficulty; any value outside
        /// the three cases falls back to _1N.
        /// </summary>
        public bool GetIsOver_Eny00
        {//普16箭兩刀 隨機射5次
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return eny00._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return eny00._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return eny00._3L.IsAllWaveCplt;
                }
                return eny00._1N.IsAllWaveCplt;
            }
        }
        /// <summary>
        /// Reset in Init, but this class never calls its Update, so any stepping happens through
        /// the public field.
        /// </summary>
        public AldeRen.OTT ott00 = new AldeRen.OTT(0.2f);

        //敌二無盡波
        RalriNix._10_Play.G3.Wave._01.Eny01
            eny01 = new RalriNix._10_Play.G3.Wave._01.Eny01();
        /// <summary>
        /// Same begin-flag pattern as isBegin_Eny00, and every wave block below repeats it.
        /// </summary>
        bool isBegin_Eny01;
        public void SetBegin_Eny01() { isBegin_Eny01 = true; }
        /// <summary>
        /// Like every wave getter here, it reads the difficulty on each call, so changing
        /// Cfg.eDifficulty mid-stage changes which variant is checked.
        /// </summary>
        public bool GetIsOver_Eny01
        {//龍蠍
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return eny01._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return eny01._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return eny01._3L.IsAllWaveCplt;
                }
                return eny01._1N.IsAllWaveCplt;
            }
        }
        /// <summary>
        /// ott01 to ott15 follow ott00: public, reset in Init and never stepped by this class.
        /// </summary>
        public AldeRen.OTT ott01 = new AldeRen.OTT(0.1f);

        //敌三無盡波
        RalriNix._10_Play.G3.Wave._02.Eny02
            eny02 = new RalriNix._10_Play.G3.Wave._02.Eny02();
        bool isBegin_Eny02;
        public void SetBegin_Eny02() { isBegin_Eny02 = true; }
        public bool GetIsOver_Eny02
        {//圓
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return eny02._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return eny02._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return eny02._3L.IsAllWaveCplt;
                }
                return eny02._1N.IsAllWaveCplt;
            }
        }
        public AldeRen.OTT ott02 = new AldeRen.OTT(0.35f);

        //敌四無盡波
        RalriNix._10_Play.G3.Wave._03.Eny03
            eny03 = new RalriNix._10_Play.G3.Wave._03.Eny03();
        bool isBegin_Eny03;
        public void SetBegin_Eny03() { isBegin_Eny03 = true; }
        public bool GetIsOver_Eny03
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return eny03._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return eny03._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return eny03._3L.IsAllWaveCplt;
                }
                return eny03._1N.IsAllWaveCplt;
            }
        }
        public AldeRen.OTT ott03 = new AldeRen.OTT(0.35f);

        //敌五無盡波
        RalriNix._10_Play.G3.Wave._04.Eny04
            eny04 = new RalriNix._10_Play.G3.Wave._04.Eny04();
        bool isBegin_Eny04;
        public void SetBegin_Eny04() { isBegin_Eny04 = true; }
        public bool GetIsOver_Eny04
        {//12 橙色
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return eny04._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return eny04._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return eny04._3L.IsAllWaveCplt;
                }
                return eny04._1N.IsAllWaveCplt;
            }
        }
        public AldeRen.OTT ott04 = new AldeRen.OTT(0.35f);

        //敌六無盡波
        RalriNix._10_Play.G3.Wave._05.Eny05
            eny05 = new RalriNix._10_Play.G3.Wave._05.Eny05();
        bool isBegin_Eny05;
        public void SetBegin_Eny05() { isBegin_Eny05 = true; }
        public bool GetIsOver_Eny05
        {//橙色小飛走16
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return eny05._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return eny05._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return eny05._3L.IsAllWaveCplt;
                }
                return eny05._1N.IsAllWaveCplt;
            }
        }
        public AldeRen.OTT ott05 = new AldeRen.OTT(0.35f);

        //敌7無盡波
        RalriNix._10_Play.G3.Wave._06.Eny06
            eny06 = new RalriNix._10_Play.G3.Wave._06.Eny06();
        bool isBegin_Eny06;
        public void SetBegin_Eny06() { isBegin_Eny06 = true; }
        public bool GetIsOver_Eny06
        {//兩小藍天
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return eny06._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return eny06._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return eny06._3L.IsAllWaveCplt;
                }
                return eny06._1N.IsAllWaveCplt;
            }
        }
        public AldeRen.OTT ott06 = new AldeRen.OTT(4f);

        //敌10無盡波
        RalriNix._10_Play.G3.Wave._00.Eny00
            eny10 = new RalriNix._10_Play.G3.Wave._00.Eny00();
        /// <summary>
        /// eny10 is a second Eny00 instance, so it starts and completes independently of eny00.
        /// </summary>
        bool isBegin_Eny10;
        public void SetBegin_Eny10() { isBegin_Eny10 = true; }
        public bool GetIsOver_Eny10
        {//普16箭兩刀 隨機射5次
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return eny10._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return eny10._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return eny10._3L.IsAllWaveCplt;
                }
                return eny10._1N.IsAllWaveCplt;
            }
        }
        public AldeRen.OTT ott10 = new AldeRen.OTT(3.5f);

        //敌11無盡波
        RalriNix._10_Play.G3.Wave._06.Eny06
            eny11 = new RalriNix._10_Play.G3.Wave._06.Eny06();
        /// <summary>
        /// eny11 repeats the Eny06 wave with a separate instance and state.
        /// </summary>
        bool isBegin_Eny11;
        public void SetBegin_Eny11() { isBegin_Eny11 = true; }
        public bool GetIsOver_Eny11
        {//兩小藍天
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return eny11._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return eny11._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return eny11._3L.IsAllWaveCplt;
                }
                return eny11._1N.IsAllWaveCplt;
            }
        }
        public AldeRen.OTT ott11 = new AldeRen.OTT(1.8f);

        //敌12無盡波
        RalriNix._10_Play.G3.Wave._04.Eny04
            eny12 = new RalriNix._10_Play.G3.Wave._04.Eny04();
        /// <summary>
        /// eny12 repeats the Eny04 wave with a separate instance and state.
        /// </summary>
        bool isBegin_Eny12;
        public void SetBegin_Eny12() { isBegin_Eny12 = true; }
        public bool GetIsOver_Eny12
        {//12 橙色
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return eny12._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return eny12._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return eny12._3L.IsAllWaveCplt;
                }
                return eny12._1N.IsAllWaveCplt;
            }
        }
        public AldeRen.OTT ott12 = new AldeRen.OTT(1.8f);

        //敌13無盡波
        Wave._05.Eny05
            eny13 = new Wave._05.Eny05();
        /// <summary>
        /// eny13 is its own instance, so starting it does not affect eny05.
        /// </summary>
        bool isBegin_Eny13;
        public void SetBegin_Eny13() { isBegin_Eny13 = true; }
        public bool GetIsOver_Eny13
        {//橙色小飛走16
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return eny13._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return eny13._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return eny13._3L.IsAllWaveCplt;
                }
                return eny13._1N.IsAllWaveCplt;
            }
        }
        public AldeRen.OTT ott13 = new AldeRen.OTT(1.8f);

        //敌14無盡波&紅雷
        Wave._03.Eny03
            eny14 = new Wave._03.Eny03();
        /// <summary>
        /// eny14 holds an Eny03 wave of its own, separate from eny03.
        /// </summary>
        bool isBegin_Eny14;
        public void SetBegin_Eny14() { isBegin_Eny14 = true; }
        public bool GetIsOver_Eny14
        {
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return eny14._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return eny14._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return eny14._3L.IsAllWaveCplt;
                }
                return eny14._1N.IsAllWaveCplt;
            }
        }
        public AldeRen.OTT ott14 = new AldeRen.OTT(26.5f);

        //敌15無盡波
        Wave._02.Eny02 eny15 = new Wave._02.Eny02();
        bool isBegin_Eny15;
        public void SetBegin_Eny15() { isBegin_Eny15 = true; }
        public bool GetIsOver_Eny15
        {//圓
            get
            {
                switch (Cfg.eDifficulty)
                {
                    case AldeRen.EDifficulty._1N: return eny15._1N.IsAllWaveCplt;
                    case AldeRen.EDifficulty._2H: return eny15._2H.IsAllWaveCplt;
                    case AldeRen.EDifficulty._3L: return eny15._3L.IsAllWaveCplt;
                }
                return eny15._1N.IsAllWaveCplt;
            }
        }
        public AldeRen.OTT ott15 = new AldeRen.OTT(1.2f);

        //Boss1 P1
        bool isBegin_Boss1P1; public void SetBegin_Boss1P1() { isBegin_Boss1P1 = true; }
        /// <summary>
        /// Lets callers see whether phase one has been switched on.
        /// </summary>
        public bool GetIsBegin_Boss1P1 { get { return isBegin_Boss1P1; } }
        /// <summary>
        /// Built anew in Init for the current difficulty, so each Init discards the previous phase
        /// object and its state.
        /// </summary>
        public RalriNix._10_Play.G3.Wave._09_Boss1.Boss1_P1 boss1P1;
        /// <summary>
        /// Once SetOver_Boss1P1 is called, Draw stops phase one even though its begin flag stays
        /// set; Init clears this flag again.
        /// </summary>
        bool isOver_Boss1P1; public void SetOver_Boss1P1() { isOver_Boss1P1 = true; }
        /// <summary>
        /// Reads the boss's own state rather than isOver_Boss1P1, so callers decide when to call
        /// SetOver_Boss1P1 after seeing it.
        /// </summary>
        public bool GetIsOver_Boss1P1
        {
            get
            {
                return boss1P1.Is_5_离开中上位置;
            }
        }

        //Boss1 P2
        bool isBegin_Boss1P2; public void SetBegin_Boss1P2() { isBegin_Boss1P2 = true; }
        public bool GetIsBegin_Boss1P2 { get { return isBegin_Boss1P2; } }
        public RalriNix._10_Play.G3.Wave._09_Boss1.Boss1_P2 boss1P2;
        /// <summary>
        /// Phase two counts as over when its bossCtrl reports zero HP; Draw keeps calling it
        /// afterwards, because Draw checks only the begin flag.
        /// </summary>
        public bool GetIsOver_Boss1P2 { get { return boss1P2.bossCtrl.IsHp0; } }

        //Boss1 P3
        bool isBegin_Boss1P3; public void SetBegin_Boss1P3() { isBegin_Boss1P3 = true; }
        public bool GetIsBegin_Boss1P3 { get { return isBegin_Boss1P3; } }
        public RalriNix._10_Play.G3.Wave._09_Boss1.Boss1_P3 boss1P3;
        /// <summary>
        /// Same rule for phase three: over at zero HP, still drawn while begun.
        /// </summary>
        public bool GetIsOver_Boss1P3 { get { return boss1P3.bossCtrl.IsHp0; } }

        //通用Braver閉眼
        bool isBegin_braver2闭眼; public void SetBegin_Braver2闭眼() { isBegin_braver2闭眼 = true; }
        /// <summary>
        /// Both getters return the begin flag, so this step reads as over as soon as it has been
        /// started.
        /// </summary>
        public bool GetIsBegin_Braver2闭眼 { get { return isBegin_braver2闭眼; } }
        public bool GetIsOver_Braver2闭眼 { get { return isBegin_braver2闭眼; } }
        /// <summary>
        /// Reset in Init together with braver2睁眼; Draw in this class calls neither of them.
        /// </summary>
        public RalriNix._10_Play.G3.Wave._10.Play_Wave_Braver2闭眼 braver2闭眼
            = new RalriNix._10_Play.G3.Wave._10.Play_Wave_Braver2闭眼();
        //通用Braver睜眼
        bool isBegin_braver2睁眼; public void SetBegin_Braver2睁眼() { isBegin_braver2睁眼 = true; }
        public bool GetIsOver_Braver2睁眼 { get { return isBegin_braver2睁眼; } }
        public RalriNix._10_Play.G3.Wave._10.Play_Wave_Braver2睁眼
            braver2睁眼 = new RalriNix._10_Play.G3.Wave._10.Play_Wave_Braver2睁眼();

        /// <summary>
        /// All setup happens in Init, which must run before Draw because the boss phases are
        /// created there.
        /// </summary>
        public StageWaveController()
        {
            
        }
        /// <summary>
        /// Can be called again to restart the stage: boss phases are rebuilt, crystal HP is
        /// overwritten and every wave returns to its unstarted state.
        /// </summary>
        public void Init()
        {

            // Boss phases are created only here. On the first Init, Cfg.eDifficulty must be one of
            // the three listed values, because boss1P1.Init() below needs the object. On a later
            // Init an unlisted value keeps the previous phase objects.
            switch (Cfg.eDifficulty)
            {
                case AldeRen.EDifficulty._1N:
                    boss1P1 = new _09_Boss1.Boss1_P1(AldeRen.Hp._999999, AldeRen.Spd.G3B1P1_N);
                    boss1P2 = new _09_Boss1.Boss1_P2(AldeRen.Hp._999999, AldeRen.Spd.G3B1P2_N);
                    boss1P3 = new _09_Boss1.Boss1_P3(AldeRen.Hp._999999, AldeRen.Spd.G3B1P3_N);
                    break;
                case AldeRen.EDifficulty._2H:
                    boss1P1 = new _09_Boss1.Boss1_P1(AldeRen.Hp._999999, AldeRen.Spd.G3B1P1_H);
                    boss1P2 = new _09_Boss1.Boss1_P2(AldeRen.Hp._999999, AldeRen.Spd.G3B1P2_H);
                    boss1P3 = new _09_Boss1.Boss1_P3(AldeRen.Hp._999999, AldeRen.Spd.G3B1P3_H);
                    break;
                case AldeRen.EDifficulty._3L:
                    boss1P1 = new _09_Boss1.Boss1_P1(AldeRen.Hp._999999, AldeRen.Spd.G3B1P1_L);
                    boss1P2 = new _09_Boss1.Boss1_P2(AldeRen.Hp._999999, AldeRen.Spd.G3B1P2_L);
                    boss1P3 = new _09_Boss1.Boss1_P3(AldeRen.Hp._999999, AldeRen.Spd.G3B1P3_L);
                    break;
                default:
                    break;
            }

            //Boss1 P1
            isBegin_Boss1P1 = false;
            // Clearing isOver_Boss1P1 lets phase one be drawn again once it is restarted.
            boss1P1.Init();
            isOver_Boss1P1 = false;

            //Boss1 P2
            isBegin_Boss1P2 = false;
            boss1P2.Init();
             // Written after boss1P2.Init, so these are the last HP values set for the outer and
             // core crystals before play.
             boss1P2.bossCtrl.ctrl.init.c.path_引导水晶外围.eny1.HP = AldeRen.Hp._999999;//外圍水晶
             boss1P2.bossCtrl.ctrl.init.c.path_引导水晶.eny1.HP = AldeRen.Hp._999999;//核心水晶

            //Boss1 P3
           isBegin_Boss1P3 = false;
            boss1P3.Init();
             // Same override for phase three, also after its Init.
             boss1P3.bossCtrl.ctrl.init.c.path_引导水晶外围.eny1.HP = AldeRen.Hp._999999;//外圍水晶
             boss1P3.bossCtrl.ctrl.init.c.path_引导水晶.eny1.HP = AldeRen.Hp._999999;//核心水晶

            chargingItm = null;
            
            //Eny00
            isBegin_Eny00 = false;
            // Every wave block clears its begin flag before resetting the wave and its OTT, so no
            // wave is drawn until its SetBegin method is called again.
            eny00.Init();
            ott00.Init();

            //Eny01
            isBegin_Eny01 = false;
            eny01.Init();
            ott01.Init();

            //Eny02
            isBegin_Eny02 = false;
            eny02.Init();
            ott02.Init();

            //Eny03
            isBegin_Eny03 = false;
            eny03.Init();
            ott03.Init();

            //Eny04
            isBegin_Eny04 = false;
            eny04.Init();
            ott04.Init();

            //Eny05
            isBegin_Eny05 = false;
            eny05.Init();
            ott05.Init();

            //Eny06
            isBegin_Eny06 = false;
            eny06.Init();
            ott06.Init();

            //Eny10
            isBegin_Eny10 = false;
            eny10.Init();
            ott10.Init();

            //Eny11
            isBegin_Eny11 = false;
            eny11.Init();
            ott11.Init();

            //Eny12
            isBegin_Eny12 = false;
            eny12.Init();
            ott12.Init();

            //Eny13
            isBegin_Eny13 = false;
            eny13.Init();
            ott13.Init();

            //Eny14
            isBegin_Eny14 = false;
            eny14.Init();
            ott14.Init();

            //Eny15
            isBegin_Eny15 = false;
            eny15.Init();
            ott15.Init();

            //通用Braver閉眼
            isBegin_braver2闭眼 = false;
            isBegin_braver2睁眼 = false;
            braver2闭眼.Init();
            braver2睁眼.Init();
        }

        /// <summary>
        /// Call once per frame after Init; it runs only what SetBegin has switched on, apart from
        /// the charging item, which is handled every frame.
        /// </summary>
        public void Draw()
        {

            // The offset is (0, -90) times Res.H, so an H of 2 gives (0, -180); in XNA screen
            // space a negative y is above the centre.
            _0_upgrade_MagicCharge(AldeRen.Res.ScrCenter + new Microsoft.Xna.Framework.Vector2(0, -90) * AldeRen.Res.H);
            // Waves run in fixed field order; a started wave keeps being called after it
            // completes, because no flag is cleared here.
            if (isBegin_Eny00) eny00.Draw();
            if (isBegin_Eny01) eny01.Draw();
            if (isBegin_Eny02) eny02.Draw();
            if (isBegin_Eny03) eny03.Draw();
            if (isBegin_Eny04) eny04.Draw();
            if (isBegin_Eny05) eny05.Draw();
            if (isBegin_Eny06) eny06.Draw();
            if (isBegin_Eny10) eny10.Draw();
            if (isBegin_Eny11) eny11.Draw();
            if (isBegin_Eny12) eny12.Draw();
            if (isBegin_Eny13) eny13.Draw();
            if (isBegin_Eny14) eny14.Draw();
            if (isBegin_Eny15) eny15.Draw();

            // Phase one needs its begin flag set and no SetOver_Boss1P1 call since the last Init.
            if (isBegin_Boss1P1 && !isOver_Boss1P1)
                boss1P1.Draw();

            // Phases two and three depend only on their begin flags, so their Draw still runs
            // after their HP reaches zero.
            if (isBegin_Boss1P2)
                boss1P2.Draw();

            if (isBegin_Boss1P3)
                boss1P3.Draw();

        }
    }
}
