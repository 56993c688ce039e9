/*
 * BossTimeBase applies start and over signals to a countdown and adds its remaining value to the
 * score. PlayBase keeps the player position pTouch: Update runs the collision check with the
 * current pTouch and then moves it from keys or mouse. Draw steps sound, collision drawing, side
 * menus and hits, and plays the mission-complete sound once.
 */
using RalriNix._01_Braver;
using RalriNix._00_Hlp;
using RalriNix._08_UI;

using AldeRen;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using System.Collections.Generic;



namespace RalriNix._10_Play
{
	public class BossTimeBase
	{
		public void UpdateSub( Boss倒计时 _path, bool _isStart, bool _isOver )
		{
			// When both flags are set in one call, the countdown begins and is then closed; the
			// remaining value is read before SetOver runs.
			if ( _isStart ) _path.SetBegin();

			if ( _isOver )
			{
				_path.IsOver = true;
				Game1.score.AddTimeLeft( _path.Get实际倒数数值 );
				_path.SetOver();
			}
		}
	}
	public class PlayBase
	{
		public virtual void Init()
		{
			isFirstRun = true;
			pTouch = Game1.PBraverDef;

			ottMissionComplete.Init();
		}
		public virtual void Update()
		{
			// The collision check sees the position from before this frame's move.
			BraverCollChk.Update( pTouch );
			Update_PlayerPos();
		}
		public virtual void Draw()
		{
			Game1.SE.Update_PlayBrk();
			BraverCollChk.Draw();

			if ( Cfg.eLv != ELv.G5 )
			{
				Game1.UI.menuR.Draw( pTouch.X, pTouch.Y, Mouse.GetState().X, Mouse.GetState().Y );
				Game1.UI.menuL.Draw();
			}
			Game1.hit槽.AddHit();
			if ( ottMissionComplete._1_GetIsClose )
			{
				Game1.SE.PlaySE_MissionComplete();
				ottMissionComplete._2_SetOpen();
			}
		}
		public bool isFirstRun;
		public TouchCollection touchColl;
		public Vector2 pTouch = new Vector2();
		public List<Vector2> listPTouch = new List<Vector2>();

		Vector2 v2Temp = Vector2.Zero;
		float adjWidth = Res.ScrW / 4;
		float adjHeight = Res.ScrH / 4;
		float spdDownPrm = 2.5f/ Res.W;

        public AldeRen.OTT2 ottMissionComplete = new AldeRen.OTT2();


		
		private void Update_PlayerPos()
		{
			touchColl = TouchPanel.GetState();

			Update_PlayerPos_Sub3();
		}
		private void Update_PlayerPos_Sub3()
		{
			if ( !BraverCollChk.IsMovBraver ) return;
			if ( !Cfg.IsEn_MouseBraver )
			{
				// Exactly one speed applies: no J and no K gives Lv3, J alone gives Lv2, and K,
				// with or without J, gives Lv1.
				if ( InputChk.IsJ == false && InputChk.IsK == false ) Update_PlayerPos_Sub3_Sub( Spd.MovSpdLv3 );
				if ( InputChk.IsJ == true && InputChk.IsK == false ) Update_PlayerPos_Sub3_Sub( Spd.MovSpdLv2 );
				else if ( InputChk.IsK == true ) Update_PlayerPos_Sub3_Sub( Spd.MovSpdLv1 );
			} 
			else
			{
				// Mouse mode copies the cursor straight into pTouch with no clamping.
				pTouch.X = InputChk.MouseX;
				pTouch.Y = InputChk.MouseY;
			}
		}
		void Update_PlayerPos_Sub3_Sub( float _spd )
		{
			// Left wins over right and up over down when both are held; a horizontal and a
			// vertical step can both apply in one frame.
			if ( InputChk.Is左Down ) Update_PlayerPos_Sub3_Sub_左( _spd );
			else if ( InputChk.Is右Down ) Update_PlayerPos_Sub3_Sub_右( _spd );

			if ( InputChk.Is上Down ) Update_PlayerPos_Sub3_Sub_上( _spd );
			else if ( InputChk.Is下Down ) Update_PlayerPos_Sub3_Sub_下( _spd );
		}
		void Update_PlayerPos_Sub3_Sub_左( float _spd )
		{
			// The step is TElps·speed·Res.W; with speed 300, TElps 0.016 and Res.W 1 that is 4.8.
			// X is then clamped to WMin·W, or to 0 without the zone limit.
			pTouch.X -= 1 * MovTimeHlp.TElps * _spd * Res.W;

			if ( Cfg.IsStatus_LmtBraverZone )
			{
				if ( pTouch.X < Res.WMin * Res.W ) pTouch.X = Res.WMin * Res.W;
			}
			else
			{
				if ( pTouch.X < 0 ) pTouch.X = 0;
			}
		}
		void Update_PlayerPos_Sub3_Sub_右( float _spd )
		{
			pTouch.X += 1 * MovTimeHlp.TElps * _spd * Res.W;
			if ( Cfg.IsStatus_LmtBraverZone )
			{
				if ( pTouch.X > Res.WMax * Res.W ) pTouch.X = Res.WMax * Res.W;
			}
			else
			{
				if ( pTouch.X > Res.ScrW ) pTouch.X = Res.ScrW;
			}
		}
		void Update_PlayerPos_Sub3_Sub_上( float _spd )
		{
			pTouch.Y -= 1 * MovTimeHlp.TElps * _spd * Res.H;
			if ( pTouch.Y < 0 ) pTouch.Y = 0;
		}
		void Update_PlayerPos_Sub3_Sub_下( float _spd )
		{
			pTouch.Y += 1 * MovTimeHlp.TElps * _spd * Res.H;
			if ( pTouch.Y > Res.ScrH ) pTouch.Y = Res.ScrH;
		}
	}
}
