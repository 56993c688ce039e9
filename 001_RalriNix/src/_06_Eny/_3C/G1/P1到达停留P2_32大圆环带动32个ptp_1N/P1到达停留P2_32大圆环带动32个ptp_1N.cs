/*
 * Builds one enemy that moves along a P1到达停留P2 path and carries a 32大圆环带动32个ptp_1N bullet
 * controller. EN wraps Ctrl, which wraps Init. EN.Init must run before any Draw, because path
 * stays null until InitPrm builds it. Each frame, EN.Draw runs ENBase.BaseDraw and then Ctrl.Draw,
 * which advances the path before it asks the bullets to draw at the path's RealPos.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._1B._Circle._17_32大圆环带动32个ptp_1N;

namespace RalriNix._06_Eny._3C.G1.P1到达停留P2_32大圆环带动32个ptp_1N
{
	public class Init : InitBase
	{
		public _06_Eny._2Path._04PTP停留PTP.P1到达停留P2 path;

		public float EnyItv=0.22f;
		public _06_Eny._1B._Circle._17_32大圆环带动32个ptp_1N.Ctrl blt=new _06_Eny._1B._Circle._17_32大圆环带动32个ptp_1N.Ctrl();
		public Init() { }
         public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
		{
			this.Init(_brk);
            path = new _06_Eny._2Path._04PTP停留PTP.P1到达停留P2(new _043_FA._1.FA1C(_hp, Game1.Ctt.c小恶魔.Pic), _pBg, _pEd, _spd,  停07 ,_score);
			blt.Init();
		}
	}

	public class Ctrl:CtrlBase 
	{

		
		public Init init=new Init();
		/// <summary>
		/// Sets ottDelay to an OTT of 0.15f, while several constructors in this group set none.
		/// </summary>
		public Ctrl():base(){ ottDelay=new OTT(0.15f);}
		
        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd,  int _score)
		{
			BaseInit();
			init.InitPrm(_hp, _brk,   _pBg, _pEd,  _spd, _score);
		}
		public void Draw()
		{
			//计时器开始走
			if(!init.path.IsHp0 && !init.path.IsOver)init.ElpsTime+=MovTimeHlp.TElps;

			init.path.Update();


			init.path.Draw_HPCheck(init.eBrkType);
			// BaseDraw is not even called until MovSpdPrm reaches MovSpdPrmLmt, and blt.Draw also
			// needs BaseDraw to return true.
			if(init.path.MovSpdPrm>=init.path.MovSpdPrmLmt)
				if (BaseDraw()) init.blt.Draw(init.path.RealPos, init.path.IsHp0);
		}

	}

	public class EN : ENBase
	{
		public bool IsOver_Blt { get { return ctrl.init.blt.IsOver; } }
		public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
		/// <summary>
		/// An enemy whose path has ended still counts as running until its bullets also report
		/// IsOver.
		/// </summary>
		public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
		public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

		private float amend = 80f * Res.W;
		public Ctrl ctrl = new Ctrl();
		public EN() { }

		public void Init(float _hp, Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
		{
			BaseInit();
			NextLmt = _nextLmt;
			ctrl.Init(_hp, EBrkType.s1, _pBg, _pEd, Spd.E0270, _score);
		}
		public void Draw(string _s)
		{
			BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
			ctrl.Draw();
		}
	}

}
