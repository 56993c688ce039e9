/*
 * Builds an enemy on a P1到达停留P2 path, given 停07, that drives the 左2排右2排中2排 bullet controller. The
 * nesting and per-frame order match the other enemies in this group. It differs in an ottDelay of
 * 0.1f and in Spd.E0170 as the fixed movement speed in EN.Init. Hit points come from the caller.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._1B._Ptp._12_左2排右2排中2排;

namespace RalriNix._06_Eny._3C.G1.P1到达停留P2_左2排右2排中2排
{
	public class Init : InitBase
	{
		public _06_Eny._2Path._04PTP停留PTP.P1到达停留P2 path;

		public float EnyItv=0.22f;
		public _06_Eny._1B._Ptp._12_左2排右2排中2排.Ctrl blt=new _06_Eny._1B._Ptp._12_左2排右2排中2排.Ctrl();

		public Init() { }
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
		{
			this.Init(_brk);
            // The FA1C is built from _hp and Game1.Ctt.c索伦之眼.Pic and handed straight to the path,
            // so nothing else here keeps a reference to it.
            path = new _06_Eny._2Path._04PTP停留PTP.P1到达停留P2(new _043_FA._1.FA1C(_hp, Game1.Ctt.c索伦之眼.Pic), _pBg, _pEd, _spd, 停07, _score);
			blt.Init();
		}
	}

	public class Ctrl:CtrlBase 
	{

		
		public Init init=new Init();
		public Ctrl():base(){ ottDelay=new OTT(0.1f);}
		
        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
		{
			BaseInit();
			init.InitPrm(_hp, _brk,  _pBg, _pEd, _spd,  _score);
		}
		public void Draw()
		{
			//计时器开始走
			if(!init.path.IsHp0 && !init.path.IsOver)init.ElpsTime+=MovTimeHlp.TElps;

			init.path.Update();


			init.path.Draw_HPCheck(init.eBrkType);
			// Both conditions must hold for blt.Draw to run: MovSpdPrm must be at or above
			// MovSpdPrmLmt, and BaseDraw, which is called only after that, must return true.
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

		public Ctrl ctrl = new Ctrl();
		public EN() { }

		public void Init(float _hp, Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
		{
			BaseInit();
			NextLmt = _nextLmt;
			ctrl.Init(_hp, EBrkType.s1, _pBg, _pEd, Spd.E0170, _score);
		}
		public void Draw(string _s)
		{
			BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
			ctrl.Draw();
		}
	}

}
