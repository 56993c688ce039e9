/*
 * Spawns and draws up to 26 BltMov03_MultiWays emitters in a staggered burst. Each emitter sits at
 * its own random offset from the enemy and spins at its own rate. The constructor rolls those
 * offsets and spin factors once. Init must run before Draw, because it allocates the emitter array
 * and resets the clock. Each Draw call advances the clock, creates any emitter whose start time
 * has passed, and draws every emitter that has started.
 */
using Microsoft.Xna.Framework;

using RalriNix._04_PtpHlp_Blt;

namespace RalriNix._06_Eny._4Boss.G4.B1.Blt.Blt4.BltMov006
{
	public class BltMov006_1
	{
		const int Angel = 8;
		const int BNum = 26;
		const int BltCount = 11;
		const float BltItv = 0.025f;
		const float bltRoPrm_Min = 35f;
		const float bltRoPrm_Max = 45f;
		public BltMov03_MultiWays[] listBltMov;
		float[] bltRo = new float[BNum];
		float spd;
		float tempX;
		float tempY;
		float fTimes;
		Vector2[] ranPosAmend;
		float[] bltRoPrm;
		Vector2 edPos;

		public BltMov006_1()
		{
			ranPosAmend = new Vector2[BNum];
			bltRoPrm = new float[BNum];
			for (int i = 0; i < ranPosAmend.Length; i++)
			{
				tempX = AldeRen.RanHlp.Flt(-3, 3);
				tempY = AldeRen.RanHlp.Flt(-3, 3);
				ranPosAmend[i] = new Vector2(tempX, tempY) * AldeRen.Res.W;
				bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
			}
		}
		public void Init(float _spd)
		{
			this.fTimes = 0;
			this.spd = _spd;
			this.edPos = new Vector2(9999, 9999);
			listBltMov = new BltMov03_MultiWays[BNum];
			for (int i = 0; i < BNum; i++) { this.bltRo[i] = 0; }
		}
		public void Draw(Vector2 _enyPos, bool _isHp0)
		{
			if (_isHp0 == true) { } else { this.fTimes += Cfg.ItvPlus / AldeRen.Res.W; }
			for (int i = 0; i < listBltMov.Length; i++)
			{
				// Emitter i starts once fTimes passes i × 0.025, so fTimes 0.06 starts 0, 1 and 2.
				// Thresholds rise with i, so the first unstarted slot ends the loop.
				if ((this.fTimes > i * BltItv))
				{
					if (listBltMov[i] == null)
					{
						if (this.edPos.X == 9999) { this.edPos = AldeRen.Res.ScrCenter; }
						listBltMov[i] = new BltMov03_MultiWays(_enyPos + ranPosAmend[i],
							this.edPos, this.spd, Angel, BltCount);
					}
					bltRo[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];
					listBltMov[i].Draw(bltRo[i]);
				}
				else
				{ return; }
			}
		}
	}
}
