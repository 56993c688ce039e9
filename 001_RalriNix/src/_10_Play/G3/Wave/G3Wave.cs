/*
 * Stage-three wave scripts, each set up by one Init call and then advanced by calling Draw every
 * frame. _99_Ctrl_3_Eny2 runs three sub-waves in a chain. Each next one starts only after the
 * previous one's last enemy has begun and an OTT gate returns true, and the whole set is marked
 * complete once all three report isCplt1. The sub-wave classes own one or more enemy formations
 * and switch them on through an IsNext flag array. They set isCplt1 from a delay object once their
 * final time check passes. _99_Ctrl_5_Boss1_Fight draws a boss and, while its HP stays above zero,
 * feeds that HP to break-fire and colour controllers built at Init.
 */
namespace RalriNix._10_Play.G3.Wave
{
    /// <summary>
    /// Chains w00, w01 and w02; each OTT field takes 0.4 as its constructor value and is reset
    /// together with its wave in Init.
    /// </summary>
    public class _99_Ctrl_3_Eny2 : WaveEnyBase //Eny2 白身枠圓
    {
        const string CName = "16.";     //物件1 編號
        /// <summary>
        /// Checked only after w00's last enemy has begun; while its Update returns false, Draw
        /// returns before anything later in the chain.
        /// </summary>
        AldeRen.OTT ott00 = new AldeRen.OTT(.4f);
        Wave_1N._1Eny1.W00
            w00 = new Wave_1N._1Eny1.W00(AldeRen.Hp.G3_150, AldeRen.Spd.E0800, .54f, AldeRen.Score.S00500);

        /// <summary>
        /// Same role as ott00, but placed between w01 and w02.
        /// </summary>
        AldeRen.OTT ott01 = new AldeRen.OTT(.4f);
        Wave_1N._1Eny1.W01
            w01 = new Wave_1N._1Eny1.W01(AldeRen.Hp.G3_053, AldeRen.Spd.E1050, .12f, AldeRen.Score.S00500);

        AldeRen.OTT ott02 = new AldeRen.OTT(.4f);
        Wave_1N._1Eny1.W02
            w02 = new Wave_1N._1Eny1.W02(AldeRen.Hp.G3_053, AldeRen.Spd.E1050, .12f, AldeRen.Score.S00500);


        public _99_Ctrl_3_Eny2()
        {
            // Draw writes one listWaveED entry per sub-wave, at indices 0 to 2, which matches this
            // count.
            WaveCount = 3;
        }
        public void Init()
        {
            // BaseInit runs first, then each wave and its gate are reset, so calling Init again
            // replays the set from the start.
            BaseInit();
            w00.Init();
            ott00.Init();
            w01.Init();
            ott01.Init();
            w02.Init();
            ott02.Init();
        }
        public void Draw()
        {
            // Once IsOverDelay is true the whole set stops updating; IsOverDelayChk, called after
            // completion below, is the call made for it here.
            if (IsOverDelay) return;

            // Completion flags are copied before drawing, so listWaveED holds the values left by
            // the previous frame's sub-wave Draw calls.
            listWaveED[0] = w00.isCplt1;
            listWaveED[1] = w01.isCplt1;
            listWaveED[2] = w02.isCplt1;

            w00.Draw();
            // The else binds to the inner if. When w00's last enemy has begun but ott00 has not
            // yet returned true, Draw returns and skips the w01 check and the completion test this
            // frame. When w00's last enemy has not begun, control falls through to the w01 check.
            if (w00.IsLastBegin)
                if (ott00.Update(Cfg.ItvPlus))
                    w01.Draw();                      //              01s ---/
                else return;

            // Same pattern one step on, so w02.Draw is called only on frames where ott01 returns
            // true after w01's last enemy has begun.
            if (w01.IsLastBegin)
                if (ott01.Update(Cfg.ItvPlus))
                    w02.Draw();                      //              02s ---/
                else return;

            // All three flags must be true on the same frame; after that, IsOverDelayChk runs on
            // every frame that reaches this point.
            if (w00.isCplt1
                && w01.isCplt1
                && w02.isCplt1)
            {
                IsAllWaveCplt = true;
                IsOverDelayChk();
            }

        }


    }
    /// <summary>
    /// Drives one boss through bossCtrl and ties the HP of its outer crystal path to fire and
    /// colour effects.
    /// </summary>
    public class _99_Ctrl_5_Boss1_Fight
    {
        public RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.EN
            bossCtrl = new RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.EN();

        /// <summary>
        /// Both properties read live through the outer crystal path, so each access returns the
        /// value at that moment.
        /// </summary>
        float bossHp1 { get { return bossCtrl.ctrl.init.c.path_引导水晶外围.eny1.HP; } }
        float bossHpMax1 { get { return bossCtrl.ctrl.init.c.path_引导水晶外围.eny1.HPMax; } }

        _043_FA.BossBreakFire fireCtrl1;
        _043_FA.HPColorCtrl cCtrl;

        AldeRen.OTT ott_1 = new AldeRen.OTT(1.8f);

        public _99_Ctrl_5_Boss1_Fight() { }
        public void Init()
        {
            // bossCtrl.Init runs before the thresholds below are computed, so they use the HP
            // values as they stand after it.
            ott_1.Init();
            bossCtrl.Init(0, Microsoft.Xna.Framework.Vector2.Zero);
            // Thresholds sit at 60, 50, 30 and 20 percent of max HP; a max of 1000 gives 600, 500,
            // 300 and 200.
            fireCtrl1 = new _043_FA.BossBreakFire(
                bossHpMax1 * .6f, bossHpMax1 * .5f,
                bossHpMax1 * .3f, bossHpMax1 * .2f
                );
            fireCtrl1.Init();
            // These use current HP rather than HPMax, so they equal fireCtrl1's values only when
            // HP equals HPMax at Init; with HP 800 they become 480, 400, 240 and 160.
            cCtrl = new _043_FA.HPColorCtrl(
                bossHp1 * .6f, bossHp1 * .5f,
                bossHp1 * .3f, bossHp1 * .2f
                );
            cCtrl.Init();
        }
        public void Draw()
        {
            bossCtrl.Draw(bossCtrl.ctrl.init.c.path_引导水晶外围.eny1.HP.ToString());
            // Effects update only while HP is positive; the fire is placed at the path_引导水晶
            // crystal's RealPos, while HP comes from path_引导水晶外围.
            if (bossHp1 > 0)
            {
                fireCtrl1.Draw(bossHp1, bossCtrl.ctrl.init.c.path_引导水晶.RealPos);
                cCtrl.Update(bossHp1);
            }
            Draw_Eny();
        }

        void Draw_Eny()
        {
        }
    }



}

namespace RalriNix._10_Play.G3.Wave.Wave_1N._2Eny2
{
    /// <summary>
    /// Four formations, drawn in order as _1_Chk1 switches each one on; completion waits on the
    /// fourth formation's last entry.
    /// </summary>
    public class W00 : WaveBase
    {
        RalriNix._07_Wave.G3.圆._05_3逆
            w0;
        RalriNix._07_Wave.G3.圆._05_4顺
 w1;
        RalriNix._07_Wave.G3.圆._06_3逆
 w2;
        RalriNix._07_Wave.G3.圆._06_4顺
 w3;

        public W00(float _hp, Microsoft.Xna.Framework.Vector2 _spd, float _prm)
        {
            CName = "31.";
            // The fourth argument fills the slot that the _1Eny1 W00 fills with EnyCount; each
            // formation here gets 3.
            w0 = new RalriNix._07_Wave.G3.圆._05_3逆(_hp, _spd, _prm, 3, AldeRen.Score.S00500);
            w1 = new RalriNix._07_Wave.G3.圆._05_4顺(_hp, _spd, _prm, 3, AldeRen.Score.S00500);
            w2 = new RalriNix._07_Wave.G3.圆._06_3逆(_hp, _spd, _prm, 3, AldeRen.Score.S00500);
            w3 = new RalriNix._07_Wave.G3.圆._06_4顺(_hp, _spd, _prm, 3, AldeRen.Score.S00500);
        }

        public void Init()
        {
            BaseInit();

            Delay1 = new AldeRen.OTT(.2f);
            Delay1.Init();

            // One flag per formation; _3_Draw stops at the first flag that is still false.
            IsNext = new bool[4];
            w0.Init();
            w1.Init();
            w2.Init();
            w3.Init();
        }
        public void Draw()
        {
            if (IsOver) return;

            // Order each frame: base update, advance the chain, run the completion check keyed to
            // w3's last entry, then draw.
            BaseDraw();
            _1_Chk1();
            // w3.list1 must not be empty, since its last entry is read every frame.
            _2_LastChk(w3.list1[w3.list1.Count - 1].TimeChk);
            _3_Draw();
        }

        void _0_ChkIsMiss()
        {
            RalriNix._00_Hlp.IsMissChk.Chk(
                ref ott2ChkIsMissWhenIsOver
                , w0.IsHp0_0, w0.IsHp0_1, w0.IsHp0_2
                , w1.IsHp0_0, w1.IsHp0_1, w1.IsHp0_2
                , w2.IsHp0_0, w2.IsHp0_1, w2.IsHp0_2
                , w3.IsHp0_0, w3.IsHp0_1, w3.IsHp0_2
                );
        }
        void _1_Chk1()
        {
            // Stops only the chain's advance; formations already switched on are still drawn by
            // _3_Draw.
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
            // _1_Chk1_Sub receives the current index and the previous formation's last-entry
            // TimeChk; a false result ends the chain for this frame and leaves later flags as they
            // are.
            if (!_1_Chk1_Sub(tmpI, w0.list1[w0.list1.Count - 1].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w1.list1[w1.list1.Count - 1].TimeChk)) return;
            tmpI++;
            if (!_1_Chk1_Sub(tmpI, w2.list1[w2.list1.Count - 1].TimeChk))
            { }
        }

        /// <summary>
        /// Nothing happens until the time check passes. From then on, each frame isCplt1 takes
        /// Delay1's Update result and isCplt2 is refreshed from the IsOver flags of all four
        /// formations' last entries.
        /// </summary>
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(
                ref isCplt2
                , w0.list1[w0.list1.Count - 1].IsOver
                , w1.list1[w1.list1.Count - 1].IsOver
                , w2.list1[w2.list1.Count - 1].IsOver
                , w3.list1[w3.list1.Count - 1].IsOver
                );

        }
        void _3_Draw()
        {
            // The name passed down is CName plus the index, giving 31.0 to 31.3.
            tmpI = 0;
            if (IsNext[tmpI])
                w0.Draw(CName + tmpI.ToString());
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w1.Draw(CName + tmpI.ToString());
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w2.Draw(CName + tmpI.ToString());
            else return;

            tmpI++;
            if (IsNext[tmpI])
                w3.Draw(CName + tmpI.ToString());
            else return;

            tmpI++;

        }

    }
    /// <summary>
    /// A single formation created with 5 as its count; completion follows its TimeCheck_Last and
    /// IsLastEnd rather than a list entry.
    /// </summary>
    public class W01 : WaveBase
    {
        const string CName = "3.";     //波1 編號
        const float prm1 = 0.04f;
        public RalriNix._07_Wave.G3.圆._01_2顺
            w0;
        public W01(float _hp, Microsoft.Xna.Framework.Vector2 _spd, float _prm, int _score)
        {
            w0 = new RalriNix._07_Wave.G3.圆._01_2顺(_hp, _spd, _prm, 5, _score);
        }

        public void Init()
        {
            BaseInit();

            Delay1 = new AldeRen.OTT(.2f);
            Delay1.Init();

            IsNext = new bool[1];
            w0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
        }

        void _0_ChkIsMiss()
        {
            RalriNix._00_Hlp.IsMissChk.Chk(
                ref ott2ChkIsMissWhenIsOver
                , w0.IsHp0
                );
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(
                ref isCplt2
                , w0.IsLastEnd
                );

        }
        void _3_Draw()
        {
            tmpI = 0;
            // Drawn under the name 3.0 once _1_Chk1 has set the flag.
            if (IsNext[tmpI])
                w0.Draw(CName + tmpI.ToString());
            else return;

        }
    }
    /// <summary>
    /// Same flow as W01 with a different formation, drawn under the name 4.0.
    /// </summary>
    public class W02 : WaveBase
    {
        const string CName = "4.";     //波1 編號
        const float prm1 = 0.04f;
        RalriNix._07_Wave.G3.圆._02_1逆
            w0;

        public W02(float _hp, Microsoft.Xna.Framework.Vector2 _spd, float _prm, int _score)
        {
            w0 = new RalriNix._07_Wave.G3.圆._02_1逆(_hp, _spd, _prm, 5, _score);
        }

        public void Init()
        {
            BaseInit();

            Delay1 = new AldeRen.OTT(.2f);
            Delay1.Init();

            IsNext = new bool[1];
            w0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
        }

        void _0_ChkIsMiss()
        {
            RalriNix._00_Hlp.IsMissChk.Chk(
                ref ott2ChkIsMissWhenIsOver
                , w0.IsHp0
                );
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(
                ref isCplt2
                , w0.IsLastEnd
                );

        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI])
                w0.Draw(CName + tmpI.ToString());
            else return;

        }
    }
}


namespace RalriNix._10_Play.G3.Wave.Wave_1N._1Eny1
{
    /// <summary>
    /// A single formation whose enemies also report to a combo scorer each frame; _99_Ctrl_3_Eny2
    /// reads IsLastBegin from this class to gate the next sub-wave.
    /// </summary>
    public class W00 : WaveBase
    {
        /// <summary>
        /// Shared by the formation and cb0, so both are built for the same number of enemies.
        /// </summary>
        const int EnyCount = 5;
        public RalriNix._07_Wave.G3.圆._01_2顺 w0;

        public bool IsLastBegin { get { return w0.IsLastBegin; } }



        RalriNix._00_Hlp.Score.Combo_In_Wave cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, EnyCount);

        public W00(float _hp, Microsoft.Xna.Framework.Vector2 _spd, float _prm, int _score)
        {
            CName = "1.";     //波1 編號
            w0 = new RalriNix._07_Wave.G3.圆._01_2顺(_hp, _spd, _prm, EnyCount, _score);
        }

        public void Init()
        {
            BaseInit();

            Delay1 = new AldeRen.OTT(.2f);
            Delay1.Init();

            IsNext = new bool[1];
            w0.Init();
            cb0.Init();
        }
        public void Draw()
        {
            if (IsOver) return;

            BaseDraw();
            _1_Chk1();
            _2_LastChk(w0.TimeCheck_Last);
            _3_Draw();
            _4_ScoreCombo();
        }

        void _0_ChkIsMiss()
        {
            RalriNix._00_Hlp.IsMissChk.Chk(
                ref ott2ChkIsMissWhenIsOver
                , w0.IsHp0
                );
        }
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0;
            if (!IsNext[tmpI]) IsNext[tmpI] = true;
        }

        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);
            AldeRen.IsCplt.Chk(
                ref isCplt2
                , w0.IsLastEnd
                );

        }
        void _3_Draw()
        {
            tmpI = 0;
            if (IsNext[tmpI])
                w0.Draw(CName + tmpI.ToString());
            else return;

        }

        void _4_ScoreCombo()
        {
            // Walks w0.list rather than list1 and passes cb0 by reference with each index, so
            // every enemy updates one shared scorer; an empty list does nothing.
            for (int c = 0; c < w0.list.Count; c++)
            {
                tmpI = c;
                w0.list[c].ctrl.init.path.Combo(ref cb0, tmpI);
            }
        }
    }
}
