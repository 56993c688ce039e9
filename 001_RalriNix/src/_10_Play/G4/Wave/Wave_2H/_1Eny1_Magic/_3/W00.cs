/*
 * Runs a wave of six line effects and no enemies, alternating the Magic5_1 and Magic5_2 types,
 * which appear one by one as fTime grows. Init resets fTime and all six effects and must run
 * before Draw.
 */
using Microsoft.Xna.Framework;

using Magic5_1 = RalriNix._043_FA.MagicLineSys.Magic5_1;
using Magic5_2 = RalriNix._043_FA.MagicLineSys.Magic5_2;
using AldeRen;
using PathSys;

namespace RalriNix._10_Play.G4.Wave.Wave_2H._1Eny1_Magic._3
{
    public class W00 : WaveBase
    {
        float fTime;
        const float itv = 1f;
        float ySpd;

        public Magic5_1.Magic m0 = new Magic5_1.Magic();
        public Magic5_2.Magic m1 = new Magic5_2.Magic();

        public Magic5_1.Magic m2 = new Magic5_1.Magic();
        public Magic5_2.Magic m3 = new Magic5_2.Magic();

        public Magic5_1.Magic m4 = new Magic5_1.Magic();
        public Magic5_2.Magic m5 = new Magic5_2.Magic();

        public W00()
        {
            CName = "0.";
            Delay1 = new OTT(1.2f);
        }

        public void Init()
        {
            BaseInit();
            Delay1.Init();
            fTime = 0f;
            m0.Init();
            m1.Init();
            m2.Init();
            m3.Init();
            m4.Init();
            m5.Init();
            // ySpd comes from m0's first model, read after m0.Init.
            ySpd = m0.models[0].yUpVal;
        }

        public void Draw()
        {
            if (IsOver == true) return;
            BaseDraw();
            _1_Chk1();
            _2_LastChk(false);
            _3_Draw();
            _4_MagicDraw();
        }

        private void _0_ChkIsMiss()
        {
        }

        private void _1_Chk1()
        {
        }
        private void _2_LastChk(bool _timeChk)
        {
        }
        private void _3_Draw()
        {
        }
        private void _4_MagicDraw()
        {
            // fTime grows by Cfg.ItvPlus / Res.W each frame, and effect mk starts drawing once
            // fTime passes k. For example, at fTime 2.5 only m0, m1 and m2 are drawn.
            fTime += Cfg.ItvPlus / Res.W;

            if (fTime > 0f) m0.Draw(Game1.sbNM);
            if (fTime > 1f) m1.Draw(Game1.sbNM);
            if (fTime > 2f) m2.Draw(Game1.sbNM);
            if (fTime > 3f) m3.Draw(Game1.sbNM);
            if (fTime > 4f) m4.Draw(Game1.sbNM);
            if (fTime > 5f) m5.Draw(Game1.sbNM);
        }
    }
}
