/*
 * Runs one wave of 78 enemies of a single EN type. Init places them just above the top edge, and
 * each Draw call releases, draws and scores them in a fixed index order. Init_0 spawns 38 enemies
 * at random x positions on a left or right band, and Init_1 to Init_4 spawn four rows of ten at a
 * fixed 42-unit spacing. Each frame, _1_Chk1 walks a release chain in which each enemy's TimeChk
 * gates the next IsNext slot, _3_Draw draws the released prefix, and _4_ScoreCombo feeds every
 * enemy's path into the shared combo counter cb1. Completion is checked in _2_LastChk once w45
 * reports TimeChk. tmpI and pBg come from the base class and are reused as scratch by several
 * methods.
 */
using AldeRen;
using _3C = RalriNix._06_Eny._3C;
namespace RalriNix._10_Play.G1.Wave.Wave_2H._1Eny1 {
    public class W05 : WaveBase {
        /// <summary>
        /// Must equal the number of enemy fields (38 placed by Init_0 plus 40 by Init_1 to Init_4)
        /// and the index range 0 to 77 used by _1_Chk1, _3_Draw and _4_ScoreCombo. It sizes IsNext,
        /// so adding an enemy without raising it puts that enemy's IsNext index out of range.
        /// </summary>
        const int EnyCount = 78;
        //所有子弹发射左右位置
        const float baseX1=240;
        const float baseX2=350;
        /// <summary>
        /// Right band anchor. Init_0 adds a random offset in 0..100, so x falls roughly between 450
        /// and 550 before scaling by Res.V2.
        /// </summary>
        const float baseX3=450;
        ///<EnyNum 78>
        RalriNix._00_Hlp.Score.Combo_In_Wave cb1 = new RalriNix._00_Hlp.Score.Combo_In_Wave(Score.S00100, 78);
        /// <summary>
        /// First of 78 enemies of the same type. A field's name is not its index: w00..w07 are
        /// 0..7, w10..w17 are 8..15, w20..w27 16..23, w30..w37 24..31, w40..w45 32..37, w50..w59
        /// 38..47, w60..w69 48..57, w70..w79 58..67 and w80..w89 68..77. That order is kept in
        /// every method below.
        /// </summary>
        _3C.G1.直线1排子弹目标随第1颗不变.EN w00 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w01 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w02 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w03 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w04 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w05 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w06 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w07 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w10 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w11 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w12 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w13 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w14 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w15 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w16 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w17 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w20 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w21 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w22 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w23 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w24 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w25 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w26 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w27 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w30 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w31 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w32 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w33 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w34 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w35 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w36 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w37 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        /// <summary>
        /// w40..w45 are the last six of the 38 enemies placed by Init_0. w45, index 37, is the
        /// enemy whose TimeChk starts the end-of-wave check in Draw.
        /// </summary>
        _3C.G1.直线1排子弹目标随第1颗不变.EN w40 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w41 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w42 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w43 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w44 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w45 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        /// <summary>
        /// w50 through w89 form four rows of ten that Init_1 to Init_4 place at fixed x positions,
        /// indexes 38 to 77.
        /// </summary>
        _3C.G1.直线1排子弹目标随第1颗不变.EN w50 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w51 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w52 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w53 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w54 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w55 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w56 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w57 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w58 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w59 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();

        _3C.G1.直线1排子弹目标随第1颗不变.EN w60 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w61 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w62 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w63 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w64 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w65 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w66 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w67 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w68 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w69 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();

        _3C.G1.直线1排子弹目标随第1颗不变.EN w70 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w71 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w72 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w73 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w74 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w75 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w76 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w77 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w78 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w79 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();

        _3C.G1.直线1排子弹目标随第1颗不变.EN w80 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w81 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w82 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w83 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w84 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w85 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w86 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w87 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w88 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();
        _3C.G1.直线1排子弹目标随第1颗不变.EN w89 = new _3C.G1.直线1排子弹目标随第1颗不变.EN();

        /// <summary>
        /// Sets only the wave's fixed parameters. No enemy is placed until Init runs.
        /// </summary>
        public W05() {
            // Prefix for the per-enemy names built in _3_Draw. For example, "6." plus index 12
            // gives "6.12".
            CName = "6.";
            // prm1 feeds the 38 randomized enemies, prm2 the four fixed rows, and prm3 only w59
            // and w79. Each is multiplied by nextPrm before it reaches EN.Init, so with prm2 = 0
            // every other row enemy receives 0 whatever nextPrm is.
            prm1 = 0.11F; prm2 = 0F; prm3 = 0.5F;
            // Delay timer that only _2_LastChk advances. Its length comes from WaveDelay.g1_H_07,
            // and Init restarts it.
            Delay1 = new OTT(WaveDelay.g1_H_07);
        }
        /// <summary>
        /// Resets and rebuilds the whole wave. Draw indexes IsNext, so this must run before the
        /// first Draw. Calling it again starts the wave over with new random x positions on the
        /// left and right bands.
        /// </summary>
        public void Init() {
            BaseInit();
            // A fresh array of 78 false slots means no enemy is released until _1_Chk1 opens slot
            // 0 and the chain advances from there.
            Delay1.Init(); IsNext = new bool[EnyCount];
            // Clearing the shared counter here keeps combo progress from an earlier run out of the
            // restarted wave.
            cb1.Init();
            // Init_0 receives prm1 (0.11 from the constructor) and the four rows receive prm2 (0).
            // Each is then multiplied by nextPrm inside.
            Init_0(prm1);
            Init_1(prm2); Init_2(prm2); Init_3(prm2); Init_4(prm2);
        }
        /// <summary>
        /// Places the first 38 enemies at y = -15, each either on the left band (baseX1 plus a
        /// non-positive offset) or the right band (baseX3 plus a non-negative offset). x is drawn
        /// anew on each Init. The first three start on the left.
        /// </summary>
        void Init_0(float _prm) {
            // The offset is added before pBg is scaled by Res.V2, so the band limits are in
            // unscaled units. For example, an offset of -30 gives (210, -15) before scaling.
            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-100, 0), -15) * Res.V2; w00.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-100, 0), -15) * Res.V2; w01.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-100, 0), -15) * Res.V2; w02.Init(pBg, _prm * nextPrm, Score.S00100);

            // w03 is the first right-band enemy. From here the bands alternate right, left, so
            // neighbouring indexes start on opposite sides.
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w03.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-100, 0), -15) * Res.V2; w04.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w05.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-100, 0), -15) * Res.V2; w06.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w07.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-100, 0), -15) * Res.V2; w10.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w11.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-100, 0), -15) * Res.V2; w12.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w13.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-100, 0), -15) * Res.V2; w14.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w15.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-100, 0), -15) * Res.V2; w16.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w17.Init(pBg, _prm * nextPrm, Score.S00100);

            // From w20 (index 16) on, the left offset narrows to -80..0. Left-band enemies then
            // start no further left than about 160 before scaling.
            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-80, 0), -15) * Res.V2; w20.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w21.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-80, 0), -15) * Res.V2; w22.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w23.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-80, 0), -15) * Res.V2; w24.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w25.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-80, 0), -15) * Res.V2; w26.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w27.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-80, 0), -15) * Res.V2; w30.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w31.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-80, 0), -15) * Res.V2; w32.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w33.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-80, 0), -15) * Res.V2; w34.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w35.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-80, 0), -15) * Res.V2; w36.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w37.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-80, 0), -15) * Res.V2; w40.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w41.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-80, 0), -15) * Res.V2; w42.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w43.Init(pBg, _prm * nextPrm, Score.S00100);

            pBg = new Microsoft.Xna.Framework.Vector2(baseX1 + RanHlp.Int(-80, 0), -15) * Res.V2; w44.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(baseX3 + RanHlp.Int(0, 100), -15) * Res.V2; w45.Init(pBg, _prm * nextPrm, Score.S00100);
        }
        /// <summary>
        /// Fixed row of ten at x = 90 + 42k for k = 0..9, that is 90 to 468, all at y = -15 before
        /// scaling by Res.V2.
        /// </summary>
        void Init_1(float _prm) {
            // pBg is overwritten right before each enemy's Init, so each call sees only its own
            // position.
            pBg = new Microsoft.Xna.Framework.Vector2(90, -15) * Res.V2; w50.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(132, -15) * Res.V2; w51.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(174, -15) * Res.V2; w52.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(216, -15) * Res.V2; w53.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(258, -15) * Res.V2; w54.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(300, -15) * Res.V2; w55.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(342, -15) * Res.V2; w56.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(384, -15) * Res.V2; w57.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(426, -15) * Res.V2; w58.Init(pBg, _prm * nextPrm, Score.S00100);
            // w59, the last of this row, takes prm3 rather than _prm. With the constructor's
            // values it receives 0.5 * nextPrm while the other nine receive 0.
            pBg = new Microsoft.Xna.Framework.Vector2(468, -15) * Res.V2; w59.Init(pBg, prm3 * nextPrm, Score.S00100);
        }
        /// <summary>
        /// Second row with the same 42-unit spacing, shifted right: x = 227 + 42k, from 227 to 605
        /// before scaling.
        /// </summary>
        void Init_2(float _prm) {
            pBg = new Microsoft.Xna.Framework.Vector2(227, -15) * Res.V2; w60.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(269, -15) * Res.V2; w61.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(311, -15) * Res.V2; w62.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(353, -15) * Res.V2; w63.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(395, -15) * Res.V2; w64.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(437, -15) * Res.V2; w65.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(479, -15) * Res.V2; w66.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(521, -15) * Res.V2; w67.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(563, -15) * Res.V2; w68.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(605, -15) * Res.V2; w69.Init(pBg, _prm * nextPrm, Score.S00100);
        }
        /// <summary>
        /// Repeats Init_1's x positions, shifted by c.
        /// </summary>
        void Init_3(float _prm) {
            // c = -20 turns 90..468 into 70..448. For example, w73 starts at 216 - 20 = 196 before
            // scaling.
            float c = -20;
            pBg = new Microsoft.Xna.Framework.Vector2(90 + c, -15) * Res.V2; w70.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(132 + c, -15) * Res.V2; w71.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(174 + c, -15) * Res.V2; w72.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(216 + c, -15) * Res.V2; w73.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(258 + c, -15) * Res.V2; w74.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(300 + c, -15) * Res.V2; w75.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(342 + c, -15) * Res.V2; w76.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(384 + c, -15) * Res.V2; w77.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(426 + c, -15) * Res.V2; w78.Init(pBg, _prm * nextPrm, Score.S00100);
            // Like w59, the row's last enemy w79 takes prm3 instead of _prm.
            pBg = new Microsoft.Xna.Framework.Vector2(468 + c, -15) * Res.V2; w79.Init(pBg, prm3 * nextPrm, Score.S00100);
        }
        /// <summary>
        /// Repeats Init_2's x positions, shifted by c.
        /// </summary>
        void Init_4(float _prm) {
            // c = 150 turns 227..605 into 377..755. So w80 starts at 377 and w89 at 605 + 150 =
            // 755 before scaling.
            float c = 150;
            pBg = new Microsoft.Xna.Framework.Vector2(227 + c, -15) * Res.V2; w80.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(269 + c, -15) * Res.V2; w81.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(311 + c, -15) * Res.V2; w82.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(353 + c, -15) * Res.V2; w83.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(395 + c, -15) * Res.V2; w84.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(437 + c, -15) * Res.V2; w85.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(479 + c, -15) * Res.V2; w86.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(521 + c, -15) * Res.V2; w87.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(563 + c, -15) * Res.V2; w88.Init(pBg, _prm * nextPrm, Score.S00100);
            pBg = new Microsoft.Xna.Framework.Vector2(605 + c, -15) * Res.V2; w89.Init(pBg, _prm * nextPrm, Score.S00100);
        }
        /// <summary>
        /// Per-frame entry point. It does nothing once IsOver is set.
        /// </summary>
        public void Draw() {
            if (IsOver) return;
            BaseDraw();
            // Must run before _3_Draw so that slots opened this frame are drawn in the same frame.
            _1_Chk1();
            // The end check is driven by w45, index 37, the last randomized enemy. Completion
            // itself still waits on the row enemies w85..w89 inside _2_LastChk.
            _2_LastChk(w45.TimeChk);
            // _4_ScoreCombo runs every frame for all 78 enemies, released or not. It is not gated
            // by IsNext.
            _3_Draw(); _4_ScoreCombo();
        }
        /// <summary>
        /// Passes the IsHp0 state of only the 38 randomized enemies, w00 through w45, with the
        /// ott2ChkIsMissWhenIsOver timer by reference. The 40 row enemies take no part in this
        /// check.
        /// </summary>
        void _0_ChkIsMiss() {
            _00_Hlp.IsMissChk.Chk(
                    ref ott2ChkIsMissWhenIsOver,
                    w00.IsHp0, w01.IsHp0, w02.IsHp0, w03.IsHp0, w04.IsHp0,
                    w05.IsHp0, w06.IsHp0, w07.IsHp0, w10.IsHp0, w11.IsHp0,
                    w12.IsHp0, w13.IsHp0, w14.IsHp0, w15.IsHp0, w16.IsHp0,
                    w17.IsHp0, w20.IsHp0, w21.IsHp0, w22.IsHp0, w23.IsHp0,
                    w24.IsHp0, w25.IsHp0, w26.IsHp0, w27.IsHp0, w30.IsHp0,
                    w31.IsHp0, w32.IsHp0, w33.IsHp0, w34.IsHp0, w35.IsHp0,
                    w36.IsHp0, w37.IsHp0, w40.IsHp0, w41.IsHp0, w42.IsHp0,
                    w43.IsHp0, w44.IsHp0, w45.IsHp0);
        }
        #region 细化
        /// <summary>
        /// Advances the release chain. Slot 0 opens without condition; then enemy i's TimeChk goes
        /// to _1_Chk1_Sub together with slot i + 1. The walk stops at the first call that returns
        /// false, so later slots are not examined this frame.
        /// </summary>
        void _1_Chk1() {
            // If this returns true on a frame before slot 0 was ever set, IsNext[0] stays false
            // and _3_Draw draws nothing.
            if (IsBraverCollToStopWave()) return;
            // tmpI is the shared scratch counter. It is reset here and again in _3_Draw and
            // _4_ScoreCombo, so those methods must not be interleaved.
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;
            // Example: w00 is index 0, so its TimeChk decides slot 1, which belongs to w01.
            tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w05.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w06.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w07.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w10.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w11.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w12.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w13.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w14.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w15.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w16.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w17.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w20.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w21.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w22.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w23.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w24.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w25.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w26.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w27.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w30.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w31.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w32.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w33.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w34.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w35.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w36.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w37.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w40.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w41.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w42.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w43.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w44.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w45.TimeChk)) return;
            // The chain crosses from the randomized group into the rows here: w45 (index 37)
            // decides slot 38, which is w50.
            tmpI++; if (!_1_Chk1_Sub(tmpI, w50.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w51.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w52.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w53.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w54.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w55.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w56.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w57.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w58.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w59.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w60.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w61.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w62.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w63.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w64.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w65.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w66.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w67.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w68.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w69.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w70.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w71.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w72.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w73.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w74.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w75.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w76.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w77.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w78.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w79.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w80.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w81.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w82.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w83.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w84.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w85.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w86.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w87.TimeChk)) return;
            // Last step: w88 (index 76) decides slot 77, which is w89. w89's own TimeChk gates no
            // slot, since slot 78 would be past EnyCount.
            tmpI++; if (!_1_Chk1_Sub(tmpI, w88.TimeChk)) return;
        }
        /// <summary>
        /// End-of-wave check. It is entered only on frames where the passed flag, w45.TimeChk from
        /// Draw, is true.
        /// </summary>
        void _2_LastChk(bool _timeChk) {
            if (!_timeChk) return;
            // The delay timer advances only on those frames, by Cfg.ItvPlus per call. Its result
            // is kept in isCplt1.
            isCplt1 = Delay1.Update(RalriNix.Cfg.ItvPlus);
            // isCplt2 is updated by reference from the IsOver state of the last five enemies, w85
            // to w89, indexes 73 to 77.
            IsCplt.Chk(ref isCplt2,
                w85.IsOver,
                w86.IsOver,
                w87.IsOver,
                w88.IsOver,
                w89.IsOver);
        }
        /// <summary>
        /// Draws the released prefix of the chain in index order and stops at the first closed
        /// slot, so no enemy is drawn while an earlier slot is closed. Each enemy gets CName plus
        /// its index as a name; for example, w45 draws as "6.37".
        /// </summary>
        void _3_Draw() {
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w06.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w07.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w10.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w11.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w12.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w13.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w14.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w15.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w16.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w17.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w20.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w21.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w22.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w23.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w24.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w25.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w26.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w27.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w30.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w31.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w32.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w33.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w34.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w35.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w36.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w37.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w40.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w41.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w42.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w43.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w44.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w45.Draw(CName + tmpI.ToString()); else return;
            // w50 is index 38, so it draws as "6.38".
            tmpI++; if (IsNext[tmpI]) w50.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w51.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w52.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w53.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w54.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w55.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w56.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w57.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w58.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w59.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w60.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w61.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w62.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w63.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w64.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w65.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w66.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w67.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w68.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w69.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w70.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w71.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w72.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w73.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w74.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w75.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w76.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w77.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w78.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w79.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w80.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w81.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w82.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w83.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w84.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w85.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w86.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w87.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w88.Draw(CName + tmpI.ToString()); else return;
            // Slot 77 is the last index IsNext holds. Drawing reaches here only when every slot is
            // open.
            tmpI++; if (IsNext[tmpI]) w89.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
        }
        /// <summary>
        /// Feeds every enemy's path into the shared combo counter together with the enemy's index.
        /// Unlike _3_Draw there is no early exit, so all 78 calls happen each frame.
        /// </summary>
        void _4_ScoreCombo() {
            // cb1 is passed by reference, so each Combo call can update the same counter that the
            // next call sees.
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w01.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w02.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w03.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w04.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w05.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w06.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w07.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w10.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w11.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w12.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w13.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w14.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w15.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w16.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w17.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w20.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w21.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w22.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w23.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w24.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w25.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w26.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w27.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w30.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w31.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w32.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w33.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w34.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w35.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w36.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w37.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w40.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w41.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w42.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w43.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w44.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w45.ctrl.init.path.Combo(ref cb1, tmpI);
            // The rows continue the numbering: w50 reports index 38 and w89 index 77, within the
            // 78 that cb1 was built for.
            tmpI++; w50.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w51.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w52.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w53.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w54.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w55.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w56.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w57.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w58.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w59.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w60.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w61.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w62.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w63.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w64.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w65.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w66.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w67.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w68.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w69.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w70.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w71.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w72.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w73.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w74.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w75.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w76.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w77.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w78.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w79.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w80.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w81.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w82.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w83.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w84.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w85.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w86.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w87.ctrl.init.path.Combo(ref cb1, tmpI);
            tmpI++; w88.ctrl.init.path.Combo(ref cb1, tmpI);
            // Index 77 here matches slot 77 in _3_Draw. Keep the two lists in the same order when
            // enemies are added or removed.
            tmpI++; w89.ctrl.init.path.Combo(ref cb1, tmpI);
        }
        #endregion
    }
}
