using System;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace ContentSys.ContentCtrl
{
    /// <summary>
    /// The sound effects of the game, loaded once in the constructor from Prefix1 + "SE/…". Each
    /// has its own volume (…V), which the player multiplies by the effect volume of the options.
    /// All are 1: the effect plays at the level it was made at.
    /// </summary>
    public class SE
    {
        public SoundEffect _BraverShot, _BossShot, _GetPoint, _Tick, _ScreenHit, _TimeFreeze, _BraverBrk;
        public SoundEffect _EnyBrk1, _EnyBrk2, _EnyBrk3, _EnyBrk4;
        public SoundEffect _Pause, _MissionComplete;

        public float BraverShotV = 1f, BossShotV = 1f, GetPointV = 1f, TickV = 1f, ScreenHitV = 1f, TimeFreezeV = 1f, BraverBrkV = 1f;
        public float EnyBrk1V = 1f, EnyBrk2V = 1f, EnyBrk3V = 1f, EnyBrk4V = 1f;
        public float PauseV = 1f, MissionCompleteV = 1f;

        public SE(ContentManager _cttMgr, String _Prefix1)
        {
            _BraverShot = _cttMgr.Load<SoundEffect>(_Prefix1 + "SE/BraverShot");
            _BossShot = _cttMgr.Load<SoundEffect>(_Prefix1 + "SE/BossShot");
            _GetPoint = _cttMgr.Load<SoundEffect>(_Prefix1 + "SE/GetPoint");
            _Tick = _cttMgr.Load<SoundEffect>(_Prefix1 + "SE/Tick");
            _ScreenHit = _cttMgr.Load<SoundEffect>(_Prefix1 + "SE/ScreenHit");
            _TimeFreeze = _cttMgr.Load<SoundEffect>(_Prefix1 + "SE/TimeFreeze");
            _BraverBrk = _cttMgr.Load<SoundEffect>(_Prefix1 + "SE/BraverBrk");
            _EnyBrk1 = _cttMgr.Load<SoundEffect>(_Prefix1 + "SE/EnyBrk1");
            _EnyBrk2 = _cttMgr.Load<SoundEffect>(_Prefix1 + "SE/EnyBrk2");
            _EnyBrk3 = _cttMgr.Load<SoundEffect>(_Prefix1 + "SE/EnyBrk3");
            _EnyBrk4 = _cttMgr.Load<SoundEffect>(_Prefix1 + "SE/EnyBrk4");
            _Pause = _cttMgr.Load<SoundEffect>(_Prefix1 + "SE/Pause");
            _MissionComplete = _cttMgr.Load<SoundEffect>(_Prefix1 + "SE/MissionComplete");
        }
    }
}
