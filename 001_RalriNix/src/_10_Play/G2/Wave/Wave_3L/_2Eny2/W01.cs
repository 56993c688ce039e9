/*
 * Runs a wave of eight enemies that alternate between the 随机椭圆发散圆球L.EN and 随机椭圆发散圆球R.EN types.
 * Init resets the shared state and gives each enemy the same hit points, parameter and score. Draw
 * releases enemies one after another on the previous enemy's TimeChk and draws them in slot order.
 * It also runs the end checks once w07 passes its TimeChk, and feeds every path into cb0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace RalriNix._10_Play.G2.Wave.Wave_3L._2Eny2
{
    //随机椭圆圆球3连连射
    public class W01 : WaveBase
    {
        /// <summary>
        /// Sizes IsNext, matching the eight enemies and the eight slots the draw chain walks.
        /// </summary>
        private const int EnyCount = 8;
        private const float fMin = 0.7f, fMax = 1.3f;
        //对象
        public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN w00 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN w01 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN w02 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN w03 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN w04 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN w05 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN w06 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球L.EN();
        public RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN w07 = new RalriNix._06_Eny._3C.G2.随机椭圆发散圆球R.EN();
        /// <summary>
        /// Built with the S00200 score and a count of 8, which equals EnyCount. Init resets it.
        /// </summary>
        RalriNix._00_Hlp.Score.Combo_In_Wave cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00200, 8);
        //构造化
        public W01()
        {
            // Sets the label prefix, the base parameter and the delay timer that _2_LastChk
            // advances.
            CName = "1.";
            prm1 = 0.18f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_H_11);
        }
        //初始化
        public new void Init()
        {
            BaseInit();
            Delay1.Init();

            IsNext = new bool[EnyCount];

            cb0.Init();
            // prm1 × 1.3 gives 0.18 × 1.3 = 0.234 for each enemy. Unlike W00, there is no nextPrm
            // factor and no position offset.
            w00.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w01.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w02.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w03.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w04.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w05.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w06.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
            w07.Init(AldeRen.Hp.G2_下2_左2_右2_左下2_右下2甩, prm1 * 1.3f, AldeRen.Score.S00500);
        }


        //绘制
        public void Draw()
        {
            if (IsOver)
            {
            }
            else
            {
                BaseDraw();
                _1_Chk1();
                // The end checks wait for w07, the last enemy, to pass its TimeChk.
                _2_LastChk(w07.TimeChk);
                _3_Draw();
                _4_ScoreCombo();
            }
        }
        private void _0_ChkIsMiss()
        {
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                           w00.IsHp0,
                           w01.IsHp0,
                           w02.IsHp0,
                           w03.IsHp0,
                           w04.IsHp0,
                           w05.IsHp0,
                           w06.IsHp0,
                           w07.IsHp0
);
        }
        /// <summary>
        /// Slot 0 is set first. Slots 1 to 7 are then offered to _1_Chk1_Sub with the TimeChk of
        /// w00 to w06, stopping at the first false result. Nothing is released when
        /// IsBraverCollToStopWave returns true.
        /// </summary>
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;

            tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w05.TimeChk)) return;
            tmpI++; if (!_1_Chk1_Sub(tmpI, w06.TimeChk)) return;

        }
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // isCplt2 follows the IsOver state of the last four enemies, w04 to w07.
            AldeRen.IsCplt.Chk(ref isCplt2,
                           w04.IsOver,
                           w05.IsOver,
                           w06.IsOver,
                           w07.IsOver
                           );
        }
        private void _3_Draw()
        {
            // Stops at the first unreleased slot, so only the leading run of released enemies is
            // drawn, labelled "1.0" to "1.7".
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w06.Draw(CName + tmpI.ToString()); else return;
            tmpI++; if (IsNext[tmpI]) w07.Draw(CName + tmpI.ToString()); else return;
        }
        private void _4_ScoreCombo()
        {
            // Every enemy passes its index and the shared cb0 to its path's Combo call on each
            // frame, whether released or not.
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w01.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w02.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w03.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w04.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w05.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w06.ctrl.init.path.Combo(ref cb0, tmpI);
            tmpI++; w07.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

}
