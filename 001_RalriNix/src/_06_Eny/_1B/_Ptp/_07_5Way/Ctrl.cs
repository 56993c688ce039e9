/*
 * Drives the five-way bullet pattern and what happens to it when the enemy dies. While the enemy
 * lives, the pattern ends once its last bullet leaves the screen. On the first frame at zero HP,
 * bullets near the enemy are turned into storm positions and gems. After that, the storm effect
 * plays while two countdowns run, and either one reaching its limit ends the pattern. A bomb
 * defense field can collect bullets near the player at any time.
 */
using Microsoft.Xna.Framework;

namespace RalriNix._06_Eny._1B._Ptp._07_5Way
{
	public class Ctrl : BltBase, IBlt
	{
		private Blt blt;
		//コンストラクタ
		public Ctrl()
		{
		}
		public void Init(int _bltNum, float _spd)
		{
			BaseInit();
			// The spawn interval is fixed at 0.03 for this pattern; only the bullet count and
			// speed come from the caller.
			blt = new Blt(_bltNum, 0.03f);
			blt.Init(_spd);
		}
		public void Draw(Vector2 _enyPos, bool _isHp0)
		{
			if(IsOver) return;

			if(_isHp0)
			{
				// Collection happens once; later HP-zero frames only animate the stored positions
				// until the storm countdown runs out.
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
				// Both countdowns stop growing at their limits, and the IsOver checks below read
				// them against those same limits.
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

			// Bullets keep updating after death only until the bullet countdown expires.
			if(isHp0_BltDeadCount < global::RalriNix._06_Eny.BltBase.IsHp0_BltDeadCount_Lmt) blt.Draw(_enyPos, _isHp0);

			if(isHp0_BltDeadCount >= global::RalriNix._06_Eny.BltBase.IsHp0_BltDeadCount_Lmt) IsOver = true;
			if(isHp0_StormDeadCount >= global::RalriNix._06_Eny.BltBase.IsHp0_StormDeadCount_Lmt) IsOver = true;
		}

		private void Draw_Hp0_StormColl(Vector2 _pos, float _dist, System.Collections.Generic.List<Vector2> _listP)
		{
			if(blt == null) return;
			if(blt.listBltMov == null) return;
			for(int i = 0; i < blt.listBltMov.Length; i++) if(blt.listBltMov[i] != null) if(blt.listBltMov[i].RealPos[0].X != 9999f)
			{
				//座標保存
				distX = MathHelper.Distance(blt.listBltMov[i].RealPos[0].X, _pos.X);
				distY = MathHelper.Distance(blt.listBltMov[i].RealPos[0].Y, _pos.Y);
				// Testing IsStorm[0] stops a bullet that was already collected from being added
				// again. Every point in a collected bullet's RealPos is added, and each point adds
				// one gem.
				if(!blt.listBltMov[i].IsStorm[0] && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist))
				{
					for(int j = 0; j < blt.listBltMov[i].RealPos.Count; j++)
					{
						_listP.Add(blt.listBltMov[i].RealPos[j]);
						blt.listBltMov[i].IsStorm[j] = true;
						Game1.score.AddGem(1);
					}
				}
			}
		}

		private void Draw_NoHp0_IsLastOutScreen()
		{
			// Nothing is checked until the last bullet has spawned, so IsOver stays false while
			// the stream is still firing.
			if(blt.listBltMov[blt.listBltMov.Length - 1] != null)
			{
				V2Temp = blt.listBltMov[blt.listBltMov.Length - 1].RealPos[0];
				IsOver = AldeRen.ChkLastOutScreen.Chk50(V2Temp);
			}
		}
	}
}
