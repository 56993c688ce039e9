/*
 * Guards twenty one-shot music controls. Five stop and five resume slots call Game1.SE, and five
 * talk pause and five talk resume slots drive MediaPlayer directly. Each slot has its own public
 * flag, so it acts at most once until Init or outside code clears that flag. When
 * Cfg.IsEn_PlayMusic is off, every call returns before touching its flag, so the slot stays
 * available for later.
 */
using AldeRen;

using Microsoft.Xna.Framework.Media;



namespace RalriNix._10_Play
{
	public class PlaySoundBase
	{
		public void Init()
		{
			// isPlayWave and isPlayBoss are only reset here; nothing else in this class reads
			// them.
			isPlayWave = false;
			isPlayBoss = false;

			isStop1 = false;
			isResume1 = false;

			isStop2 = false;
			isResume2 = false;

			isStop3 = false;
			isResume3 = false;

			isStop4 = false;
			isResume4 = false;

			isStop5 = false;
			isResume5 = false;

			isStopTalk1 = false;
			isResumeTalk1 = false;

			isStopTalk2 = false;
			isResumeTalk2 = false;

			isStopTalk3 = false;
			isResumeTalk3 = false;

			isStopTalk4 = false;
			isResumeTalk4 = false;

			isStopTalk5 = false;
			isResumeTalk5 = false;
		}

		public void Stop1() { stop( ref isStop1 ); }
		public void Stop2() { stop( ref isStop2 ); }
		public void Stop3() { stop( ref isStop3 ); }
		public void Stop4() { stop( ref isStop4 ); }
		public void Stop5() { stop( ref isStop5 ); }
		/// <summary>
		/// Once a slot's flag is set, repeated calls such as Stop1 on every frame do nothing.
		/// </summary>
		void stop( ref bool _is )
		{
			if ( !Cfg.IsEn_PlayMusic ) return;
			if ( _is ) return;

			Game1.SE.OnStop();
			_is = true;
		}
		public void Resume1() { resume( ref isResume1 ); }
		public void Resume2() { resume( ref isResume2 ); }
		public void Resume3() { resume( ref isResume3 ); }
		public void Resume4() { resume( ref isResume4 ); }
		public void Resume5() { resume( ref isResume5 ); }
		void resume( ref bool _is )
		{
			if ( !Cfg.IsEn_PlayMusic ) return;
			if ( _is ) return;
			Game1.SE.OnResume();
			_is = true;
		}


		public void StopTalk_1() { stoptalk( ref isStopTalk1 ); }
		public void StopTalk_2() { stoptalk( ref isStopTalk2 ); }
		public void StopTalk_3() { stoptalk( ref isStopTalk3 ); }
		public void StopTalk_4() { stoptalk( ref isStopTalk4 ); }
		public void StopTalk_5() { stoptalk( ref isStopTalk5 ); }
		/// <summary>
		/// The slot is used up even when music was not playing, so a later call through the same
		/// slot will not pause it.
		/// </summary>
		void stoptalk( ref bool _is )
		{
			if ( !Cfg.IsEn_PlayMusic ) return;
			if ( _is ) return;

			if ( MediaPlayer.State == MediaState.Playing ) MediaPlayer.Pause();
			_is = true;
		}

		public void ResumeTalk_1() { resumetalk( ref isResumeTalk1 ); }
		public void ResumeTalk_2() { resumetalk( ref isResumeTalk2 ); }
		public void ResumeTalk_3() { resumetalk( ref isResumeTalk3 ); }
		public void ResumeTalk_4() { resumetalk( ref isResumeTalk4 ); }
		public void ResumeTalk_5() { resumetalk( ref isResumeTalk5 ); }
		/// <summary>
		/// Resumes only from Paused; as in stoptalk, the flag is set whatever the state was.
		/// </summary>
		void resumetalk( ref bool _is )
		{
			if ( !Cfg.IsEn_PlayMusic ) return;
			if ( _is ) return;

			if ( MediaPlayer.State == MediaState.Paused ) MediaPlayer.Resume();
			_is = true;
		}

		public bool isPlayWave;
		public bool isPlayBoss;

		public bool isStop1;
		public bool isResume1;

		public bool isStop2;
		public bool isResume2;

		public bool isStop3;
		public bool isResume3;

		public bool isStop4;
		public bool isResume4;

		public bool isStop5;
		public bool isResume5;

		public bool isStopTalk1;
		public bool isResumeTalk1;

		public bool isStopTalk2;
		public bool isResumeTalk2;

		public bool isStopTalk3;
		public bool isResumeTalk3;

		public bool isStopTalk4;
		public bool isResumeTalk4;

		public bool isStopTalk5;
		public bool isResumeTalk5;
	}
}
