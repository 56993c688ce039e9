/*
 * Runs one wave of six identical enemies that share a start point, an end point, hit points, a
 * score and a speed. Init resets the base state, the delay timer, the reveal flags and the combo
 * counter, then sets up each enemy. Each Draw call works in a fixed order. It first releases the
 * next enemy in line, then checks for the wave's end once the last enemy's TimeChk is true. After
 * that it draws the released enemies and feeds the combo counter.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
namespace RalriNix._10_Play.G1.Wave.Wave_2H._1Eny1 { public class W00_1 : WaveBase

#region Args

{

/// <summary>
/// Sizes both the IsNext reveal array and the combo counter, and must match the number of w fields,
/// because the chains below index IsNext from 0 to 5.
/// </summary>
const int EnyCount = 6;

#endregion

#region Constructor

/// <summary>
/// One combo counter is shared by all six enemies, and each one adds to it through its path's Combo
/// using its own index.
/// </summary>
RalriNix._00_Hlp.Score.Combo_In_Wave cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00100, EnyCount);

//  Obj
public RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN w00 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN();
public RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN w01 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN();
public RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN w02 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN();
public RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN w03 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN();
public RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN w04 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN();
public RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN w05 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN();

 public W00_1() {

 CName = "0.";
prm1 = 0.065f;
Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_H_01);

}

#endregion

#region Init

/// <summary>
/// Must run before Draw, because Draw reads IsNext, which only exists once this allocates it; a
/// fresh array also restarts the reveal with every flag false.
/// </summary>
public void Init() {

BaseInit();

Delay1.Init();

IsNext = new bool[EnyCount];

cb0.Init();

	Init_Sub1();

}

private void Init_Sub1() {


// pBg and edPos are shared fields reused for each enemy, and since Vector2 is a struct, each Init
// call gets the values as they stand at that moment. Both are design coordinates multiplied by
// AldeRen.Res.V2.
pBg = new Vector2

(188f, 20f) * AldeRen.Res.V2;
edPos = new Vector2

(552f, 338f) * AldeRen.Res.V2;
// The speed argument is prm1 times nextPrm, so with prm1 at 0.065 a nextPrm of 2 would give 0.13.
w00.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

pBg = new Vector2

(188f, 20f) * AldeRen.Res.V2;
edPos = new Vector2

(552f, 338f) * AldeRen.Res.V2;
w01.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

pBg = new Vector2

(188f, 20f) * AldeRen.Res.V2;
edPos = new Vector2

(552f, 338f) * AldeRen.Res.V2;
w02.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

pBg = new Vector2

(188f, 20f) * AldeRen.Res.V2;
edPos = new Vector2

(552f, 338f) * AldeRen.Res.V2;
w03.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

pBg = new Vector2

(188f, 20f) * AldeRen.Res.V2;
edPos = new Vector2

(552f, 338f) * AldeRen.Res.V2;
w04.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

pBg = new Vector2

(188f, 20f) * AldeRen.Res.V2;
edPos = new Vector2

(552f, 338f) * AldeRen.Res.V2;
w05.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);
}

#endregion

#region Draw

public void Draw() {

// Once the wave is over nothing below runs, so no enemy is released, drawn or scored.
if (IsOver) { return; }

BaseDraw();

// Releasing comes before drawing, so an enemy freed this frame is drawn in the same frame.
_1_Chk1();
_2_LastChk(w05.TimeChk);
_3_Draw();
_4_ScoreCombo();
}

#endregion

#region ChkIsMiss

void _0_ChkIsMiss() {

	RalriNix._00_Hlp.IsMissChk.Chk(
		
		 ref ott2ChkIsMissWhenIsOver
		,w00.IsHp0
		,w01.IsHp0
		,w02.IsHp0
		,w03.IsHp0
		,w04.IsHp0
		,w05.IsHp0
	);

}

/// <summary>
/// Releases enemies one at a time: w00 is freed at once, and each index n is passed to _1_Chk1_Sub
/// with the TimeChk of enemy n-1. The first false result stops the chain, so later enemies wait on
/// earlier ones. Nothing is released while IsBraverCollToStopWave returns true.
/// </summary>
void _1_Chk1() {

if (IsBraverCollToStopWave())  return; 

tmpI = 0;  		if (!IsNext[tmpI]) IsNext[tmpI] = true;
tmpI += 1;    	if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
tmpI += 1;    	if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
tmpI += 1;    	if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
tmpI += 1;    	if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return;
tmpI += 1;    	if (!_1_Chk1_Sub(tmpI, w04.TimeChk)) return; 


}

/// <summary>
/// Does nothing until the given flag is true, and Draw passes w05's, so the delay timer only
/// advances after the last enemy's TimeChk. The timer's result goes to isCplt1, and isCplt2 is set
/// from the IsOver flags of w01 to w05.
/// </summary>
void _2_LastChk(bool _timeChk) {

if (!_timeChk) return;
isCplt1 = Delay1.Update(Cfg.ItvPlus);

	AldeRen.IsCplt.Chk(
		
		 ref isCplt2
		
  	    ,w01.IsOver
	    ,w02.IsOver
	    ,w03.IsOver
	    ,w04.IsOver
	    ,w05.IsOver
	);
	
}

void _3_Draw() {

// Draws released enemies in order and stops at the first unreleased one; each gets a name made of
// CName plus its index, so "0." and 3 give "0.3".
tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
tmpI += 1   ;   if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
tmpI += 1   ;   if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
tmpI += 1   ;   if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;
tmpI += 1   ;   if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return;
tmpI += 1   ;   if (IsNext[tmpI]) w05.Draw(CName + tmpI.ToString()); else return;

}

void _4_ScoreCombo() {

tmpI = 0;	w00.ctrl.init.path.Combo(ref cb0, tmpI);
tmpI += 1   ;	w01.ctrl.init.path.Combo(ref cb0, tmpI);
tmpI += 1   ;	w02.ctrl.init.path.Combo(ref cb0, tmpI);
tmpI += 1   ;	w03.ctrl.init.path.Combo(ref cb0, tmpI);
tmpI += 1   ;	w04.ctrl.init.path.Combo(ref cb0, tmpI);
tmpI += 1   ;	w05.ctrl.init.path.Combo(ref cb0, tmpI);

}

#endregion

 }}
