/*
 * Builds an enemy on a P1到达停留P2 path, given 停07, whose bullets come from the _组合._02_ controller.
 * EN.Init fixes hit points to Hp.G2_下2_左2_右2_左下2_右下2甩 and speed to Spd.E0270, so callers pass only
 * the start and end points, NextLmt and score. Each frame, the path updates and runs its hit-point
 * check before the bullet step.
 */
using Microsoft.Xna.Framework;
using AldeRen;
 

namespace RalriNix._06_Eny._3C.G1.下2左2右2左下2右下2甩
{
	public class Init : InitBase
	{
		public _06_Eny._2Path._04PTP停留PTP.P1到达停留P2 path;

		public float EnyItv=0.22f;

		/// <summary>
		/// Uses the full namespace because this file imports no bullet namespace.
		/// </summary>
		public _06_Eny._1B._组合._02_.Ctrl blt=new _06_Eny._1B._组合._02_.Ctrl();
		public Init() { }
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd,  int _score)
		{
			this.Init(_brk);
            path = new _06_Eny._2Path._04PTP停留PTP.P1到达停留P2(new _043_FA._1.FA1C(_hp, Game1.Ctt.c小恶魔.Pic), _pBg, _pEd, _spd,  停07,_score);
			blt.Init();
		}
	}

	public class Ctrl:CtrlBase 
	{

		#region MyRegion
		public Init init=new Init();
		public Ctrl():base(){}
		
        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd,  int _score)
		{
			BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd,  _score);
		}
		/// <summary>
		/// The order is path update, then hit-point check, then bullets, and the bullets receive
		/// RealPos and IsHp0 as read after that update.
		/// </summary>
		public void Draw()
		{
			//计时器开始走
			if(!init.path.IsHp0 && !init.path.IsOver)init.ElpsTime+=MovTimeHlp.TElps;

			init.path.Update();


			init.path.Draw_HPCheck(init.eBrkType);
			if(init.path.MovSpdPrm>=init.path.MovSpdPrmLmt)
				if(BaseDraw()) init.blt.Draw(init.path.RealPos, init.path.IsHp0);

		}


		#endregion

	}

	public class EN : ENBase
	{
		public bool IsOver_Blt { get { return ctrl.init.blt.IsOver; } }
		public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
		public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
		public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

		public Ctrl ctrl = new Ctrl();
		public EN() { }

		public void Init(Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
		{
			BaseInit();
			NextLmt = _nextLmt;
			ctrl.Init(Hp.G2_下2_左2_右2_左下2_右下2甩, EBrkType.s1, _pBg, _pEd, Spd.E0270, _score);
		}
		public void Draw(string _s)
		{
			BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
			ctrl.Draw();
		}
	}

}
