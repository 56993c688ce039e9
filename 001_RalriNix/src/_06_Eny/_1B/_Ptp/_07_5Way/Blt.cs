/*
 * Fires a timed stream of bullets from the enemy toward the player. Draw must follow Init, since
 * the Init call creates the bullet array. The target point is taken once, on the first Draw. Each
 * later Draw advances a shared timer and starts each bullet in turn as its time slot passes. It
 * also raises IsLastShot and then IsOver once the final bullet has been created and has left the
 * screen.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._07_5Way
{
	public class Blt
	{
		private float spd;
		private float fTimes;
		/// <summary>
		/// Per-bullet spawn offset, fixed at construction: each axis is random in [-5, 5] and is
		/// scaled by Res.V2.
		/// </summary>
		private Vector2[] ranPosAmend;
		private float[] bltRo;
		private float[] bltRoPrm;
		private const float bltRoPrm_Min = 35f;
		private const float bltRoPrm_Max = 45f;
		private Vector2 destPos;
		public bool IsLastShot;
		public bool IsOver;

		/// <summary>
		/// BNum and Itv keep -1 only until the constructor overwrites them from its arguments.
		/// </summary>
		private int BNum = -1;
		private float Itv = -1f;
		private const int radius = 15;

		public global::RalriNix._04_PtpHlp_Blt.BltMov003_005Way[] listBltMov;
		public Blt(int _BNum, float _Itv)
		{
			BNum = _BNum;
			Itv = _Itv;
			ranPosAmend = new Vector2[BNum];
			bltRo = new float[BNum];
			bltRoPrm = new float[BNum];
			for(int i = 0; i < ranPosAmend.Length; i++)
			{
				ranPosAmend[i] = new Vector2(AldeRen.RanHlp.Flt(-5f, 5f), AldeRen.RanHlp.Flt(-5f, 5f)) * AldeRen.Res.V2;
				// Each bullet gets its own rotation multiplier between 35 and 45, applied to bltRo
				// on every Draw after it spawns.
				bltRoPrm[i] = AldeRen.RanHlp.Flt(bltRoPrm_Min, bltRoPrm_Max);
			}
		}
		public void Init(float _spd)
		{
			IsLastShot = false;
			IsOver = false;
			fTimes = 0f;
			spd = _spd;
			listBltMov = new global::RalriNix._04_PtpHlp_Blt.BltMov003_005Way[BNum];
			for(int i = 0; i < BNum; i++) bltRo[i] = 0f;
			// The 9999 value marks "no target yet"; Draw replaces it with the player's position on
			// its first call.
			destPos = new Vector2(9999f, 9999f);
		}
		public void Draw(Vector2 _enyPos, bool _isHp0)
		{
			if(IsOver) return;

			// The spawn timer does not advance while _isHp0 is true, so no new bullets start then.
			if(!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W;
			// The chained ifs guard each step before reading the last bullet's first position,
			// where 9999 means not yet placed.
			if(!IsLastShot) if(this.listBltMov != null) if(this.listBltMov[listBltMov.Length - 1] != null) if(this.listBltMov[listBltMov.Length - 1].RealPos != null)
			if(this.listBltMov[listBltMov.Length - 1].RealPos[0].X != 9999f) IsLastShot = true;
			if(IsLastShot && !IsOver) if(this.listBltMov != null) if(this.listBltMov[listBltMov.Length - 1] != null) if(this.listBltMov[listBltMov.Length - 1].RealPos != null)
			if(this.listBltMov[listBltMov.Length - 1].RealPos[0].X != 9999f)
			if(AldeRen.IsOutScr.Chk150(this.listBltMov[listBltMov.Length - 1].RealPos[0])) IsOver = true;

			if(destPos.X == 9999f) destPos = Game1.Braver.PReal;
			for(int i = 0; i < listBltMov.Length; i++)
			{
				// Thresholds rise with i, so the first bullet still waiting means all later ones
				// are waiting too, and the loop returns early. With Itv 0.03, bullet 2 starts once
				// fTimes exceeds 0.06.
				if(fTimes > i * Itv)
				{
					if(listBltMov[i] == null)
					{
						listBltMov[i] = new global::RalriNix._04_PtpHlp_Blt.BltMov003_005Way(_enyPos + ranPosAmend[i], destPos, spd, radius);
					}
					bltRo[i] += AldeRen.MovTimeHlp.MovFctPerSec_RoSpd_EnyBlt(Game1.Braver.Bomb.IsBegin, Cfg.eBombType) * bltRoPrm[i];
					listBltMov[i].Draw();
				}
				else
				{
					return;
				}
			}
		}
	}
}
