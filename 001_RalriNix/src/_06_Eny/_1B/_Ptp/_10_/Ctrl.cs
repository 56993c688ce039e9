/*
 * Controls the seven-group burst pattern after a short startup delay. It uses the same
 * life-and-death handling as the other patterns: a one-time storm collection at zero HP,
 * countdowns that end the pattern, and collection by the bomb defense field. Collection works per
 * bullet position, and the end-of-screen check watches the final bullet of the last group.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._10_
{
	public class Ctrl : BltBase, IBlt
	{
		public Blt blt = new Blt();
		private float fDelay = 0f;
		/// <summary>
		/// Nothing runs until about 0.1 of elapsed time has passed since Init.
		/// </summary>
		private float fDelayLmt = 0.1f;

		//コンストラクタ
		public Ctrl()
		{
		}
		public void Init()
		{
			BaseInit();
			fDelay = 0f;
			blt.Init();
		}
		public void Draw(Vector2 _enyPos, bool _isHp0)
		{
			if(IsOver) return;

			if(fDelay < fDelayLmt)
			{
				fDelay += AldeRen.MovTimeHlp.TElps;
			}
			else
			{
				if(_isHp0)
				{
					if(!storm.IsLoadPos)
					{
						Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);
						breakFA.ListPos = storm.StormPos;
						storm.IsLoadPos = true;
					}
					else
					{
						if(isHp0_StormDeadCount < global::RalriNix._06_Eny.BltBase.IsHp0_StormDeadCount_Lmt)
						{
							storm.Draw();
							breakFA.Draw();
						}
					}
					if(isHp0_BltDeadCount < global::RalriNix._06_Eny.BltBase.IsHp0_BltDeadCount_Lmt)
					{
						isHp0_BltDeadCount += AldeRen.MovTimeHlp.TElps;
					}
					if(isHp0_StormDeadCount < global::RalriNix._06_Eny.BltBase.IsHp0_StormDeadCount_Lmt)
					{
						isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps;
					}
				}
				else
				{
					Draw_NoHp0_IsLastOutScreen();
				}

				//ブレイカーの爆弾用のストームコリジョン
				if(AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);

				if(isHp0_BltDeadCount < global::RalriNix._06_Eny.BltBase.IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

				if(isHp0_BltDeadCount >= global::RalriNix._06_Eny.BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
				if(isHp0_StormDeadCount >= global::RalriNix._06_Eny.BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
			}
		}
		private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
		{
			if(blt == null) return;
			if(blt.BPos == null) return;
			for(int i = 0; i < blt.BPos.GetLength(0); i++)
			{
				for(int j = 0; j < blt.BPos.GetLength(1); j++)
				{
					// Only placed, not-yet-collected bullets count, and each adds one position and
					// one gem.
					if(blt.BPos[i, j].X != 9999f && !blt.IsStorm[i, j])
					{
						//座標保存
						distX = MathHelper.Distance(blt.BPos[i, j].X, _pos.X);
						distY = MathHelper.Distance(blt.BPos[i, j].Y, _pos.Y);
						if(AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
						{
							_listP.Add(blt.BPos[i, j]);
							blt.IsStorm[i, j] = true;
							Game1.score.AddGem(1);
						}
					}
				}
			}
		}

		private void Draw_NoHp0_IsLastOutScreen()
		{
			// This reads the final bullet of the last group, which is placed last.
			V2Temp = blt.BPos[blt.BPos.GetLength(0) - 1, blt.BPos.GetLength(1) - 1];
			// A zero X is also skipped, not just the 9999 marker, before the out-of-screen test
			// runs.
			if(V2Temp.X != 0f && V2Temp.X != 9999f)
				IsOver = AldeRen.ChkLastOutScreen.Chk150(V2Temp);
		}
	}
}
