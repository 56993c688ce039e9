/*
 * Runs an enemy bullet pattern of twelve beams, each a _02_.Blt holding count bullets, and decides
 * when the pattern is over. While the enemy lives, Draw moves every beam and ends the pattern when
 * blt0's first bullet passes the Chk500 screen check. On the first dead frame, all bullets near
 * the enemy are swept into storm.StormPos for one gem each, and then storm and breakFA play until
 * a timer runs out. A bomb sweep around the player can run on any frame, and each bullet is swept
 * at most once through its IsStorm flag.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._组合._04_甩12束
{
    public class Ctrl : BltBase,IBlt
    {
		public float			 fSoundDelay = 0.150f;
		public const float 		 fSoundDelayLmt = 0.200f;
		/// <summary>
		/// Bullets per beam; Draw_Hp0_StormColl reads indices 0 to count-1 from every beam, so each
		/// Blt must hold at least this many.
		/// </summary>
		private const int	count = 15;//电弧数;
        //----------------------------
        private _02_.Blt		blt0  = new _02_.Blt(  0, count);
        private _02_.Blt		blt2  = new _02_.Blt( 60, count);
        private _02_.Blt		blt4  = new _02_.Blt(120, count);
        private _02_.Blt		blt6  = new _02_.Blt(180, count);
        private _02_.Blt		blt8  = new _02_.Blt(240, count);
        private _02_.Blt		blt10 = new _02_.Blt(300, count);
        private _02_.Blt		blt12 = new _02_.Blt(360, count);
        private _02_.Blt		blt14 = new _02_.Blt(420, count);
        private _02_.Blt		blt16 = new _02_.Blt(480, count);
        private _02_.Blt		blt18 = new _02_.Blt(540, count);
        private _02_.Blt		blt20 = new _02_.Blt(600, count);
        private _02_.Blt		blt22 = new _02_.Blt(660, count);
		//----------------------------
		public Ctrl() { }
        public void Init()
        {
            // BaseInit runs before the beams are reset, and fSoundDelay drops from its 0.150
            // initializer to 0.025.
            BaseInit(); fSoundDelay = 0.025f;
			blt0.Init(); blt2.Init(); blt4.Init(); blt6.Init(); blt8.Init(); blt10.Init();
			blt12.Init(); blt14.Init(); blt16.Init(); blt18.Init(); blt20.Init(); blt22.Init();
        }

		public void Draw(Vector2 _enyPos, bool _isHp0)
		{
			// Once IsOver is set, nothing further runs: no bullets move or draw, and no sweep or
			// timer advances.
			if (IsOver) return;
			//----------------------------
			if (_isHp0) { if (!storm.IsLoadPos) { Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);//取得碰撞位置;
					breakFA.ListPos = storm.StormPos; storm.IsLoadPos = true;
                } else { if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { storm.Draw(); breakFA.Draw(); } }
				// Both death timers add the frame's elapsed time and stop at their limits;
				// whichever reaches its limit first ends the pattern through the checks at the
				// bottom of Draw.
				if (isHp0_BltDeadCount   < IsHp0_BltDeadCount_Lmt) { isHp0_BltDeadCount   += AldeRen.MovTimeHlp.TElps; }
				if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps; }
			}
	        else {
                // While the enemy is alive, IsOver follows the screen check of blt0's first bullet
                // on every frame.
                Draw_NoHp0_IsLastOutScreen();
            }
			//----------------------------
			if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
			//----------------------------
			if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
			{
				blt0.Draw(_enyPos, _isHp0); blt2.Draw(_enyPos, _isHp0); blt4.Draw(_enyPos, _isHp0); blt6.Draw(_enyPos, _isHp0); blt8.Draw(_enyPos, _isHp0);
				blt10.Draw(_enyPos, _isHp0); blt12.Draw(_enyPos, _isHp0); blt14.Draw(_enyPos, _isHp0); blt16.Draw(_enyPos, _isHp0); blt18.Draw(_enyPos, _isHp0);
				blt20.Draw(_enyPos, _isHp0); blt22.Draw(_enyPos, _isHp0);
			}
			//----------------------------
			if (isHp0_BltDeadCount   >= IsHp0_BltDeadCount_Lmt)   IsOver = true;
			if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
		}

        /// <summary>
        /// Sweeps every bullet of all twelve beams that lies within _dist of _enyPos. Each hit's
        /// position is appended to _listP, the bullet is marked IsStorm and one gem is added. The
        /// caller picks the centre and the target list, so the same code serves both the death
        /// sweep and the bomb sweep.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _enyPos, float _dist, List<Vector2> _listP)
        {
            if (blt0 == null) return;
            //---------------
            for (int i = 0; i < count; i++)//子弹分布数;
            {
                // distX and distY are shared fields, overwritten for each bullet just before
                // IsInStorm reads them.
                distX = MathHelper.Distance(blt0.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt0.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                // A hit needs only the two axis distances and the radius; the test itself is
                // inside IsInStorm.
                if (!blt0.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt0.baseClass.hlp[i].Pos);
                    // A bullet already hit on the death pass or a bomb pass is skipped, so it scores
                    // once.
                    blt0.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt2.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt2.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt2.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt2.baseClass.hlp[i].Pos);
                    blt2.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt4.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt4.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt4.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt4.baseClass.hlp[i].Pos);
                    blt4.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt6.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt6.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt6.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt6.baseClass.hlp[i].Pos);
                    blt6.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt8.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt8.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt8.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt8.baseClass.hlp[i].Pos);
                    blt8.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt10.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt10.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt10.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt10.baseClass.hlp[i].Pos);
                    blt10.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt12.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt12.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt12.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt12.baseClass.hlp[i].Pos);
                    blt12.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt14.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt14.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt14.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt14.baseClass.hlp[i].Pos);
                    blt14.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt16.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt16.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt16.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt16.baseClass.hlp[i].Pos);
                    blt16.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt18.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt18.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt18.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt18.baseClass.hlp[i].Pos);
                    blt18.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt20.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt20.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt20.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt20.baseClass.hlp[i].Pos);
                    blt20.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt22.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt22.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt22.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt22.baseClass.hlp[i].Pos);
                    blt22.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
            }
        }

		private void Draw_NoHp0_IsLastOutScreen()
		{
			if (blt0 == null) return;
			// Each guard returns without touching IsOver, so IsOver keeps its previous value for
			// this frame.
			if (blt0.baseClass.hlp == null) return;
			if (blt0.baseClass.hlp[0] == null) return;
			//----------------------------
			V2Temp = blt0.baseClass.hlp[0].Pos;
			//----------------------------
			IsOver = AldeRen.ChkLastOutScreen.Chk500(V2Temp);
		}
    }
}
