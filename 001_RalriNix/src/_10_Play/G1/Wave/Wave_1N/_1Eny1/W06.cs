/*
 * Runs a wave of three enemies that enter one after another. On each frame, Draw releases the next
 * enemy once the one before it reports TimeChk, draws the released enemies in order, and links all
 * three to one shared combo. Completion checks start only after w02's TimeChk: at that point
 * Delay1 advances and isCplt2 is recomputed from every enemy's IsOver. Init must run before Draw
 * because it allocates IsNext and places the enemies.
 */
using Microsoft.Xna.Framework;

using RalriNix._00_Hlp;
using RalriNix._00_Hlp.Score;
using RalriNix._06_Eny._3C.G1.椭圆64;

namespace RalriNix._10_Play.G1.Wave.Wave_1N._1Eny1
{
    /// <summary>
    //1. On完正，dots
    /// </summary>
    public class W06 : WaveBase
    {
        /// <summary>
        /// Sizes both IsNext and the shared combo, so it has to match the three EN fields and the
        /// combo indices 0 to 2 used in _4_ScoreCombo.
        /// </summary>
        const int EnyCount = 3;

        //2. Combo
        Combo_In_Wave cb1 = new Combo_In_Wave(AldeRen.Score.S01000, EnyCount);

        //3. 关卡内容接口
        public EN w00 = new EN();
        public EN w01 = new EN();
        public EN w02 = new EN();

        public W06()
        {
            CName = "7.";
            prm1  = 0.5f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_N_w06);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();

            //1. IsNext init
            IsNext = new bool[EnyCount];

            //2. Combo 初始化
            cb1.Init();

            //3. eny初始Pos、速度
            pBg    = new Vector2(300, -15) * AldeRen.Res.V2;
            // Each enemy gets a start point at y = -15 and an end point, both scaled
            // component-wise by AldeRen.Res.V2. The speed argument is prm1 * nextPrm, so with prm1
            // = 0.5 it is half of nextPrm.
            edPos  = new Vector2(400, 135) * AldeRen.Res.V2;   w00.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00500);                      //椭圆形

            pBg    = new Vector2(600, -15) * AldeRen.Res.V2;
            edPos  = new Vector2(334, 135) * AldeRen.Res.V2;   w01.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00500);                      //椭圆形

            pBg    = new Vector2(400, -15) * AldeRen.Res.V2;
            edPos  = new Vector2(401, 135) * AldeRen.Res.V2;   w02.Init(pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00500);                      //椭圆形

        }

        //dots
        public void Draw()
        {
            // Release runs before drawing, so an enemy released this frame is drawn in the same
            // frame.
            if (IsOver) return; BaseDraw();

            //1. ACTs
            _1_Chk1();

            //2.miss、is_cplt
            _2_LastChk(w02.TimeChk);

            //3. 敌机行为动作
            _3_Draw();

            //4.Score Combo
            _4_ScoreCombo();

        }

        //1. chk if miss
        void _0_ChkIsMiss()
        {
            IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver, w00.IsHp0, w01.IsHp0, w02.IsHp0);
        }

        //2. 下一波开始判断
        void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            // Slot 0 opens at once. tmpI then moves to 1 and 2, and each slot opens only through
            // _1_Chk1_Sub on the previous enemy's TimeChk; the early return keeps a later slot
            // from being tried before an earlier one passes.
            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true; tmpI++;
            if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;    tmpI++;
            if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;

        }

        //2. 声音播放及结束判断
        void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;

            //1.计时器结束
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            //2.小怪死亡且计时器结束
            AldeRen.IsCplt.Chk(ref isCplt2, w00.IsOver, w01.IsOver, w02.IsOver);
        }

        //3. 敌机行为动作
        void _3_Draw()
        {
            // Drawing stops at the first closed slot. Names are CName plus the index, giving
            // "7.0", "7.1" and "7.2".
            tmpI = 0; if (IsNext[tmpI])     { w00.Draw(CName + tmpI); } else return; tmpI++;
            if (IsNext[tmpI])     { w01.Draw(CName + tmpI); } else return; tmpI++;
            if (IsNext[tmpI])     { w02.Draw(CName + tmpI); }
        }

        void _4_ScoreCombo()
        {
            tmpI = 0;
            // Every enemy is linked to cb1 on every frame, released or not, using indices 0, 1 and
            // 2 in declaration order.
            w00.ctrl.init.path.Combo(ref cb1, tmpI);    tmpI++;
            w01.ctrl.init.path.Combo(ref cb1, tmpI);    tmpI++;
            w02.ctrl.init.path.Combo(ref cb1, tmpI);    //全部做最后写，所以不要++
        }
    }
}
