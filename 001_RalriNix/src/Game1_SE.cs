/*
 * Central audio hub for the game. Short sound effects go through cttSE, each played at its own
 * base volume times the user's SE setting. Background music goes through the XNA MediaPlayer,
 * using songs and fade state held in cttS. Both volume settings are read as percentage strings
 * from Game1.logMgr on every play. Init must run before music starts, since it initialises cttS
 * and the G1Wave latch. Draw keeps requesting the main-menu track every frame, and the ottMainMenu
 * latch decides whether that request actually starts it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using RalriNix._08_UI;
using AldeRen;
namespace RalriNix {
	public class Game1_SE {
		public ContentSys.ContentCtrl.Sound cttS;
		public ContentSys.ContentCtrl.SE cttSE;
		/// <summary>
		/// Parses the stored SE setting as a percentage on every access, so "75" gives a factor of
		/// 0.75. float.Parse throws on non-numeric text and follows the current culture's number
		/// format.
		/// </summary>
		float vSE { get { return float.Parse(Game1.logMgr.MyGet.GetStr_6_1_SE) * .01f; } }
		float vS { get { return float.Parse(Game1.logMgr.MyGet.GetStr_6_2_Sound) * .01f; } }
		public bool IsPause { get { return cttS.IsPause; } set { cttS.IsPause = value; } }
		private bool isMediaPlayerPauseOrStop { get { return MediaPlayer.State == MediaState.Paused || MediaPlayer.State == MediaState.Stopped; } }
		/// <summary>
		/// A fixed pool of three break-effect slots, in which IsBg marks a slot as active.
		/// </summary>
		public RalriNix._08_UI.ScoreEffectModel[] BrkSounds = new RalriNix._08_UI.ScoreEffectModel[3];
		/// <summary>
		/// Latch that stops the G1 wave music from being restarted by repeated calls.
		/// </summary>
		private OTT2 ottG1Wave = new OTT2();
//============================================================================================================
		public Game1_SE(Game1 _g) {
			cttS = new ContentSys.ContentCtrl.Sound(_g.Content, Game1.Prefix1);
			cttSE = new ContentSys.ContentCtrl.SE(_g.Content, Game1.Prefix1);
			for(int i = 0; i < BrkSounds.Length; ++i) {
				BrkSounds[i] = new RalriNix._08_UI.ScoreEffectModel();
				BrkSounds[i].Init();
			}
		}
		public void Init() {
			cttS.Init();
			ottG1Wave.Init();
		}
		/// <summary>
		/// Activates the first idle slot. If all three slots are already active, the request is
		/// dropped.
		/// </summary>
		public void Update_AddOneBrk() {
			for(int i = 0; i < BrkSounds.Length; ++i)
				if(!BrkSounds[i].IsBg) {
					BrkSounds[i].IsBg = true;
					break;
				}
		}
		/// <summary>
		/// Only active slots are advanced, and idle slots are left untouched.
		/// </summary>
		public void Update_PlayBrk() {
			for(int i = 0; i < BrkSounds.Length; ++i) if(BrkSounds[i].IsBg) BrkSounds[i].Update();
		}
//============================================================================================================
		public void PlaySE_BraverShot() { cttSE._BraverShot.Play(cttSE.BraverShotV * vSE, 0, 0); }
		/// <summary>
		/// The overloads with _v multiply in one extra factor. For example, BraverShotV 0.5 with _v
		/// 0.8 and an SE setting of "75" plays at 0.5×0.8×0.75 = 0.3. Pitch and pan are always 0,
		/// and the product must stay within the 0–1 volume range that SoundEffect.Play accepts.
		/// </summary>
		public void PlaySE_BraverShot(float _v) { cttSE._BraverShot.Play(cttSE.BraverShotV * _v * vSE, 0, 0); }
		public void PlaySE_EnyShot1() { cttSE._BossShot.Play(cttSE.BossShotV * vSE, 0, 0); }
		public void PlaySE_EnyShot1(float _v) { cttSE._BossShot.Play(cttSE.BossShotV * _v * vSE, 0, 0); }
		public void PlaySE_GetPoint() { cttSE._GetPoint.Play(cttSE.GetPointV * vSE, 0, 0); }
		public void PlaySE_GetPoint(float _v) { cttSE._GetPoint.Play(cttSE.GetPointV * _v * vSE, 0, 0); }
		public void PlaySE_Tick() { cttSE._Tick.Play(cttSE.TickV * vSE, 0, 0); }
		public void PlaySE_Tick(float _v) { cttSE._Tick.Play(cttSE.TickV * _v * vSE, 0, 0); }
		public void PlaySE_ScreenHit() { cttSE._ScreenHit.Play(cttSE.ScreenHitV * vSE, 0, 0); }
		public void PlaySE_ScreenHit(float _v) { cttSE._ScreenHit.Play(cttSE.ScreenHitV * _v * vSE, 0, 0); }
		public void PlaySE_TimeFreeze() { cttSE._TimeFreeze.Play(cttSE.TimeFreezeV * vSE, 0, 0); }
		public void PlaySE_TimeFreeze(float _v) { cttSE._TimeFreeze.Play(cttSE.TimeFreezeV * _v * vSE, 0, 0); }
		public void PlaySE_BraverBrk() { cttSE._BraverBrk.Play(cttSE.BraverBrkV * vSE, 0, 0); }
		public void PlaySE_BraverBrk(float _v) { cttSE._BraverBrk.Play(cttSE.BraverBrkV * _v * vSE, 0, 0); }
		public void PlaySE_EnyBrk1() { cttSE._EnyBrk1.Play(cttSE.EnyBrk1V * vSE, 0, 0); }
		public void PlaySE_EnyBrk1(float _v) { cttSE._EnyBrk1.Play(cttSE.EnyBrk1V * _v * vSE, 0, 0); }
		public void PlaySE_EnyBrk2() { cttSE._EnyBrk2.Play(cttSE.EnyBrk2V * vSE, 0, 0); }
		public void PlaySE_EnyBrk2(float _v) { cttSE._EnyBrk2.Play(cttSE.EnyBrk2V * _v * vSE, 0, 0); }
		public void PlaySE_EnyBrk3() { cttSE._EnyBrk3.Play(cttSE.EnyBrk3V * vSE, 0, 0); }
		public void PlaySE_EnyBrk3(float _v) { cttSE._EnyBrk3.Play(cttSE.EnyBrk3V * _v * vSE, 0, 0); }
		public void PlaySE_EnyBrk4() { cttSE._EnyBrk4.Play(cttSE.EnyBrk4V * vSE, 0, 0); }
		public void PlaySE_EnyBrk4(float _v) { cttSE._EnyBrk4.Play(cttSE.EnyBrk4V * _v * vSE, 0, 0); }
		public void PlaySE_Pause() { cttSE._Pause.Play(cttSE.PauseV * vSE, 0, 0); }
		public void PlaySE_Pause(float _v) { cttSE._Pause.Play(cttSE.PauseV * _v * vSE, 0, 0); }
		public void PlaySE_MissionComplete() { cttSE._MissionComplete.Play(cttSE.MissionCompleteV * vSE, 0, 0); }
		public void PlaySE_MissionComplete(float _v) { cttSE._MissionComplete.Play(cttSE.MissionCompleteV * _v * vSE, 0, 0); }
		/// <summary>
		/// The latch is closed before Play, so that Draw calling this every frame does not restart
		/// the song. If MediaPlayer is still paused or stopped right after Play, the method calls
		/// itself again, and the latch check then decides whether that retry goes further.
		/// </summary>
		public void PlaySound_MainMenu_星际低沉的隆隆声() {
			if(cttS.ottMainMenu._1_GetIsClose) return;
			cttS.ottMainMenu._1_SetClose();
			PlaySound_PublicStep();
			MediaPlayer.Play(cttS.m_MainMenu3.Song);
			if(isMediaPlayerPauseOrStop) PlaySound_MainMenu_星际低沉的隆隆声();
		}
		private void PlaySound_MainMenu_风() {}
		/// <summary>
		/// Only starts the song while ottG1Wave is open and closes the latch afterwards.
		/// IsRepeating is assigned after PlaySound_PublicStep because that step forces it to true.
		/// </summary>
		public void PlaySound_G1Wave(bool _IsRepeating) {
			if(!ottG1Wave._1_GetIsClose) {
				PlaySound_PublicStep();
				MediaPlayer.IsRepeating = _IsRepeating; MediaPlayer.Play(cttS.m_G1Wave.Song);
				ottG1Wave._1_SetClose();
			}
		}
		/// <summary>
		/// These tracks have no latch, so each call stops whatever is playing and restarts from the
		/// beginning.
		/// </summary>
		public void PlaySound_G2Wave(bool _IsRepeating) { PlaySound_PublicStep(); MediaPlayer.IsRepeating = _IsRepeating; MediaPlayer.Play(cttS.m_G2Wave.Song); }
		public void PlaySound_G3Wave(bool _IsRepeating) { PlaySound_PublicStep(); MediaPlayer.IsRepeating = _IsRepeating; MediaPlayer.Play(cttS.m_G3Wave.Song); }
		public void PlaySound_G4Wave(bool _IsRepeating) { PlaySound_PublicStep(); MediaPlayer.IsRepeating = _IsRepeating; MediaPlayer.Play(cttS.m_G4Wave.Song); }
		public void PlaySound_G1Boss(bool _IsRepeating) { PlaySound_PublicStep(); MediaPlayer.IsRepeating = _IsRepeating; MediaPlayer.Play(cttS.m_G1Boss.Song); }
		public void PlaySound_G2Boss(bool _IsRepeating) { PlaySound_PublicStep(); MediaPlayer.IsRepeating = _IsRepeating; MediaPlayer.Play(cttS.m_G2Boss.Song); }
		public void PlaySound_G3Boss(bool _IsRepeating) { PlaySound_PublicStep(); MediaPlayer.IsRepeating = _IsRepeating; MediaPlayer.Play(cttS.m_G3Boss.Song); }
		public void PlaySound_G4Boss(bool _IsRepeating) { PlaySound_PublicStep(); MediaPlayer.IsRepeating = _IsRepeating; MediaPlayer.Play(cttS.m_G4Boss.Song); }
		public void PlaySound_G4LBoss(bool _IsRepeating) { PlaySound_PublicStep(); MediaPlayer.IsRepeating = _IsRepeating; MediaPlayer.Play(cttS.m_G4LBoss.Song); }
		public void PlaySound_GameOver(bool _IsRepeating) { PlaySound_PublicStep(); MediaPlayer.IsRepeating = _IsRepeating; MediaPlayer.Play(cttS.m_GameOver.Song); }
		/// <summary>
		/// Shared preparation before any song starts. It stops the current song and defaults to
		/// repeating, which callers may override afterwards. It sets the volume to the maximum fade
		/// volume times the Sound setting, so fTime_Vol_Max 1 with "40" gives 0.4. It also resets
		/// cttS's fade volume and timer.
		/// </summary>
		private void PlaySound_PublicStep() {
			if(MediaPlayer.State == MediaState.Playing) { MediaPlayer.Pause(); MediaPlayer.Stop(); }
			MediaPlayer.IsRepeating = true;
			MediaPlayer.Volume = cttS.fTime_Vol_Max * vS;
			cttS.fTime_Vol = cttS.fTime_Vol_Max;
			cttS.time = TimeSpan.Zero;
		}
		public void OnStop() { MediaPlayer.Stop(); }
		public void OnResume() { MediaPlayer.Resume(); }
		/// <summary>
		/// Drawing only drives the main-menu music request; nothing is rendered here.
		/// </summary>
		public void Draw() { PlaySound_MainMenu_星际低沉的隆隆声(); }
		/// <summary>
		/// Plays the enemy-shot sound when i is a multiple of isPlaySEPrm and slot i has not played
		/// yet, then marks that slot. With isPlaySEPrm 3, indices 0, 3 and 6 each play once. A zero
		/// isPlaySEPrm throws DivideByZeroException, and i must be a valid index into isPlaySE.
		/// Playback goes through the static Game1.SE rather than this instance.
		/// </summary>
		public void ChkSE(int i, int isPlaySEPrm, ref bool[] isPlaySE) {
			if(i % isPlaySEPrm == 0) if(!isPlaySE[i]) { isPlaySE[i] = true; Game1.SE.PlaySE_EnyShot1(); }
		}
		public void ChkSE(int i, int isPlaySEPrm, ref bool[] isPlaySE, float _vol) {
			if(i % isPlaySEPrm == 0) if(!isPlaySE[i]) { isPlaySE[i] = true; Game1.SE.PlaySE_EnyShot1(_vol); }
		}
		/// <summary>
		/// Single-flag form that plays the shot sound once and then sets the flag.
		/// </summary>
		public void ChkSE(ref bool isPlaySE) {
			if(!isPlaySE) { isPlaySE = true; Game1.SE.PlaySE_EnyShot1(); }
		}
	}
}
