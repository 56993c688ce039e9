/*
 * Runs a wave with a single 随机椭圆发散圆球3R.EN enemy. It follows the same Init and Draw flow as the
 * other waves, with one release, draw and completion step.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace RalriNix._10_Play.G2.Wave.Wave_3L._2Eny2
{
    //随机椭圆圆球3连连射
    public class W05_1 : WaveBase
    {
        /// <summary>
        /// IsNext gets two slots: slot 0 gates drawing w00, and slot 1 is the slot _1_Chk1 offers
        /// to _1_Chk1_Sub with w00's TimeChk.
        /// </summary>
        private const int EnyCount = 2;
        private const float fMin = 0.7f, fMax = 1.3f;
        //对象
        public _06_Eny._3C.G2.随机椭圆发散圆球3R.EN w00 = new _06_Eny._3C.G2.随机椭圆发散圆球3R.EN();
        private RalriNix._00_Hlp.Score.Combo_In_Wave cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, EnyCount);
        //构造化
        public W05_1()
        {
            CName = "5.";
            prm1 = 0.24f;
            Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g2_H_17);
        }
        //初始化
        public new void Init()
        {
            BaseInit();
            Delay1.Init();

            IsNext = new bool[EnyCount];

            cb0.Init();
            // The enemy gets prm1 × 1.3 = 0.24 × 1.3 = 0.312 and the S00500 score.
            w00.Init(prm1 * 1.3f, AldeRen.Score.S00500);
        }


        //绘制
        public void Draw()
        {
            // Returns at once when the wave is over, so none of the later steps run.
            if (IsOver)
            {
                return;
            }

            BaseDraw();
            _1_Chk1();
            _2_LastChk(w00.TimeChk);
            _3_Draw();
            _4_ScoreCombo();
        }
        private void _0_ChkIsMiss()
        {
            RalriNix._00_Hlp.IsMissChk.Chk(ref ott2ChkIsMissWhenIsOver,
                          w00.IsHp0
                          );
        }
        private void _1_Chk1()
        {
            if (IsBraverCollToStopWave()) return;

            tmpI = 0; if (!IsNext[tmpI]) IsNext[tmpI] = true;

            tmpI++; if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
        }
        private void _2_LastChk(bool _timeChk)
        {
            if (!_timeChk) return;
            isCplt1 = Delay1.Update(Cfg.ItvPlus);

            // The wave's completion flag depends only on w00 being over.
            AldeRen.IsCplt.Chk(ref isCplt2,
                           w00.IsOver);
        }

        private void _3_Draw()
        {
            tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
            tmpI++;
        }
        private void _4_ScoreCombo()
        {
            tmpI = 0; w00.ctrl.init.path.Combo(ref cb0, tmpI);
        }
    }

}
