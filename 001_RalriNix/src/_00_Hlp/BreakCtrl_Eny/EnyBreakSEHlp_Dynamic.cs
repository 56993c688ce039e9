/*
 * Chooses one of the four PlaySE_EnyBrk sounds at random in Init and replays that same choice on
 * each Play call, so Init must run before Play.
 */
using AldeRen;

namespace RalriNix._00_Hlp.BreakCtrl_Eny
{
    public class EnyBreakSEHlp_Dynamic
    {
        const int minNum = 1, maxNum = 5;

        int ranNum;

        public void Init()
        {
            this.ranNum = RanHlp.Int(minNum, maxNum);
        }

        public void Play()
        {
            // A value outside 1 to 4 matches no case and plays nothing.
            switch (ranNum)
            {
                case 1:
                    Game1.SE.PlaySE_EnyBrk1();
                    break;
                case 2:
                    Game1.SE.PlaySE_EnyBrk2();
                    break;
                case 3:
                    Game1.SE.PlaySE_EnyBrk3();
                    break;
                case 4:
                    Game1.SE.PlaySE_EnyBrk4();
                    break;
            }
        }
    }
}
