/*
 * Fires seven groups of sixteen bullets from a single moving point. On the first frame the timer
 * is above zero, that point is launched once from the enemy toward the player. Each group starts
 * on a staggered timer. When a group starts, all its bullets appear at the point's current
 * position. After that they spread outward in sixteen fixed directions. Positions, storm flags and
 * hit rectangles are public so the controller can collect bullets.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._10_
{
	public class Blt
	{
		private float fTimes;
		private float[] fGrpTimes = new float[GrpNum];
		private const int BNum = 16;

		private float[] ro = new float[GrpNum];
		private float[] roRanPrm = new float[GrpNum];
		private const float ranRoMin = 20f;
		private const float ranRoMax = 70f;
		private const int GrpNum = 7;
		private const float itv = 0.6f;
		/// <summary>
		/// Speed is shared by the launch point and every bullet, in units per ItvPlus step.
		/// </summary>
		private const float spd = 280f;
		private AldeRen.Ptp.PtpOneTime ptp;

		public Vector2[,] BPos = new Vector2[GrpNum, BNum];
		public bool[,] IsStorm = new bool[GrpNum, BNum];
		public Rectangle[,] Rec = new Rectangle[GrpNum, BNum];
		//コンストラクタ
		public Blt()
		{
			// Each group gets its own spin rate, random between 20 and 70, kept across Init calls.
			for(int i = 0; i < roRanPrm.Length; i++) roRanPrm[i] = AldeRen.RanHlp.Flt(ranRoMin, ranRoMax);
		}
		public void Init()
		{
			fTimes = 0f; fGrpTimes = new float[GrpNum];
			IsStorm = new bool[GrpNum, BNum];
			for(int i = 0; i < GrpNum; i++)
			{
				isPlaySE[i] = false;
				ro[i] = 0f;
				for(int j = 0; j < BNum; j++)
				{
					// 9999 marks a bullet that has not yet been placed; Draw_Sub and the
					// controller test for it.
					BPos[i, j] = new Vector2(9999f, 9999f);
					Rec[i, j] = new Rectangle(0, 0, 10, 10);
				}
			}
			ptp = null;
		}
		public void Draw(Vector2 _p, bool _isHp0)
		{
			// The group timer runs ten times faster than the elapsed time; it stops while _isHp0,
			// though spin and the launch point keep moving.
			if(!_isHp0) fTimes += Cfg.ItvPlus / AldeRen.Res.W * 10f;
			if(fTimes > 0f) if(ptp == null) ptp = new AldeRen.Ptp.PtpOneTime(_p, Game1.Braver.PReal);
			if(ptp != null) ptp.Update_Q(Cfg.ItvPlus * spd);
			for(int i = 0; i < GrpNum; i++) ro[i] += Cfg.ItvPlus / AldeRen.Res.W * roRanPrm[i];
			// Group i starts once fTimes passes 0.6 × i, so group 3 starts after fTimes passes
			// 1.8. Group 0 needs fTimes > 0, the same condition that creates ptp, so ptp is never
			// null here.
			for(int i = 0; i < GrpNum; i++) if(fTimes > itv * i) Draw_Sub(ptp.RealPos, i);
		}
		private void Draw_Sub(Vector2 _p, int _grpNum)
		{
			PlaySE(_grpNum);
			fGrpTimes[_grpNum] += Cfg.ItvPlus / AldeRen.Res.W;
			// The first call for a group only places its bullets at the launch point; they start
			// moving on the next frame.
			if(BPos[_grpNum, 0].X == 9999f)//最初の位置決定は一回だけ
			{
				for(int i = 0; i < BNum; i++)
				{
					BPos[_grpNum, i] = new Vector2(_p.X, _p.Y);
					Rec[_grpNum, i] = new Rectangle((int)_p.X - 5, (int)_p.Y - 5, 10, 10);
				}
				return;
			}

			// Bullets already collected into a storm stop moving, stop drawing and no longer
			// collide.
			for(int i = 0; i < BNum; i++) if(!IsStorm[_grpNum, i])
			{
				BPos[_grpNum, i] += AldeRen.Cir.c0016.cir[i] * Cfg.ItvPlus * spd;
				Rec[_grpNum, i] = new Rectangle((int)BPos[_grpNum, i].X - 5, (int)BPos[_grpNum, i].Y - 5, 10, 10);
				Game1.Ctt.Blt2.DrawT2_Red(BPos[_grpNum, i], 3, ro[_grpNum], Game1.sbNM);
				Game1.coll._04x04_ForBraver(BPos[_grpNum, i]);
			}
		}
		private bool[] isPlaySE = new bool[GrpNum];
		private void PlaySE(int _grpNum)
		{
			if(!isPlaySE[_grpNum])
			{
				isPlaySE[_grpNum] = true;
				Game1.SE.PlaySE_EnyShot1(0.35f);
			}

		}
	}
}
