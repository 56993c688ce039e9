/*
 * Selects and runs a three-wave sequence for the current difficulty, using the same _3Eny3 wave
 * classes. Unlike the Eny02 sequence, it has no cover-fire upgrade call. Init resets every
 * variant, and Draw runs the one chosen by Cfg.eDifficulty. Within a variant, wave n draws only
 * after wave n-1's isCplt1 is true, and the variant finishes once all three are complete.
 */
namespace RalriNix._10_Play.G2.Wave._00_Eny03
{
    public class Eny03
    {
        public Eny03_1N _1N = new Eny03_1N();
        public Eny03_2H _2H = new Eny03_2H();
        public Eny03_3L _3L = new Eny03_3L();
        public Eny03() { }
        public void Init()
        {
            // Every variant is reset, not just the active one.
            _1N.Init(); _2H.Init(); _3L.Init();
        }
        public void Draw()
        {
            // Difficulty values with no case draw nothing.
            switch (Cfg.eDifficulty)//已在GJ2预读
            {
                case AldeRen.EDifficulty._1N: _1N.Draw(); break;
                case AldeRen.EDifficulty._2H: _2H.Draw(); break;
                case AldeRen.EDifficulty._3L: _3L.Draw(); break;
            }
        }


    }
    public class Eny03_1N : WaveEnyBase
    {
        public Wave_1N._3Eny3.W00 w00 = new Wave_1N._3Eny3.W00();
        public Wave_1N._3Eny3.W01 w01 = new Wave_1N._3Eny3.W01();
        public Wave_1N._3Eny3.W02 w02 = new Wave_1N._3Eny3.W02();
        public Eny03_1N() { WaveCount = 3; }
        public void Init()
        {
            BaseInit();
            w00.Init();
            w01.Init();
            w02.Init();
        }
        public void Draw()
        {
            if (IsOverDelay) return;
            // listWaveED gets the three flags before any wave draws, so it does not show this
            // frame's changes.
            listWaveED[0] = w00.isCplt1; listWaveED[1] = w01.isCplt1; listWaveED[2] = w02.isCplt1;
            w00.Draw();
            // Each return skips the completion check, so that check is reached only after w01
            // completes.
            if (w00.isCplt1) w01.Draw(); else return;
            if (w01.isCplt1) w02.Draw(); else return;
            // From here, IsOverDelayChk runs every frame until IsOverDelay becomes true and the
            // first line returns.
            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1) { IsAllWaveCplt = true; IsOverDelayChk(); }
        }
    }
    public class Eny03_2H : WaveEnyBase
    {
        public Wave_2H._3Eny3.W00 w00 = new Wave_2H._3Eny3.W00();
        public Wave_2H._3Eny3.W01 w01 = new Wave_2H._3Eny3.W01();
        public Wave_2H._3Eny3.W02 w02 = new Wave_2H._3Eny3.W02();
        public Eny03_2H() { WaveCount = 3; }
        public void Init()
        {
            BaseInit();
            w00.Init();
            w01.Init();
            w02.Init();
        }
        public void Draw()
        {
            if (IsOverDelay) return;
            listWaveED[0] = w00.isCplt1; listWaveED[1] = w01.isCplt1; listWaveED[2] = w02.isCplt1;
            w00.Draw();
            if (w00.isCplt1) w01.Draw(); else return;
            if (w01.isCplt1) w02.Draw(); else return;
            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1) { IsAllWaveCplt = true; IsOverDelayChk(); }
        }
    }
}
