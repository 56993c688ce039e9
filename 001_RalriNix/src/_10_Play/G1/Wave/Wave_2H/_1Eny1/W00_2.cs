/*
 * Runs one wave of four enemies of one type that all start from the same point; three head to one
 * end point and the fourth stops lower. Init resets the base state, delay timer, reveal flags and
 * combo counter before placing the enemies. Each Draw call then releases, checks for the end,
 * draws and scores them in that order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
namespace RalriNix._10_Play.G1.Wave.Wave_2H._1Eny1 { public class W00_2 : WaveBase

#region Args

{

/// <summary>
/// Four slots: IsNext and the combo counter are both sized from this, and the chains below index 0
/// to 3.
/// </summary>
const int EnyCount = 4;

#endregion

#region Constructor

RalriNix._00_Hlp.Score.Combo_In_Wave cb0 = new RalriNix._00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00100, EnyCount);

//  Obj
public RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN w00 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN();
public RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN w01 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN();
public RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN w02 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN();
public RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN w03 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排.EN();

 public W00_2() {

 CName = "0.";
prm1 = 0.065f;
Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_H_02);

}

#endregion

#region Init

public void Init() {

BaseInit();

Delay1.Init();

IsNext = new bool[EnyCount];

cb0.Init();

	Init_Sub1();

}

private void Init_Sub1() {


pBg = new Vector2

(612f, 0f) * AldeRen.Res.V2;
edPos = new Vector2

(248f, 318f) * AldeRen.Res.V2;
w00.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

pBg = new Vector2

(612f, 0f) * AldeRen.Res.V2;
edPos = new Vector2

(248f, 318f) * AldeRen.Res.V2;
w01.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

pBg = new Vector2

(612f, 0f) * AldeRen.Res.V2;
edPos = new Vector2

(248f, 318f) * AldeRen.Res.V2;
w02.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

pBg = new Vector2

(612f, 0f) * AldeRen.Res.V2;
// Unlike the other three, w03 ends at a y of 408 rather than 318 before scaling, which is 90
// design units lower.
edPos = new Vector2

(248f, 408f) * AldeRen.Res.V2;
w03.Init(AldeRen.Hp.G1_0, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);
}

#endregion

#region Draw

public void Draw() {

if (IsOver) { return; }

BaseDraw();

_1_Chk1();
// w03 is the last enemy, so the end-of-wave check waits for its TimeChk.
_2_LastChk(w03.TimeChk);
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
	);

}

/// <summary>
/// Frees w00 at once, then frees each later index through _1_Chk1_Sub with the TimeChk of the enemy
/// before it; the first false result halts the chain for this frame.
/// </summary>
void _1_Chk1() {

if (IsBraverCollToStopWave())  return; 

tmpI = 0;  		if (!IsNext[tmpI]) IsNext[tmpI] = true;
tmpI += 1;    	if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
tmpI += 1;    	if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
tmpI += 1;    	if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return; 


}

void _2_LastChk(bool _timeChk) {

if (!_timeChk) return;
// isCplt1 comes from advancing the delay timer, and isCplt2 comes from the IsOver flags of all
// four enemies.
isCplt1 = Delay1.Update(Cfg.ItvPlus);

	AldeRen.IsCplt.Chk(
		
		 ref isCplt2
		
  	    ,w00.IsOver
	    ,w01.IsOver
	    ,w02.IsOver
	    ,w03.IsOver
	);
	
}

void _3_Draw() {

// Stops drawing at the first unreleased index, so a false entry in IsNext hides every enemy after
// it.
tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
tmpI += 1   ;   if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
tmpI += 1   ;   if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
tmpI += 1   ;   if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;

}

void _4_ScoreCombo() {

tmpI = 0;	w00.ctrl.init.path.Combo(ref cb0, tmpI);
tmpI += 1   ;	w01.ctrl.init.path.Combo(ref cb0, tmpI);
tmpI += 1   ;	w02.ctrl.init.path.Combo(ref cb0, tmpI);
tmpI += 1   ;	w03.ctrl.init.path.Combo(ref cb0, tmpI);

}

#endregion

 }}
