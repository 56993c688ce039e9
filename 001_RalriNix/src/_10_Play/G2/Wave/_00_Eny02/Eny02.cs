/*
 * Selects and runs the three-wave sequence for the current difficulty. Eny02 holds one sequencer
 * per difficulty, initializes all three, and on each Draw forwards only to the one that matches
 * Cfg.eDifficulty. Every sequencer runs its waves strictly in order: a wave draws only after the
 * previous wave's isCplt1 is true. Once all three report it, the sequencer sets IsAllWaveCplt and
 * runs its closing delay check. Before any wave draws, each sequencer passes the health flags and
 * position of one enemy in its last wave to _0_upgrade_CoverFire.
 */
namespace RalriNix._10_Play.G2.Wave._00_Eny02
{
    public class Eny02
    {

        public Eny02_1N _1N = new Eny02_1N();
        public Eny02_2H _2H = new Eny02_2H();
        public Eny02_3L _3L = new Eny02_3L();
        public Eny02() { }
        public void Init()
        {
            // All three variants are reset, whatever the current difficulty is.
            _1N.Init(); _2H.Init(); _3L.Init();
        }
        public void Draw()
        {
            // A difficulty value that has no case draws nothing.
            switch (Cfg.eDifficulty)//已在GJ2预读
            {
                case AldeRen.EDifficulty._1N: _1N.Draw(); break;
                case AldeRen.EDifficulty._2H: _2H.Draw(); break;
                case AldeRen.EDifficulty._3L: _3L.Draw(); break;
            }
        }

    }
    public class Eny02_1N : WaveEnyBase
    {
        public Wave_1N._3Eny3.W00 w00 = new Wave_1N._3Eny3.W00();
        public Wave_1N._3Eny3.W01 w01 = new Wave_1N._3Eny3.W01();
        public Wave_1N._3Eny3.W02 w02 = new Wave_1N._3Eny3.W02();
        public Eny02_1N() { WaveCount = 3; }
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
            // Uses the IsHp0 array and path position of w02's inner w01, every frame, before any
            // wave draws.
            if (w02 != null) _0_upgrade_CoverFire(w02.w01.IsHp0, w02.w01.ctrl.init.path.RealPos);
            // The flags are copied before drawing, so listWaveED holds the state from before this
            // frame's updates.
            listWaveED[0] = w00.isCplt1; listWaveED[1] = w01.isCplt1; listWaveED[2] = w02.isCplt1;
            w00.Draw();
            // The early returns mean the final check runs only after w01 completes. w00 keeps
            // being drawn after its own completion.
            if (w00.isCplt1) w01.Draw(); else return;
            if (w01.isCplt1) w02.Draw(); else return;
            // When all three are complete, IsOverDelayChk is called on every later frame while
            // IsOverDelay is still false.
            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1) { IsAllWaveCplt = true; IsOverDelayChk(); }
        }
    }
    public class Eny02_2H : WaveEnyBase
    {
        public Wave_2H._3Eny3.W00 w00 = new Wave_2H._3Eny3.W00();
        public Wave_2H._3Eny3.W01 w01 = new Wave_2H._3Eny3.W01();
        public Wave_2H._3Eny3.W02 w02 = new Wave_2H._3Eny3.W02();
        public Eny02_2H() { WaveCount = 3; }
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
            // This variant takes w02's inner w02 instead of its w01.
            if (w02 != null) _0_upgrade_CoverFire(w02.w02.IsHp0, w02.w02.ctrl.init.path.RealPos);
            listWaveED[0] = w00.isCplt1; listWaveED[1] = w01.isCplt1; listWaveED[2] = w02.isCplt1;
            w00.Draw();
            if (w00.isCplt1) w01.Draw(); else return;
            if (w01.isCplt1) w02.Draw(); else return;
            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1) { IsAllWaveCplt = true; IsOverDelayChk(); }
        }
    }
    public class Eny02_3L : WaveEnyBase
    {
        public Wave_3L._3Eny3.W00 w00 = new Wave_3L._3Eny3.W00();
        public Wave_3L._3Eny3.W01 w01 = new Wave_3L._3Eny3.W01();
        public Wave_3L._3Eny3.W02 w02 = new Wave_3L._3Eny3.W02();
        public Eny02_3L() { WaveCount = 3; }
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
            if (w02 != null) _0_upgrade_CoverFire(w02.w01.IsHp0, w02.w01.ctrl.init.path.RealPos);
            listWaveED[0] = w00.isCplt1; listWaveED[1] = w01.isCplt1; listWaveED[2] = w02.isCplt1;
            w00.Draw();
            if (w00.isCplt1) w01.Draw(); else return;
            if (w01.isCplt1) w02.Draw(); else return;
            if (w00.isCplt1 && w01.isCplt1 && w02.isCplt1) { IsAllWaveCplt = true; IsOverDelayChk(); }
        }
    }
}
