/*
 * Wrapper that resets base state, then the inner Boss1_Eny_03_01 wave, and forwards the boss-dead
 * flag to its Draw.
 */
namespace RalriNix._10_Play.G2.Wave._03_Boss1
{

    public class Boss1_Eny_03 : WaveEnyBase
    {
        private Boss1_Eny_03_01 w0 = new Boss1_Eny_03_01();
        #region ***

        public void Init()
        {
            BaseInit();
            w0.Init();
        }

        public void Draw(bool _isBossHp0)
        {
            w0.Draw(_isBossHp0);
        }
        #endregion
    }
}
