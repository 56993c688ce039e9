/*
 * Builds an enemy on a _01PTP两段速度 path that drives the 直线一排子弹目标随第一颗不变 bullet controller. Only a
 * start point is supplied: InitPrm gives the path Vector2.Zero as its second point and 0f as its
 * fifth argument, and Update receives Game1.Braver.PReal every frame. EN.Init fixes hit points to
 * Hp.G1_蝙蝠1发Type2, speed to Spd.E0270 and bullet speed to Spd.B380.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变;

namespace RalriNix._06_Eny._3C.G1.直线1排子弹目标随第1颗不变
{
	public class Init : InitBase
	{
		public _06_Eny._2Path._01PTP两段速度 path;

		public float EnyItv = 0.22f;
		public _06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变.Ctrl blt = new _06_Eny._1B._Ptp._02_直线一排子弹目标随第一颗不变.Ctrl();
		public Init() { }
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _enyPos, Vector2 _spd, float _bSpd, int _score)
		{
			this.Init(_brk);
            // The c蝙蝠 picture and _hp go into a new FA1C that is handed straight to the path.
            path = new _06_Eny._2Path._01PTP两段速度(new _043_FA._1.FA1C(_hp, Game1.Ctt.c蝙蝠.Pic), _enyPos, Vector2.Zero, _spd, 0f, _score);
			blt.Init();
		}
	}

	public class Ctrl : CtrlBase
	{


		public Init init = new Init();
		public Ctrl() : base() { }

        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _spd, float _bSpd, int _score)
		{
			BaseInit();
			init.InitPrm(_hp, _brk, _pBg, _spd, _bSpd, _score);
		}
		public void Draw()
		{
			//计时器开始走
			if (!init.path.IsHp0 && !init.path.IsOver) init.ElpsTime += MovTimeHlp.TElps;

			init.path.Update(Game1.Braver.PReal);


			init.path.Draw_HPCheck(init.eBrkType);
			// BaseDraw is reached only after MovSpdPrm reaches MovSpdPrmLmt.
			if (init.path.MovSpdPrm >= init.path.MovSpdPrmLmt)
				if (BaseDraw()) init.blt.Draw(init.path.RealPos, init.path.IsHp0);
		}

	}

	public class EN : ENBase
	{
		public bool IsOver_Blt { get { return ctrl.init.blt.IsOver; } }
		public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
		public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
		public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

		private float amendX = 40f * Res.W;
		public Ctrl ctrl = new Ctrl();
		public EN() { }

		public void Init(Vector2 _pBg, float _nextLmt, int _score)
		{
			BaseInit();
			NextLmt = _nextLmt;
			ctrl.Init(Hp.G1_蝙蝠1发Type2, EBrkType.s1, _pBg, Spd.E0270, Spd.B380, _score);
		}
		public void Draw(string _s)
		{
			BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
			ctrl.Draw();
		}
	}

}
