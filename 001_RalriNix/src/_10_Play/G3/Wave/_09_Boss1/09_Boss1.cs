/*
 * Wraps the controllers of the first G3 boss and its third-phase side enemies. Boss1_P1 keeps a
 * phase-1 controller for each difficulty, resets all three, and forwards Draw and its position
 * flags to the one matching GameConfig.eDifficulty. Boss1_P2 and Boss1_P3 each wrap one controller
 * and forward its movement flags. Boss1_P3 also drives Boss1_P3_Eny, which releases 40 pre-built
 * enemies one at a time on a timer that advances only while the boss HP is above 0. Most wrappers
 * pass the controller its own ctrl.init.c.Hp on each Draw; Boss1_P3 passes HpStr instead.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace RalriNix._10_Play.G3.Wave._09_Boss1 {
    /// <summary>
    /// Boss1_P1_1N, _2H and _3L are identical wrappers around one P1.EN controller: Init passes 0f,
    /// and Draw hands the controller its own current Hp.
    /// </summary>
    public class Boss1_P1_1N {
        public RalriNix._06_Eny._4Boss.G3.B1.P1.EN bossCtrl;
        public Boss1_P1_1N(float _hp, Vector2 _spd) { bossCtrl = new RalriNix._06_Eny._4Boss.G3.B1.P1.EN(_hp, _spd); }
        public void Init() { bossCtrl.Init(0f); }
        public void Draw() { bossCtrl.Draw(bossCtrl.ctrl.init.c.Hp); }
    }
    public class Boss1_P1_2H {
        public RalriNix._06_Eny._4Boss.G3.B1.P1.EN bossCtrl;
        public Boss1_P1_2H(float _hp, Vector2 _spd) { bossCtrl = new RalriNix._06_Eny._4Boss.G3.B1.P1.EN(_hp, _spd); }
        public void Init() { bossCtrl.Init(0f); }
        public void Draw() { bossCtrl.Draw(bossCtrl.ctrl.init.c.Hp); }
    }
    public class Boss1_P1_3L {
        public RalriNix._06_Eny._4Boss.G3.B1.P1.EN bossCtrl;
        public Boss1_P1_3L(float _hp, Vector2 _spd) { bossCtrl = new RalriNix._06_Eny._4Boss.G3.B1.P1.EN(_hp, _spd); }
        public void Init() { bossCtrl.Init(0f); }
        public void Draw() { bossCtrl.Draw(bossCtrl.ctrl.init.c.Hp); }
    }


    public class Boss1_P3_Eny {
        /// <summary>
        /// All three difficulties use the same 0.4 interval between releases.
        /// </summary>
        const float itv_N = 0.4f;
        const float itv_H = 0.4f;
        const float itv_L = 0.4f;
        int tmp1;

        /// <summary>
        /// fTimeDelay accumulates GameConfig.ItvPlus while the boss HP is above 0; nothing is
        /// released until it reaches fTimeDelayLmt.
        /// </summary>
        const float fTimeDelayLmt = 0.5f;
        const int count = 40;
        float fTimeDelay = 0;

        List<Boss1_P3_Eny_01> list1 = new List<Boss1_P3_Eny_01>();
        public Boss1_P3_Eny() {
            // Each of the 40 enemies is built once, with a value from HelperSystem.RanHlp.Flt over
            // WMin - 20 to WMax + 20, multiplied by Res.W; this is the only random draw, and Init
            // does not redraw it.
            for (int c = 0; c < count; c++) {
                list1.Add(new Boss1_P3_Eny_01(HelperSystem.RanHlp.Flt(HelperSystem.Res.WMin - 20, HelperSystem.Res.WMax + 20) * HelperSystem.Res.W));
            }
        }

        public void Init() {
            fTimeDelay = 0;
            for (int c = 0; c < count; c++) list1[c].Init();
        }

        /// <summary>
        /// Difficulty only chooses the interval passed to Draw_1; if eDifficulty matches no case,
        /// nothing is drawn and the timer does not advance.
        /// </summary>
        public void Draw(float _bossHp1) {
            switch (GameConfig.eDifficulty) {
                case HelperSystem.EDifficulty._1N: Draw_1(_bossHp1, itv_N); break;
                case HelperSystem.EDifficulty._2H: Draw_1(_bossHp1, itv_H); break;
                case HelperSystem.EDifficulty._3L: Draw_1(_bossHp1, itv_L); break;
            }
        }

        /// <summary>
        /// Enemy c is released once fTimeDelay exceeds 0.5 + itv * (c + 1). With itv 0.4, enemy 0
        /// starts after 0.9 and enemy 1 after 1.3, and all 40 are out after 16.5. tmp1 restarts at
        /// 0 on each call, the loop stops at the first enemy not yet due, and every released enemy
        /// is drawn on each later call.
        /// </summary>
        private void Draw_1(float _bossHp1, float _itv) {
            tmp1 = 0;
            // The timer freezes once the boss HP is 0 or less, so no more enemies are released;
            // those already released keep being drawn with true for _isBossHp0.
            if (_bossHp1 > 0) fTimeDelay += GameConfig.ItvPlus;
            if (fTimeDelay < fTimeDelayLmt) return;

            for (int c = 0; c < count; c++) {
                tmp1++;
                if (fTimeDelay > fTimeDelayLmt + _itv * tmp1) list1[c].Draw(_bossHp1 <= 0);
                else return;
            }
        }
    }

    /// <summary>
    /// A thin wrapper that reuses the G2 Boss1_Eny_02_01 enemy; the float constructor forwards
    /// _pBgX to it, and Draw(bool) forwards the flag unchanged.
    /// </summary>
    public class Boss1_P3_Eny_01 : WaveEnyBase {
        RalriNix._10_Play.G2.Wave._03_Boss1.Boss1_Eny_02_01 w0;

        public Boss1_P3_Eny_01() {
            w0 = new RalriNix._10_Play.G2.Wave._03_Boss1.Boss1_Eny_02_01();
        }
        public Boss1_P3_Eny_01(float _pBgX) {
            w0 = new RalriNix._10_Play.G2.Wave._03_Boss1.Boss1_Eny_02_01(_pBgX);
        }
        public void Init() {
            BaseInit();
            w0.Init();
        }
        public void Draw() {
            w0.Draw();
        }
        public void Draw(bool _isBossHp0) {
            w0.Draw(_isBossHp0);
        }
    }


    /// <summary>
    /// Wraps the G3 B1 P2.EN controller; each Is_ property reads the current value from bossCtrl on
    /// every access rather than caching it.
    /// </summary>
    public class Boss1_P2 {
        public RalriNix._06_Eny._4Boss.G3.B1.P2.EN bossCtrl;
        public Vector2 Is_0_开始移动Pos { get { return bossCtrl.Is_0_开始移动Pos; } }
        public bool Is_0_开始移动 { get { return bossCtrl.Is_0_开始移动; } }
        public bool Is_1_到达屏幕外 { get { return bossCtrl.Is_1_到达屏幕外; } }
        public Vector2 Is_2_开始返回Pos { get { return bossCtrl.Is_2_开始返回Pos; } }
        public bool Is_2_开始返回 { get { return bossCtrl.Is_2_开始返回; } }
        public bool Is_3_返回到屏幕内 { get { return bossCtrl.Is_3_返回到屏幕内; } }

        public Boss1_P2(float _hp, Vector2 _spd) { bossCtrl = new RalriNix._06_Eny._4Boss.G3.B1.P2.EN(_hp, _spd); }
        public void Init() { bossCtrl.Init(0f); }
        public void Draw() { bossCtrl.Draw(bossCtrl.ctrl.init.c.Hp); }
    }


    /// <summary>
    /// Wraps the G3 B1 P4.EN controller together with the Boss1_P3_Eny side enemies.
    /// </summary>
    public class Boss1_P3 {
        public RalriNix._06_Eny._4Boss.G3.B1.P4.EN bossCtrl;
        public bool Is_0_开始移动 { get { return bossCtrl.Is_0_开始移动; } }
        public bool Is_1_到达屏幕外 { get { return bossCtrl.Is_1_到达屏幕外; } }
        public bool Is_2_开始返回 { get { return bossCtrl.Is_2_开始返回; } }
        public bool Is_3_返回到屏幕内 { get { return bossCtrl.Is_3_返回到屏幕内; } }



        /// <summary>
        /// The numeric Hp read on each access; Draw passes it to the side enemies, where it gates
        /// their release timer, while the boss itself receives HpStr.
        /// </summary>
        float hp { get { return bossCtrl.ctrl.init.c.Hp; } }
        Boss1_P3_Eny eny = new Boss1_P3_Eny();

        public Boss1_P3(float _hp, Vector2 _spd) { bossCtrl = new RalriNix._06_Eny._4Boss.G3.B1.P4.EN(_hp, _spd); }
        /// <summary>
        /// Init resets both the controller and the side enemies, so their release timer restarts
        /// from 0 along with the boss.
        /// </summary>
        public void Init() { bossCtrl.Init(0f); eny.Init(); }
        public void Draw() {
            bossCtrl.Draw(bossCtrl.ctrl.init.c.HpStr);
            eny.Draw(hp);
        }
    }



    public class Boss1_P1 {
        public Boss1_P1_1N Normal;
        public Boss1_P1_2H Hard;
        public Boss1_P1_3L Lunatic;

        /// <summary>
        /// Each property reads the flag from the controller matching GameConfig.eDifficulty and
        /// falls back to Normal for any other value; RealPos follows the same rule.
        /// </summary>
        public bool Is_0_到达中上位置 { get { switch (GameConfig.eDifficulty) {
        case HelperSystem.EDifficulty._1N: return Normal.bossCtrl.Is_0_到达中上位置;
        case HelperSystem.EDifficulty._2H: return Hard.bossCtrl.Is_0_到达中上位置;
        case HelperSystem.EDifficulty._3L: return Lunatic.bossCtrl.Is_0_到达中上位置; } return Normal.bossCtrl.Is_0_到达中上位置; } }
        public bool Is_0_离开中上位置 { get { switch (GameConfig.eDifficulty) {
        case HelperSystem.EDifficulty._1N: return Normal.bossCtrl.Is_0_离开中上位置;
        case HelperSystem.EDifficulty._2H: return Hard.bossCtrl.Is_0_离开中上位置;
        case HelperSystem.EDifficulty._3L: return Lunatic.bossCtrl.Is_0_离开中上位置; } return Normal.bossCtrl.Is_0_离开中上位置; } }

        public bool Is_1_到达左上位置 { get { switch (GameConfig.eDifficulty) {
        case HelperSystem.EDifficulty._1N: return Normal.bossCtrl.Is_1_到达左上位置;
        case HelperSystem.EDifficulty._2H: return Hard.bossCtrl.Is_1_到达左上位置;
        case HelperSystem.EDifficulty._3L: return Lunatic.bossCtrl.Is_1_到达左上位置; } return Normal.bossCtrl.Is_1_到达左上位置; } }
        public bool Is_1_离开左上位置 { get { switch (GameConfig.eDifficulty) {
        case HelperSystem.EDifficulty._1N: return Normal.bossCtrl.Is_1_离开左上位置;
        case HelperSystem.EDifficulty._2H: return Hard.bossCtrl.Is_1_离开左上位置;
        case HelperSystem.EDifficulty._3L: return Lunatic.bossCtrl.Is_1_离开左上位置; } return Normal.bossCtrl.Is_1_离开左上位置; } }

        public bool Is_2_到达左下位置 { get { switch (GameConfig.eDifficulty) {
        case HelperSystem.EDifficulty._1N: return Normal.bossCtrl.Is_2_到达左下位置;
        case HelperSystem.EDifficulty._2H: return Hard.bossCtrl.Is_2_到达左下位置;
        case HelperSystem.EDifficulty._3L: return Lunatic.bossCtrl.Is_2_到达左下位置; } return Normal.bossCtrl.Is_2_到达左下位置; } }
        public bool Is_2_离开左下位置 { get { switch (GameConfig.eDifficulty) {
        case HelperSystem.EDifficulty._1N: return Normal.bossCtrl.Is_2_离开左下位置;
        case HelperSystem.EDifficulty._2H: return Hard.bossCtrl.Is_2_离开左下位置;
        case HelperSystem.EDifficulty._3L: return Lunatic.bossCtrl.Is_2_离开左下位置; } return Normal.bossCtrl.Is_2_离开左下位置; } }

        public bool Is_3_到达右下位置 { get { switch (GameConfig.eDifficulty) {
        case HelperSystem.EDifficulty._1N: return Normal.bossCtrl.Is_3_到达右下位置;
        case HelperSystem.EDifficulty._2H: return Hard.bossCtrl.Is_3_到达右下位置;
        case HelperSystem.EDifficulty._3L: return Lunatic.bossCtrl.Is_3_到达右下位置; } return Normal.bossCtrl.Is_3_到达右下位置; } }
        public bool Is_3_离开右下位置 { get { switch (GameConfig.eDifficulty) {
        case HelperSystem.EDifficulty._1N: return Normal.bossCtrl.Is_3_离开右下位置;
        case HelperSystem.EDifficulty._2H: return Hard.bossCtrl.Is_3_离开右下位置;
        case HelperSystem.EDifficulty._3L: return Lunatic.bossCtrl.Is_3_离开右下位置; } return Normal.bossCtrl.Is_3_离开右下位置; } }

        public bool Is_4_到达右上位置 { get { switch (GameConfig.eDifficulty) {
        case HelperSystem.EDifficulty._1N: return Normal.bossCtrl.Is_4_到达右上位置;
        case HelperSystem.EDifficulty._2H: return Hard.bossCtrl.Is_4_到达右上位置;
        case HelperSystem.EDifficulty._3L: return Lunatic.bossCtrl.Is_4_到达右上位置; } return Normal.bossCtrl.Is_4_到达右上位置; } }
        public bool Is_4_离开右上位置 { get { switch (GameConfig.eDifficulty) {
        case HelperSystem.EDifficulty._1N: return Normal.bossCtrl.Is_4_离开右上位置;
        case HelperSystem.EDifficulty._2H: return Hard.bossCtrl.Is_4_离开右上位置;
        case HelperSystem.EDifficulty._3L: return Lunatic.bossCtrl.Is_4_离开右上位置; } return Normal.bossCtrl.Is_4_离开右上位置; } }

        public bool Is_5_到达中上位置 { get { switch (GameConfig.eDifficulty) {
        case HelperSystem.EDifficulty._1N: return Normal.bossCtrl.Is_5_到达中上位置;
        case HelperSystem.EDifficulty._2H: return Hard.bossCtrl.Is_5_到达中上位置;
        case HelperSystem.EDifficulty._3L: return Lunatic.bossCtrl.Is_5_到达中上位置; } return Normal.bossCtrl.Is_5_到达中上位置; } }
        public bool Is_5_离开中上位置 { get { switch (GameConfig.eDifficulty) {
        case HelperSystem.EDifficulty._1N: return Normal.bossCtrl.Is_5_离开中上位置;
        case HelperSystem.EDifficulty._2H: return Hard.bossCtrl.Is_5_离开中上位置;
        case HelperSystem.EDifficulty._3L: return Lunatic.bossCtrl.Is_5_离开中上位置; } return Normal.bossCtrl.Is_5_离开中上位置; } }

        public Vector2 RealPos { get { switch (GameConfig.eDifficulty) {
        case HelperSystem.EDifficulty._1N: return Normal.bossCtrl.ctrl.init.c.RealPos;
        case HelperSystem.EDifficulty._2H: return Hard.bossCtrl.ctrl.init.c.RealPos;
        case HelperSystem.EDifficulty._3L: return Lunatic.bossCtrl.ctrl.init.c.RealPos; } return Normal.bossCtrl.ctrl.init.c.RealPos; } }

        /// <summary>
        /// All three difficulty controllers are built up front with the same _hp and _spd, so a
        /// difficulty change needs no rebuild.
        /// </summary>
        public Boss1_P1(float _hp, Vector2 _spd) {
            Normal = new Boss1_P1_1N(_hp, _spd);
            Hard = new Boss1_P1_2H(_hp, _spd);
            Lunatic = new Boss1_P1_3L(_hp, _spd);
        }

        public void Init() { Normal.Init(); Hard.Init(); Lunatic.Init(); }

        /// <summary>
        /// Unlike the properties, Draw has no fallback: a difficulty matching no case draws
        /// nothing.
        /// </summary>
        public void Draw() {
            switch (GameConfig.eDifficulty) {
                case HelperSystem.EDifficulty._1N: Normal.Draw(); break;
                case HelperSystem.EDifficulty._2H: Hard.Draw(); break;
                case HelperSystem.EDifficulty._3L: Lunatic.Draw(); break;
            };
        }
    }
}
