/*
 * Builds an enemy on a _01PTP两段速度 path that drives the _09_Bc多叉弹幕 bullet controller, with a second
 * drawing mode for enemies tied to a boss. Its path update takes Game1.Braver.PReal every frame.
 * Through Draw(string, bool), a dead boss forces this enemy dead too, zeroes the HP of one held
 * enemy and stops all bullet drawing. EN also exposes the path's RealPos to callers.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._1B._Ptp._09_Bc多叉弹幕;

namespace RalriNix._06_Eny._3C.G1.两颗分叉
{
	public class Init : InitBase
	{
		public _06_Eny._2Path._01PTP两段速度 path;

		public float EnyItv=0.22f; 
		public _06_Eny._1B._Ptp._09_Bc多叉弹幕.Ctrl blt=new _06_Eny._1B._Ptp._09_Bc多叉弹幕.Ctrl();
		public Init() { }
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _bSpd, int _score)
		{
			this.Init(_brk);
            // The path gets 0f as its fifth argument, where the stay-path enemies pass a 停 value.
            path = new _06_Eny._2Path._01PTP两段速度(new _043_FA._1.FA1C(_hp, Game1.Ctt.c青蛙.Pic), _pBg, _pEd, _spd, 0f, _score);
			blt.Init();
		}
	}

	public class Ctrl:CtrlBase 
	{

		
		public Init init=new Init();
		public Ctrl():base(){}
		
        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, float _bSpd, int _score)
		{
			BaseInit();
			init.InitPrm(_hp, _brk, _pBg, _pEd, _spd,_bSpd,_score);
		}
		public void Draw()
		{
			//计时器开始走
			if(!init.path.IsHp0 && !init.path.IsOver)init.ElpsTime+=MovTimeHlp.TElps;

			init.path.Update(Game1.Braver.PReal);


			init.path.Draw_HPCheck(init.eBrkType);
			if(init.path.MovSpdPrm>=init.path.MovSpdPrmLmt)
				if (BaseDraw()) init.blt.Draw(init.path.RealPos, init.path.IsHp0);
		}
		public void Draw(bool _isBossHp0)
		{
			//计时器开始走
			if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;
			//如果bosshp0　敌人自己也hp0
			if (_isBossHp0 && !init.path.IsHp0) { init.path.IsHp0 = true;
			// Zeroes the HP of only the first non-null of eny1, eny2 and eny3, so if eny1 exists,
			// eny2 and eny3 keep theirs. This runs once, since IsHp0 is now true and the outer
			// test fails on later frames.
			if (init.path.eny1 != null) init.path.eny1.HP = 0; else
				if (init.path.eny2 != null) init.path.eny2.HP = 0; else
					if (init.path.eny3 != null) init.path.eny3.HP = 0; 
			}

			init.path.Update(Game1.Braver.PReal);


			init.path.Draw_HPCheck(init.eBrkType);
			// While the boss flag is set, bullets are skipped even if the speed gate would pass,
			// and BaseDraw is not called.
			if(!_isBossHp0)
			if(init.path.MovSpdPrm>=init.path.MovSpdPrmLmt)
				if (BaseDraw()) init.blt.Draw(init.path.RealPos, init.path.IsHp0);
		}

	}

	public class EN : ENBase
	{
		public bool IsOver_Blt { get { return ctrl.init.blt.IsOver; } }
		public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
		public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
		public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }
		public Vector2 RealPos { get { return ctrl.init.path.RealPos; } }

		private float amend = 40f * Res.W;
		public Ctrl ctrl = new Ctrl();
		public EN() { }

		public void Init(float _hp, Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
		{
			BaseInit();
			NextLmt = _nextLmt;
			ctrl.Init(_hp, EBrkType.s1, _pBg, _pEd, Spd.E0270, Spd.B380, _score);
		}
		public void Draw(string _s)
		{
			BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
			ctrl.Draw();
		}
		public void Draw(string _s, bool _isBossHp0)
		{
			// ORs the boss flag into the hit-point flag, so BaseDraw already sees true on the
			// frame the flag arrives, before ctrl.Draw sets the path's IsHp0.
			BaseDraw(ctrl.init.path.IsHp0 | _isBossHp0, ctrl.init.path.RealPos, _s);
			ctrl.Draw(_isBossHp0);
		}
	}

}
