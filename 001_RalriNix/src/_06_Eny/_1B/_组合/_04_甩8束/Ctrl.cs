/*
 * Drives a nine-beam enemy bullet pattern and decides when it ends. While the enemy lives, every
 * beam moves and the pattern ends when blt0's first bullet passes the Chk500 screen check. After
 * death, one sweep gathers the bullets near the enemy into storm.StormPos for one gem each, and
 * then storm and breakFA play until a timer limit ends the pattern. A bomb sweep around the player
 * can run on any frame.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace RalriNix._06_Eny._1B._组合._04_甩8束
{
    public class Ctrl : BltBase,IBlt
    {
		public float			 fSoundDelay = 0.150f;
		public const float 		 fSoundDelayLmt = 0.200f;
		/// <summary>
		/// Bullets per beam; the sweep indexes 0 to count-1 in every beam.
		/// </summary>
		private const int	count = 15;//电弧数;
        //----------------------------
        private _02_.Blt		blt0  = new _02_.Blt(  0, count);
        /// <summary>
        /// The first constructor argument steps by 90 from 0 to 630, then takes 705 for the ninth
        /// beam.
        /// </summary>
        private _02_.Blt		blt3  = new _02_.Blt( 90, count);
        private _02_.Blt		blt6  = new _02_.Blt(180, count);
        private _02_.Blt		blt9  = new _02_.Blt(270, count);
        private _02_.Blt		blt12 = new _02_.Blt(360, count);
        private _02_.Blt		blt15 = new _02_.Blt(450, count);
        private _02_.Blt		blt18 = new _02_.Blt(540, count);
        private _02_.Blt		blt21 = new _02_.Blt(630, count);
        private _02_.Blt		blt24 = new _02_.Blt(705, count);
		//----------------------------
		public Ctrl() { }
        public void Init()
        {
            // fSoundDelay is set to 0.025 here, replacing its 0.150 initializer, after BaseInit
            // and before the nine beams are reset.
            BaseInit(); fSoundDelay = 0.025f;
			blt0.Init(); blt3.Init(); blt6.Init(); blt9.Init(); blt12.Init();
			blt15.Init(); blt18.Init(); blt21.Init(); blt24.Init();
        }

		public void Draw(Vector2 _enyPos, bool _isHp0)
		{
			if (IsOver) return;
			//----------------------------
			if (_isHp0) { if (!storm.IsLoadPos) { Draw_Hp0_StormColl(_enyPos, Game1.Storm_Small, storm.StormPos);//取得碰撞位置;
					breakFA.ListPos = storm.StormPos; storm.IsLoadPos = true;
                } else { if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { storm.Draw(); breakFA.Draw(); } }
				// Each timer grows by the frame's elapsed time until it reaches its limit.
				if (isHp0_BltDeadCount   < IsHp0_BltDeadCount_Lmt) { isHp0_BltDeadCount   += AldeRen.MovTimeHlp.TElps; }
				if (isHp0_StormDeadCount < IsHp0_StormDeadCount_Lmt) { isHp0_StormDeadCount += AldeRen.MovTimeHlp.TElps; }
			}
	        else {
                // Before death, the screen check is the only end condition, and the timers do not
                // advance.
                Draw_NoHp0_IsLastOutScreen();
            }
			//----------------------------
			if (AldeRen.MovTimeHlp.IsBeginDefenseField(Game1.Braver.Bomb.IsBegin, Cfg.eBombType)) Draw_Hp0_StormColl(Game1.Braver.PReal, Game1.Storm_Small, storm.BombPos);
			//----------------------------
			if (isHp0_BltDeadCount < IsHp0_BltDeadCount_Lmt)
			{
				blt0.Draw(_enyPos, _isHp0); blt3.Draw(_enyPos, _isHp0); blt6.Draw(_enyPos, _isHp0); blt9.Draw(_enyPos, _isHp0); blt12.Draw(_enyPos, _isHp0);
				blt15.Draw(_enyPos, _isHp0); blt18.Draw(_enyPos, _isHp0); blt21.Draw(_enyPos, _isHp0); blt24.Draw(_enyPos, _isHp0);
			}
			//----------------------------
			if (isHp0_BltDeadCount   >= IsHp0_BltDeadCount_Lmt)   IsOver = true;
			if (isHp0_StormDeadCount >= IsHp0_StormDeadCount_Lmt) IsOver = true;
		}

        /// <summary>
        /// Each loop pass covers index i of all nine beams, so up to count times nine bullets can
        /// be swept. Every hit adds its position to _listP, sets IsStorm and scores one gem.
        /// </summary>
        private void Draw_Hp0_StormColl(Vector2 _enyPos, float _dist, List<Vector2> _listP)
        {
            if (blt0 == null) return;
            //---------------
            for (int i = 0; i < count; i++)//子弹分布数;
            {
                // distX and distY are inherited fields, overwritten for every bullet just before
                // IsInStorm reads them.
                distX = MathHelper.Distance(blt0.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt0.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                // A bullet already caught by the death pass or a bomb pass is skipped, so it scores once.
                if (!blt0.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt0.baseClass.hlp[i].Pos);
                    blt0.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt3.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt3.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt3.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt3.baseClass.hlp[i].Pos);
                    blt3.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt6.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt6.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt6.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt6.baseClass.hlp[i].Pos);
                    blt6.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt9.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt9.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt9.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt9.baseClass.hlp[i].Pos);
                    blt9.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt12.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt12.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt12.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt12.baseClass.hlp[i].Pos);
                    blt12.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt15.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt15.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt15.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt15.baseClass.hlp[i].Pos);
                    blt15.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt18.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt18.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt18.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt18.baseClass.hlp[i].Pos);
                    blt18.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt21.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt21.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt21.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt21.baseClass.hlp[i].Pos);
                    blt21.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
                //---------------
                distX = MathHelper.Distance(blt24.baseClass.hlp[i].Pos.X, _enyPos.X);//取得道距出砲台的X绝对值;
                distY = MathHelper.Distance(blt24.baseClass.hlp[i].Pos.Y, _enyPos.Y);
                if (!blt24.baseClass.hlp[i].IsStorm && AldeRen.IsOutScr.IsInStorm(distX, distY, _dist)) { _listP.Add(blt24.baseClass.hlp[i].Pos);
                    blt24.baseClass.hlp[i].IsStorm = true; Game1.score.AddGem(1);
                }
            }
        }

		private void Draw_NoHp0_IsLastOutScreen()
		{
			// Returning early leaves IsOver at its prior value for this frame.
			if (blt0 == null) return;
			if (blt0.baseClass.hlp == null) return;
			if (blt0.baseClass.hlp[0] == null) return;
			//----------------------------
			V2Temp = blt0.baseClass.hlp[0].Pos;
			//----------------------------
			IsOver = AldeRen.ChkLastOutScreen.Chk500(V2Temp);
		}
    }
}
