/*
 * Shared state for one wave. BaseInit clears the completion flags and builds Delay2 with 5 and
 * Delay3 with 10. BaseDraw then sets IsOver when isCplt1 and isCplt2 both hold and Delay2 runs
 * out, or when isCplt1 alone holds and Delay3 runs out. Each delay steps by Cfg.ItvPlus only while
 * its own condition holds.
 */
using RalriNix._01_Braver;
using RalriNix._06_Eny;
using RalriNix._06_Eny._7UpgradeItm;
using RalriNix._08_UI;



using AldeRen;

using Microsoft.Xna.Framework;




namespace RalriNix._10_Play
{
	public class WaveBase
	{
		public void BaseInit()
		{
            pBg = Vector2.Zero;
			edPos = Vector2.Zero;

			isCplt1 = false;
			isCplt2 = false;
			IsOver = false;

			Delay2 = new OTT( 5 );
			Delay2.Init();

			Delay3 = new OTT( 10 );
			Delay3.Init();

			ott2ChkIsMissWhenIsOver.Init();
		}
        public AldeRen.OTT2 ott2ChkIsMissWhenIsOver = new OTT2();
		public string CName;

		public float prm1;
		public float prm2;
		public float prm3;
		public float prm4;
		public float prm5;

		/// <summary>
		/// BaseInit does not build Delay1.
		/// </summary>
		public OTT Delay1;
		public OTT Delay2;
		public OTT Delay3;
		public bool IsOver;

		/// <summary>
		/// BaseInit does not allocate IsNext; it must be assigned before _1_Chk1_Sub is called.
		/// </summary>
		public bool[] IsNext;

		public int tmpI;
		public int tmpJ;
		public string tmpStr;
		public const float prm04F = 0.4f;
		public const float prm05F = 0.5f;
		public const float prm06F = 0.6f;
		public const float prm07F = 0.7f;
		public const float prm075F = 0.75f;
		public const float prm08F = 0.8f;
		public const float prm085F = 0.85f;
		public const float prm09F = 0.9f;
		public const float prm095F = 0.95f;

		public Vector2 pBg;
		public Vector2 edPos;
		public const float nextPrm = 1.3f;

		public bool isCplt1;
		public bool isCplt2;




		public void BaseDraw()
		{
			IsOverChk();
			IsOverChk2();
		}
		void IsOverChk()
		{
			if ( isCplt1 ) if ( isCplt2 ) if ( Delay2.Update( Cfg.ItvPlus ) ) IsOver = true;
		}
		void IsOverChk2()
		{
			if ( isCplt1 ) if ( Delay3.Update( Cfg.ItvPlus ) ) IsOver = true;
		}
		/// <summary>
		/// Sets _isCplt once _ott, stepped by _itv, has run out: the delay check the G4 waves write
		/// as IsPlus.
		/// </summary>
		protected static void IsPlus(out bool _isCplt, OTT _ott, float _itv) { _isCplt = _ott.Update(_itv); }
		const float value = 0.65f;
		public bool _1_Chk1_Sub(int i, bool _timeChk)
		{
            // Latches: once _timeChk has been true for index i, IsNext[i] stays true on later
            // calls even when _timeChk is false.
            if ( !IsNext[ i ] ) if ( _timeChk ) IsNext[ i ] = true;
			return IsNext[i];
		}



		public bool IsBraverCollToStopWave()
		{
			// True only when stopping on collision is enabled and a collision has been recorded.
			if (Cfg.IsEn_BraverCollToStopWave) if (Cfg.IsStatus_BraverCollided) return true;
			return false;
		}
	}
}
