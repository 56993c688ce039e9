/*
 * Sets up and runs a sixteen-enemy wave on a staggered schedule. The constructor only creates the
 * enemies. Init must run before Draw, because it resets the base state and every gate and gives
 * each enemy its delay, start point, end point, score and hp. Draw is called repeatedly and walks
 * a chain of gates: w00 is drawn at once, and each later step opens only after the gate before it
 * reports IsOK. Four enemies come down from the top-left, then rows enter from the left edge, and
 * from the fifth step on a mirrored enemy enters from the right edge on each row.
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
using RalriNix._06_Eny._3C.G4.Laser._1_4Way;

namespace RalriNix._07_Wave.G4_Laser{
public class Laser02_3 : WaveBase
{
	public EN w00;
	/// <summary>
	/// Every enemy gets the same 2.20 delay, passed as the first argument to its Init.
	/// </summary>
	private const float fNextDelay00 = 2.20f;
	public EN w01;
	private const float fNextDelay01 = 2.20f;
	public EN w02;
	private const float fNextDelay02 = 2.20f;
	public EN w03;
	private const float fNextDelay03 = 2.20f;
	public EN w04;
	private const float fNextDelay04 = 2.20f;
	public EN w05;
	private const float fNextDelay05 = 2.20f;
	public EN w06;
	private const float fNextDelay06 = 2.20f;
	public EN w07;
	private const float fNextDelay07 = 2.20f;
	public EN w08;
	private const float fNextDelay08 = 2.20f;
	public EN w09;
	private const float fNextDelay09 = 2.20f;
	public EN w20;
	private const float fNextDelay20 = 2.20f;
	public EN w21;
	private const float fNextDelay21 = 2.20f;
	public EN w22;
	private const float fNextDelay22 = 2.20f;
	public EN w23;
	private const float fNextDelay23 = 2.20f;
	public EN w24;
	private const float fNextDelay24 = 2.20f;
	public EN w25;
	private const float fNextDelay25 = 2.20f;

	/// <summary>
	/// The First* properties follow w00, the first enemy Draw reaches, while the Last* properties
	/// below read w07.
	/// </summary>
	public bool IsFirstBegin{
		get{
			return w00.IsBegin;
		}
	}
	public bool IsFirstEnd{
		get{
			return w00.IsOver;
		}
	}
	public bool IsLastBegin{
		get{
			return w07.IsBegin;
		}
	}
	public bool IsLastEnd{
		get{
			return w07.IsOver;
		}
	}
	public bool TimeCheck_Last{
		get{
			return w07.TimeChk;
		}
	}

	/// <summary>
	/// All sixteen enemies, left and right side, count toward wave completion.
	/// </summary>
	public bool IsOver{
		get{
			return w00.IsOver && w01.IsOver && w02.IsOver && w03.IsOver && w04.IsOver && w05.IsOver
				&& w06.IsOver && w07.IsOver && w08.IsOver && w09.IsOver
				&& w20.IsOver && w21.IsOver && w22.IsOver && w23.IsOver && w24.IsOver && w25.IsOver;
		}
	}

	public int EnyCount = 16;

	/// <summary>
	/// Each gate is built with 0.25 and reset in Init. Draw advances a gate with Cfg.ItvPlus only
	/// once the gate before it has opened, so the waits add up one after another instead of running
	/// side by side.
	/// </summary>
	OTT ottNext00 = new OTT( 0.25f );
	OTT ottNext01 = new OTT( 0.25f );
	OTT ottNext02 = new OTT( 0.25f );
	OTT ottNext03 = new OTT( 0.25f );
	OTT ottNext04 = new OTT( 0.25f );
	OTT ottNext05 = new OTT( 0.25f );
	OTT ottNext06 = new OTT( 0.25f );
	OTT ottNext07 = new OTT( 0.25f );
	OTT ottNext08 = new OTT( 0.25f );
	OTT ottNext09 = new OTT( 0.25f );
	OTT ottNext20 = new OTT( 0.25f );
	OTT ottNext21 = new OTT( 0.25f );
	OTT ottNext22 = new OTT( 0.25f );
	OTT ottNext23 = new OTT( 0.25f );
	OTT ottNext24 = new OTT( 0.25f );
	OTT ottNext25 = new OTT( 0.25f );

	/// <summary>
	/// _hp is kept in hp and later handed to every enemy in Init; the enemies created here have no
	/// position until Init runs.
	/// </summary>
	public Laser02_3( float _hp, Vector2 _spd, float _prm, int _score )
	{
		hp = _hp;
		spd = _spd;
		w00 = new EN();
		w01 = new EN();
		w02 = new EN();
		w03 = new EN();
		w04 = new EN();
		w05 = new EN();
		w06 = new EN();
		w07 = new EN();
		w08 = new EN();
		w09 = new EN();
		w20 = new EN();
		w21 = new EN();
		w22 = new EN();
		w24 = new EN();
		w25 = new EN();
		w23 = new EN();
	}

	public void Init()
	{
		BaseInit();
		ottNext00.Init();
		ottNext01.Init();
		ottNext02.Init();
		ottNext03.Init();
		ottNext04.Init();
		ottNext05.Init();
		ottNext06.Init();
		ottNext07.Init();
		ottNext08.Init();
		ottNext09.Init();
		ottNext20.Init();
		ottNext21.Init();
		ottNext22.Init();
		ottNext23.Init();
		ottNext24.Init();
		ottNext25.Init();

		// The first four enemies come in from above: each starts at y -20 and stops at y 100,
		// scaled by Res.W. Their start x steps by 70 (WMin-20, WMin+50, WMin+120, WMin+190), and
		// so does their end x (WMin+70 up to WMin+280), so each slides 90 right while it drops
		// 120.
		Vector2 init = new Vector2( Res.WMin - 20.00f, - 20.00f ) * Res.W;
		Vector2 term = new Vector2( Res.WMin + 70.00f, 100.00f ) * Res.W;
		w00.Init( fNextDelay00, Spd.E0270, init, term, Score.S00100, hp );
		init = new Vector2( Res.WMin - 20.00f + 70.00f, - 20.00f ) * Res.W;
		term = new Vector2( Res.WMin + 140.00f, 100.00f ) * Res.W;
		w01.Init( fNextDelay01, Spd.E0270, init, term, Score.S00100, hp );
		init = new Vector2( Res.WMin - 20.00f + 140.00f, - 20.00f ) * Res.W;
		term = new Vector2( Res.WMin + 210.00f, 100.00f ) * Res.W;
		w02.Init( fNextDelay02, Spd.E0270, init, term, Score.S00100, hp );
		init = new Vector2( Res.WMin - 20.00f + 210.00f, - 20.00f ) * Res.W;
		term = new Vector2( Res.WMin + 280.00f, 100.00f ) * Res.W;
		w03.Init( fNextDelay03, Spd.E0270, init, term, Score.S00100, hp );
		// w04 to w09 enter from the left edge on rows 40 apart, from y 180 to y 380, each moving
		// straight across from WMin-20 to WMin+70.
		init = new Vector2( Res.WMin - 20.00f, 180.00f ) * Res.W;
		term = new Vector2( Res.WMin + 70.00f, 180.00f) * Res.W;
		w04.Init( fNextDelay04, Spd.E0270, init, term, Score.S00100, hp );
		init = new Vector2( Res.WMin - 20.00f, 220.00f ) * Res.W;
		term = new Vector2( Res.WMin + 70.00f, 220.00f) * Res.W;
		w05.Init( fNextDelay05, Spd.E0270, init, term, Score.S00100, hp );
		init = new Vector2( Res.WMin - 20.00f, 260.00f ) * Res.W;
		term = new Vector2( Res.WMin + 70.00f, 260.00f) * Res.W;
		w06.Init( fNextDelay06, Spd.E0270, init, term, Score.S00100, hp );
		init = new Vector2( Res.WMin - 20.00f, 300.00f ) * Res.W;
		term = new Vector2( Res.WMin + 70.00f, 300.00f) * Res.W;
		w07.Init( fNextDelay07, Spd.E0270, init, term, Score.S00100, hp );
		init = new Vector2( Res.WMin - 20.00f, 340.00f ) * Res.W;
		term = new Vector2( Res.WMin + 70.00f, 340.00f) * Res.W;
		w08.Init( fNextDelay08, Spd.E0270, init, term, Score.S00100, hp );
		init = new Vector2( Res.WMin - 20.00f, 380.00f ) * Res.W;
		term = new Vector2( Res.WMin + 70.00f, 380.00f) * Res.W;
		w09.Init( fNextDelay09, Spd.E0270, init, term, Score.S00100, hp );

		// w20 to w25 mirror w04 to w09 at the same heights: they start 20 past WMax and stop 70
		// inside it, so w20 on y 180 travels from WMax+20 to WMax-70.
		init = new Vector2( Res.WMax + 20.00f, 180.00f ) * Res.W;
		term = new Vector2( Res.WMax - 70.00f, 180.00f) * Res.W;
		w20.Init( fNextDelay20, Spd.E0270, init, term, Score.S00100, hp );

		init = new Vector2( Res.WMax + 20.00f, 220.00f ) * Res.W;
		term = new Vector2( Res.WMax - 70.00f, 220.00f) * Res.W;
		w21.Init( fNextDelay21, Spd.E0270, init, term, Score.S00100, hp );

		init = new Vector2( Res.WMax + 20.00f, 260.00f ) * Res.W;
		term = new Vector2( Res.WMax - 70.00f, 260.00f) * Res.W;
		w22.Init( fNextDelay22, Spd.E0270, init, term, Score.S00100, hp );

		init = new Vector2( Res.WMax + 20.00f, 300.00f ) * Res.W;
		term = new Vector2( Res.WMax - 70.00f, 300.00f) * Res.W;
		w23.Init( fNextDelay23, Spd.E0270, init, term, Score.S00100, hp );

		init = new Vector2( Res.WMax + 20.00f, 340.00f ) * Res.W;
		term = new Vector2( Res.WMax - 70.00f, 340.00f) * Res.W;
		w24.Init( fNextDelay24, Spd.E0270, init, term, Score.S00100, hp );

		init = new Vector2( Res.WMax + 20.00f, 380.00f ) * Res.W;
		term = new Vector2( Res.WMax - 70.00f, 380.00f) * Res.W;
		w25.Init( fNextDelay25, Spd.E0270, init, term, Score.S00100, hp );
	}
	public void Draw( string _s )
	{
		// BaseDraw runs first on every call, even when an early return below skips the later
		// enemies.
		BaseDraw();
		w00.Draw( _s );
		// Each else-return ends the chain at the first gate that has not opened, so later enemies
		// are not drawn and later gates are not advanced; while ottNext02 is not yet OK, only w00
		// to w02 are drawn and ottNext03 stays as Init left it.
		ottNext00.Update( Cfg.ItvPlus );
		if ( ottNext00.IsOK ) { w01.Draw( _s );
		ottNext01.Update( Cfg.ItvPlus ); } else { return; }
		if ( ottNext01.IsOK ) { w02.Draw( _s );
		ottNext02.Update( Cfg.ItvPlus ); } else { return; }
		if ( ottNext02.IsOK ) { w03.Draw( _s );
		ottNext03.Update( Cfg.ItvPlus ); } else { return; }
		if ( ottNext03.IsOK ) { w04.Draw( _s );
		// From this step on, each branch also draws a right-side enemy at the same height as its
		// left one, for example w04 and w20 on y 180, so the two appear together.
		ottNext04.Update( Cfg.ItvPlus ); w20.Draw( _s ); } else { return; }
		if ( ottNext04.IsOK ) { w05.Draw( _s );
		ottNext05.Update( Cfg.ItvPlus ); w21.Draw( _s ); } else { return; }
		if ( ottNext05.IsOK ) { w06.Draw( _s );
		ottNext06.Update( Cfg.ItvPlus ); w22.Draw( _s ); } else { return; }
		if ( ottNext06.IsOK ) { w07.Draw( _s );
		ottNext07.Update( Cfg.ItvPlus ); w23.Draw( _s ); } else { return; }
		if ( ottNext07.IsOK ) { w08.Draw( _s );
		ottNext08.Update( Cfg.ItvPlus ); w24.Draw( _s ); } else { return; }
		if ( ottNext08.IsOK ) { w09.Draw( _s );
		ottNext09.Update( Cfg.ItvPlus ); w25.Draw( _s ); } else { return; }
	}
}}
