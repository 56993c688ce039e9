/*
 * Runs a wave of five enemies in which w01 is of a different type from the other four and gets its
 * own hit points, score and combo counter. Init resets the base state, the delay timer, the reveal
 * flags and both combo counters. It then places each enemy with coordinates shifted up by 300
 * before scaling. Each Draw call releases, checks for the end, draws and scores the enemies in
 * that order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
namespace RalriNix._10_Play.G1.Wave.Wave_2H._1Eny1 { public class W01 : WaveBase


#region Args
{

const int EnyCount = 5;
#endregion

#region Constructor

/// <summary>
/// Two combo counters split the enemies: cb1 counts one entry and is fed only by w01, while cb2
/// counts four and is fed by w00, w02, w03 and w04.
/// </summary>
RalriNix._00_Hlp.Score.Combo_In_Wave cb1 = new RalriNix._00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00500, 1);
RalriNix._00_Hlp.Score.Combo_In_Wave cb2 = new RalriNix._00_Hlp.Score.Combo_In_Wave(AldeRen.Score.S00100, 4);

//  Obj
RalriNix._06_Eny._3C.G1.P1到达停留P2_32大圆环带动32个ptp_1N.EN w00 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_32大圆环带动32个ptp_1N.EN();
RalriNix._06_Eny._3C.G1.两颗分叉.EN w01 = new RalriNix._06_Eny._3C.G1.两颗分叉.EN();
RalriNix._06_Eny._3C.G1.P1到达停留P2_32大圆环带动32个ptp_1N.EN w02 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_32大圆环带动32个ptp_1N.EN();
RalriNix._06_Eny._3C.G1.P1到达停留P2_32大圆环带动32个ptp_1N.EN w03 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_32大圆环带动32个ptp_1N.EN();
RalriNix._06_Eny._3C.G1.P1到达停留P2_32大圆环带动32个ptp_1N.EN w04 = new RalriNix._06_Eny._3C.G1.P1到达停留P2_32大圆环带动32个ptp_1N.EN();

 public W01() {

 CName = "1.";

// prm1 is the speed factor for every enemy except w03, which uses prm2.
prm1 = prm08F;
prm2 = prm07F;

Delay1 = new AldeRen.OTT(AldeRen.WaveDelay.g1_H_03);

}

#endregion

#region Init

public void Init() {

BaseInit();

Delay1.Init();

IsNext = new bool[EnyCount];

cb1.Init();
cb2.Init();

// Subtracting 300 from y puts the start above the design origin, so 285 - 300 gives -15 before
// scaling by AldeRen.Res.V2.
pBg = new Vector2(280f, 285f - 300f) * AldeRen.Res.V2;

edPos = new Vector2(400f, 400 - 300) * AldeRen.Res.V2;
w00.Init(AldeRen.Hp.G1_1, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00500);


pBg = new Vector2(274f, 285f -  300f) * AldeRen.Res.V2;

edPos = new Vector2(234f, 420f - 300) * AldeRen.Res.V2;
w01.Init(AldeRen.Hp.G1送Pow, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00100);

pBg = new Vector2(401f, 285f -  300f) * AldeRen.Res.V2;

edPos = new Vector2(400f, 400f - 300) * AldeRen.Res.V2;
w02.Init(AldeRen.Hp.G1_1, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00500);

pBg = new Vector2(188f, 285f -  300f) * AldeRen.Res.V2;

edPos = new Vector2(400f, 500f - 300) * AldeRen.Res.V2;
w03.Init(AldeRen.Hp.G1_1, pBg, edPos, prm2 * nextPrm, AldeRen.Score.S00500);

pBg = new Vector2(612f, 285f -  300f) * AldeRen.Res.V2;

edPos = new Vector2(400f, 500f - 300) * AldeRen.Res.V2;
w04.Init(AldeRen.Hp.G1_1, pBg, edPos, prm1 * nextPrm, AldeRen.Score.S00500);
}

#endregion

#region Draw

public void Draw() {

if (IsOver) { return; }

BaseDraw();

_1_Chk1();
// The end check is gated on w02's TimeChk, not on that of w04, the last enemy.
_2_LastChk(w02.TimeChk);
_3_Draw();
_4_ScoreCombo();
}

#endregion

#region  1_Chk

/// <summary>
/// Frees w00 at once, then frees indices 1 to 4 in turn, each with the TimeChk of the enemy before
/// it; the first false result stops the chain.
/// </summary>
void _1_Chk1() {

if (IsBraverCollToStopWave())  return; 

tmpI = 0;  		if (!IsNext[tmpI]) IsNext[tmpI] = true;
tmpI += 1;    	if (!_1_Chk1_Sub(tmpI, w00.TimeChk)) return;
tmpI += 1;    	if (!_1_Chk1_Sub(tmpI, w01.TimeChk)) return;
tmpI += 1;    	if (!_1_Chk1_Sub(tmpI, w02.TimeChk)) return;
tmpI += 1;    	if (!_1_Chk1_Sub(tmpI, w03.TimeChk)) return; 


}

void _2_LastChk(bool _timeChk) {

if (!_timeChk) return;
// isCplt2 is taken from the IsOver flags of all five enemies.
isCplt1 = Delay1.Update(Cfg.ItvPlus);

	AldeRen.IsCplt.Chk(
		
		 ref isCplt2
		
  	    ,w00.IsOver
	    ,w01.IsOver
	    ,w02.IsOver
	    ,w03.IsOver
	    ,w04.IsOver
	);
	
}

void _3_Draw() {

tmpI = 0; if (IsNext[tmpI]) w00.Draw(CName + tmpI.ToString()); else return;
tmpI += 1   ;   if (IsNext[tmpI]) w01.Draw(CName + tmpI.ToString()); else return;
tmpI += 1   ;   if (IsNext[tmpI]) w02.Draw(CName + tmpI.ToString()); else return;
tmpI += 1   ;   if (IsNext[tmpI]) w03.Draw(CName + tmpI.ToString()); else return;
tmpI += 1   ;   if (IsNext[tmpI]) w04.Draw(CName + tmpI.ToString()); else return;

}

void _4_ScoreCombo() {

// w01 is index 0 in cb1, while the other four are indices 0 to 3 in cb2, so each counter sees a
// run of indices starting from zero.
tmpI = 0;	w01.ctrl.init.path.Combo(ref cb1, tmpI);

tmpI = 0;	w00.ctrl.init.path.Combo(ref cb2, tmpI);
tmpI += 1   ;	w02.ctrl.init.path.Combo(ref cb2, tmpI);
tmpI += 1   ;	w03.ctrl.init.path.Combo(ref cb2, tmpI);
tmpI += 1   ;	w04.ctrl.init.path.Combo(ref cb2, tmpI);

}

#endregion

}}
