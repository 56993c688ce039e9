/*
 * Wrapper around one Boss1_Eny_02_01 wave. The float constructor passes a start X through, and the
 * other leaves the inner default. Init resets base state first, and both Draw overloads forward to
 * the inner wave.
 */
namespace RalriNix._10_Play.G2.Wave._03_Boss1
{

    public class Boss1_Eny_02 : WaveEnyBase
    {
        private Boss1_Eny_02_01 w0;

        #region ***
        
        public Boss1_Eny_02()
        {
            w0 = new Boss1_Eny_02_01();
        }
        public Boss1_Eny_02(float _pBgX)
        {
            w0 = new Boss1_Eny_02_01(_pBgX);
        }

        public void Init()
        {
            BaseInit();
            w0.Init();
        }


        public void Draw()
        {
            w0.Draw();
        }
        public void Draw(bool _isBossHp0)
        {
            w0.Draw(_isBossHp0);
        }
        #endregion
    }
}
