/*
 * Matches the 直线1排子弹目标随第1颗不变 enemy line for line, except that EN.Init fixes hit points to
 * Hp.G1_蝙蝠1发Type1. The path starts at the caller's point with Vector2.Zero as its other point and
 * updates against Game1.Braver.PReal. Bullets wait for MovSpdPrm to reach MovSpdPrmLmt and then
 * for BaseDraw.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变;

namespace RalriNix._06_Eny._3C.G1.蝙蝠发出一串子弹
{
	public class Init:InitBase
	{
		public _06_Eny._2Path._01PTP两段速度 path;

		public float EnyItv=0.22f;
		public _06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变.Ctrl blt=new _06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变.Ctrl();
		public Init() { }
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _enyPos, Vector2 _spd, float _bSpd, int _score)
		{
			this.Init(_brk);
            path = new _06_Eny._2Path._01PTP两段速度(new _043_FA._1.FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _enyPos, Vector2.Zero, _spd, 0f, _score);
			blt.Init();
		}
	}

	public class Ctrl:CtrlBase 
	{

		
		public Init init=new Init();
		public Ctrl():base(){}
		
        /// <summary>
        /// EN.Init calls its own BaseInit before calling this, and this calls BaseInit before
        /// InitPrm, so each layer's BaseInit runs before the layer below it is built.
        /// </summary>
        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _spd, float _bSpd, int _score)
		{
			BaseInit();
			init.InitPrm(_hp, _brk, _pBg, _spd,_bSpd,_score);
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

	}

	public class EN : ENBase
	{
		public bool IsOver_Blt { get { return ctrl.init.blt.IsOver; } }
		public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
		/// <summary>
		/// IsOver needs both blt and the path to be over.
		/// </summary>
		public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
		public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

		private float amendX = 40f * Res.W;
		public Ctrl ctrl = new Ctrl();
		public EN() { }

		public void Init(Vector2 _pBg, float _nextLmt, int _score)
		{
			BaseInit();
			NextLmt = _nextLmt;
			ctrl.Init(Hp.G1_蝙蝠1发Type1, EBrkType.s1, _pBg, Spd.E0270, Spd.B380, _score);
		}
		public void Draw(string _s)
		{
			BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
			ctrl.Draw();
		}
	}

}
