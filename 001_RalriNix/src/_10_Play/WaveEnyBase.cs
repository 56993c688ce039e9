/*
 * Tracks progress over all waves of a stage. BaseInit rebuilds listWaveED with one false flag per
 * WaveCount, so WaveCount must be set first. IsOver mirrors IsAllWaveCplt. IsOverDelayChk steps
 * ottIsOverDelay only once IsOver holds, and IsOverDelay reports when that delay is done. The
 * upgrade helpers create their item at the given point on the first call and draw it on each later
 * call.
 */
using RalriNix._06_Eny._7UpgradeItm;

using AldeRen;

using Microsoft.Xna.Framework;

using System.Collections.Generic;



namespace RalriNix._10_Play
{
	public class WaveEnyBase
	{
		public int WaveCount;
		public bool IsBossStart;

		public bool IsAllWaveCplt;

		public const float nextWaveLmtPrm = 1.3f;

		public bool IsOver { get { return IsAllWaveCplt; } }
		public bool IsOverDelay { get { return ottIsOverDelay.IsOK; } }

        private RalriNix._06_Eny._7UpgradeItm.CoverFire.Ctrl3 coverFireItm;
        private RalriNix._06_Eny._7UpgradeItm.MagicRechargeSpd.Ctrl1 chargingItm;

		public void BaseInit()
		{
			IsBossStart = false;
			IsAllWaveCplt = false;

			InitStepFlag( WaveCount );

			ottIsOverDelay.Init();

			coverFireItm = null;
			chargingItm = null;
		}
		public List<bool> listWaveED = new List<bool>();
		private void InitStepFlag( int _count )
        {
            listWaveED.Clear();
            for ( int c = 0; c < _count; c ++ ) listWaveED.Add( false );
        }

        private OTT ottIsOverDelay = new OTT( Cfg.Delay_WaveAllOver );
		public void IsOverDelayChk()
		{
			if ( IsOver ) ottIsOverDelay.Update( Cfg.ItvPlus );
		}

        public void _0_upgrade_CoverFire( bool _isHp0, Vector2 _p )
        {
            // Cover fire appears only once _isHp0 is true; BaseInit drops both items, so the next
            // run creates new ones.
            if ( _isHp0 == false ) return;
            if ( coverFireItm != null )
            {
                coverFireItm.Draw();
            }
            else
            {
                if ( coverFireItm == null ) coverFireItm = new _06_Eny._7UpgradeItm.CoverFire.Ctrl3( _p );
            }
        }

        public void _0_upgrade_MagicCharge( Vector2 _p )
        {
            if ( chargingItm != null )
            {
                chargingItm.Draw();
            }
            else
            {
                if ( chargingItm == null ) chargingItm = new _06_Eny._7UpgradeItm.MagicRechargeSpd.Ctrl1( _p );
            }
        }
	}
}
