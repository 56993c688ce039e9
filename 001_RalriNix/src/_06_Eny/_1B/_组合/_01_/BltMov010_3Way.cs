/*
 * Fires a timed series of grouped bullet volleys from an enemy position; Init must run before
 * Draw, which advances the fTimes clock and starts or draws each group that is due.
 */
using Microsoft.Xna.Framework;
using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._06_Eny._1B._组合._01_
{
    public class BltMov010_3Way
    {
		public  BltMov003_003Way[] listBltMov;
        private float		Itv = 0.5f,fTimes;
        public  bool[]		isPlaySE;
		private int			grpNum = 3;
        //-------------------------------
        public BltMov010_3Way()
        { isPlaySE = new bool[grpNum]; }

        public void Init()
        { listBltMov = new BltMov003_003Way[grpNum]; isPlaySE = new bool[grpNum]; fTimes = 0.00f; }

        public void Init(int _grpNum, float _itv)
        { grpNum = _grpNum; listBltMov = new BltMov003_003Way[grpNum]; isPlaySE = new bool[grpNum]; fTimes = 0.00f; Itv = _itv; }

		public void Draw(Vector2 _enyPos, bool _isHp0)
		{
			if (!_isHp0) fTimes += Cfg.ItvPlus/AldeRen.Res.W;
			for (int i = 0; i < listBltMov.Length; i++) {
				// Group i is due once fTimes exceeds i * Itv, so with Itv 0.5 the groups start
				// after 0, 0.5 and 1.0. Thresholds rise with i, so the first group not yet due
				// ends the loop.
				if (fTimes > i * Itv) { PlaySE(i);
					if (listBltMov[i] == null) { listBltMov[i] = new BltMov003_003Way(_enyPos, Game1.Braver.PReal, AldeRen.Spd.B300, 4); }
					else { listBltMov[i].Draw();}
				} else { return; }
			}
		}

        private void PlaySE(int i) {
            if (!isPlaySE[i]) if (i % 51 == 1) { isPlaySE[i] = true; Game1.SE.PlaySE_EnyShot1(0.25f); }
        }
    }
}
