/*
 * Thin wrapper: Init resets the base state and then the inner Boss1_Eny_01_01 wave, and Draw
 * forwards the boss-dead flag to it.
 */
namespace RalriNix._10_Play.G2.Wave._03_Boss1
{

    public class Boss1_Eny_01 : WaveEnyBase
    {
        private Boss1_Eny_01_01 w0 = new Boss1_Eny_01_01();
        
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
