/*
 * Runs a four-enemy wave built from two enemy kinds: w0 and w1 enter from the left edge, w2 and w3
 * from the right. Init must run after construction to reset the base state and the 0.30 gates and
 * to place each enemy. Draw then brings the enemies in one at a time, each after the gate before
 * it reports IsOK, so the left pair appears before the right pair.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using MonoGame.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AldeRen;
using RalriNix._00_Hlp;

using RalriNix._06_Eny;
using RalriNix._06_Eny._3C.G4.Laser._2_1Way_Ro1;
using RalriNix._06_Eny._3C.G4.Laser._2_1Way_Ro2;

namespace RalriNix._07_Wave.G4_Laser{
public class Laser04_1 : WaveBase
{
	/// <summary>
	/// The types are written in full because both imported laser namespaces declare an EN, which
	/// would make the bare name ambiguous.
	/// </summary>
	public RalriNix._06_Eny._3C.G4.Laser._2_1Way_Ro1.EN w0;
	private const float fNextDelay0 = 1.50f;
	public RalriNix._06_Eny._3C.G4.Laser._2_1Way_Ro1.EN w1;
	private const float fNextDelay1 = 1.50f;
	public RalriNix._06_Eny._3C.G4.Laser._2_1Way_Ro2.EN w2;
	private const float fNextDelay2 = 1.50f;
	public RalriNix._06_Eny._3C.G4.Laser._2_1Way_Ro2.EN w3;
	private const float fNextDelay3 = 1.50f;

	public bool IsFirstBegin{
		get{
			return w0.IsBegin;
		}
	}
	public bool IsFirstEnd{
		get{
			return w0.IsOver;
		}
	}
	/// <summary>
	/// w3 is the last enemy the Draw chain reaches, so the Last* properties follow it.
	/// </summary>
	public bool IsLastBegin{
		get{
			return w3.IsBegin;
		}
	}
	public bool IsLastEnd{
		get{
			return w3.IsOver;
		}
	}
	public bool TimeCheck_Last{
		get{
			return w3.TimeChk;
		}
	}

	public bool IsOver{
		get{
			return w0.IsOver && w1.IsOver && w2.IsOver && w3.IsOver;
		}
	}

	public int EnyCount = 4;

	OTT ottNext0 = new OTT( 0.30f );
	OTT ottNext1 = new OTT( 0.30f );
	OTT ottNext2 = new OTT( 0.30f );
	OTT ottNext3 = new OTT( 0.30f );

	public Laser04_1( float _hp, Vector2 _spd, float _prm, int _score )
	{
		hp = _hp;
		spd = _spd;
		w0 = new RalriNix._06_Eny._3C.G4.Laser._2_1Way_Ro1.EN();
		w1 = new RalriNix._06_Eny._3C.G4.Laser._2_1Way_Ro1.EN();
		w2 = new RalriNix._06_Eny._3C.G4.Laser._2_1Way_Ro2.EN();
		w3 = new RalriNix._06_Eny._3C.G4.Laser._2_1Way_Ro2.EN();
	}

	public void Init()
	{
		BaseInit();
		ottNext0.Init();
		ottNext1.Init();
		ottNext2.Init();
		ottNext3.Init();

		// The left enemies move 120 across, from WMin-20 to WMin+100, on rows y 100 and 200; the
		// right pair mirror this from WMax+20 to WMax-100.
		Vector2 init = new Vector2( Res.WMin - 20.00f, 100.00f ) * Res.W;;
		Vector2 term = new Vector2( Res.WMin + 100.00f, 100.00f ) * Res.W;;
		w0.Init( fNextDelay0, Spd.E0270, init, term, Score.S00100, hp );
		init = new Vector2( Res.WMin - 20.00f, 200.00f ) * Res.W;;
		term = new Vector2( Res.WMin + 100.00f, 200.00f ) * Res.W;;
		w1.Init( fNextDelay1, Spd.E0270, init, term, Score.S00100, hp );
		init = new Vector2( Res.WMax + 20.00f, 100.00f ) * Res.W;;
		term = new Vector2( Res.WMax - 100.00f, 100.00f ) * Res.W;;
		w2.Init( fNextDelay2, Spd.E0270, init, term, Score.S00100, hp );
		init = new Vector2( Res.WMax + 20.00f, 200.00f ) * Res.W;;
		term = new Vector2( Res.WMax - 100.00f, 200.00f ) * Res.W;;
		w3.Init( fNextDelay3, Spd.E0270, init, term, Score.S00100, hp );
	}
	public void Draw( string _s )
	{
		BaseDraw();
		w0.Draw( _s );
		ottNext0.Update( Cfg.ItvPlus );
		// Returning at the first closed gate means later enemies are not drawn and their gates are
		// not advanced; while ottNext0 is not yet OK, only w0 is drawn.
		if ( ottNext0.IsOK ) { w1.Draw( _s );
		ottNext1.Update( Cfg.ItvPlus ); } else { return; }
		if ( ottNext1.IsOK ) { w2.Draw( _s );
		ottNext2.Update( Cfg.ItvPlus ); } else { return; }
		if ( ottNext2.IsOK ) { w3.Draw( _s );
		ottNext3.Update( Cfg.ItvPlus ); } else { return; }
	}
}}
