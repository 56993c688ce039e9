/*
 * Groups the second regular enemy wave as one instance per difficulty. Init resets all three, so a
 * later change of difficulty finds its wave fresh, and Draw runs only the instance matching
 * Cfg.eDifficulty; any other value draws nothing, unlike the controller's getters, which fall back
 * to normal.
 */
using RalriNix._06_Eny._4Boss;

namespace RalriNix._10_Play.G4.Wave._06_Eny2
{
    /// <summary>stg4 的一般敌人第二波</summary>
	public class Eny2
    {
        #region ・外部相关
        public Eny2_1N _1N = new Eny2_1N();

        public Eny2_2H _2H = new Eny2_2H();

        public Eny2_3L _3L = new Eny2_3L();

        #endregion



        public Eny2() { }

        public void Init()
        {
            this._1N.Init();
            this._2H.Init();
            this._3L.Init();
        }

        public void Draw()
        {
            switch (Cfg.eDifficulty)    //根据难易度分开，执行波。 GET(StghampCtrl_4_Ctrl波开头)
            {
                case AldeRen.EDifficulty._1N: this._1N.Draw(); break;
                case AldeRen.EDifficulty._2H: this._2H.Draw(); break;
                case AldeRen.EDifficulty._3L: this._3L.Draw(); break;
            }
        }
    }
}
