/*
 * Runs an eight-enemy wave in which every enemy enters at the same moment. The constructor builds
 * three lists with one entry per enemy, kept in the same index order. Init resets the base state,
 * ca01, the 0.50 ott01RedArrow gate and each per-enemy gate, then places the enemies around the
 * screen centre. Draw shows ca01's two downward arrows on every call, and only after ott01RedArrow
 * reports IsOK does it draw all eight enemies each call.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using RalriNix._06_Eny;
using RalriNix._06_Eny._3C.G4.Laser._1_4Way;

using MonoGame.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using RalriNix._06_Eny;
using AldeRen;
using RalriNix._00_Hlp;
using System.Collections.Generic;
namespace RalriNix._07_Wave.G4_Laser{
public class Laser03_08同时 : WaveBase
{
	private int tmp;

	public bool IsFirstBegin{
		get{
			return w0[0].IsBegin;
		}
	}
	public bool IsFirstEnd{
		get{
			return w0[0].IsOver;
		}
	}
	public bool IsLastBegin{
		get{
			return w0[w0.Count-1].IsBegin;
		}
	}
	public bool IsLastEnd{
		get{
			return w0[w0.Count-1].IsOver;
		}
	}
	public bool TimeCheck_Last{
		get{
			return w0[w0.Count - 1].TimeChk;
		}
	}

	/// <summary>
	/// Completion checks every enemy in the list.
	/// </summary>
	public bool IsOver{
		get{
			// With no entries this returns true, whereas the First and Last properties index w0
			// and would throw.
			for( int i = 0; i < w0.Count; i++ ) if( !w0[i].IsOver ) return false;
			return true;
		}
	}

	public int EnyCount = 8;

	public List<EN> w0 = new List<EN>();
	List <float> fDelay = new List<float>();
	List <OTT> ottNext = new List<OTT>();
	CautionArrowV2 ca01 = new CautionArrowV2();

	OTT ott01RedArrow = new OTT( 0.50f );

	public Laser03_08同时( float _hp, Vector2 _spd, float _prm, int _score )
	{
		hp = _hp;
		spd = _spd;

		for( int i = 0; i < EnyCount; i++ )
		{
			w0.Add( new EN() );
			fDelay.Add( 2.20f );
			ottNext.Add( new OTT( 0.25f ) );
		}
	}

	public void Init()
	{
		BaseInit();

		ca01.Init();
		ott01RedArrow.Init();

		Vector2 init,term;
		for( int i = 0; i < EnyCount; i++ )
		{
			ottNext[i].Init();
			// Start and end lie on the same ray from ScrCenter along Cir.c0008.cir[i], at 250 and
			// 176 times that vector, scaled by Res.W, so each enemy closes in toward the centre;
			// the array needs at least EnyCount entries.
			init = Res.ScrCenter + Cir.c0008.cir[i] * 250f * Res.W;
			term = Res.ScrCenter + Cir.c0008.cir[i] * 176f * Res.W;
         w0[i].Init( fDelay[i], Spd.E0070, init, term, Score.S00100, hp );
		}

	}

	public void Draw( string _s )
	{
		BaseDraw();
		
		ott01RedArrow.Update( Cfg.ItvPlus );
		ca01.DrawG3L_Down();
		ca01.DrawG3R_Down();

		if ( ott01RedArrow.IsOK )
		{											
			for( int i = 0; i < EnyCount; i++ )
			{
		      w0[i].Draw( _s );
		      ottNext[i].Update( Cfg.ItvPlus );
			}
		}
	}
}}
