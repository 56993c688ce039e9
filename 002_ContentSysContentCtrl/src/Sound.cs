using System;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using AldeRen;

namespace ContentSys.ContentCtrl
{
    /// <summary>
    /// One piece of music, loaded as a Song for MediaPlayer.
    /// </summary>
    public class SongM
    {
        public Song Song;

        public SongM(ContentManager _cttMgr, String _asset)
        {
            Song = _cttMgr.Load<Song>(_asset);
        }
    }

    /// <summary>
    /// The music of the game, every song loaded once in the constructor from Prefix1 + "Sound/…",
    /// with the state the player keeps between songs: the main-menu gate, the pause flag and the
    /// fade (volume fTime_Vol out of fTime_Vol_Max, time since the song began).
    /// </summary>
    public class Sound
    {
        public SongM m_MainMenu3;
        public SongM m_G1Wave, m_G2Wave, m_G3Wave, m_G4Wave;
        public SongM m_G1Boss, m_G2Boss, m_G3Boss, m_G4Boss, m_G4LBoss;
        public SongM m_GameOver;

        /// <summary>
        /// Closed once the main-menu song has started, so it starts only once until Init.
        /// </summary>
        public OTT2 ottMainMenu = new OTT2();
        public bool IsPause;

        public float fTime_Vol_Max = 1f;
        public float fTime_Vol;
        public TimeSpan time;

        public Sound(ContentManager _cttMgr, String _Prefix1)
        {
            m_MainMenu3 = new SongM(_cttMgr, _Prefix1 + "Sound/MainMenu3");
            m_G1Wave = new SongM(_cttMgr, _Prefix1 + "Sound/G1Wave");
            m_G2Wave = new SongM(_cttMgr, _Prefix1 + "Sound/G2Wave");
            m_G3Wave = new SongM(_cttMgr, _Prefix1 + "Sound/G3Wave");
            m_G4Wave = new SongM(_cttMgr, _Prefix1 + "Sound/G4Wave");
            m_G1Boss = new SongM(_cttMgr, _Prefix1 + "Sound/G1Boss");
            m_G2Boss = new SongM(_cttMgr, _Prefix1 + "Sound/G2Boss");
            m_G3Boss = new SongM(_cttMgr, _Prefix1 + "Sound/G3Boss");
            m_G4Boss = new SongM(_cttMgr, _Prefix1 + "Sound/G4Boss");
            m_G4LBoss = new SongM(_cttMgr, _Prefix1 + "Sound/G4LBoss");
            m_GameOver = new SongM(_cttMgr, _Prefix1 + "Sound/GameOver");
            Init();
        }

        /// <summary>
        /// Back to the state of a new game: the main-menu song may start again, nothing paused,
        /// full volume, time zero.
        /// </summary>
        public void Init()
        {
            ottMainMenu.Init();
            IsPause = false;
            fTime_Vol = fTime_Vol_Max;
            time = TimeSpan.Zero;
        }
    }
}
