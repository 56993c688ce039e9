/*
 * Builds an enemy on an 上下停顿返回LToR path, given 停28, that fires the 360度圈弹每两束围成X controller held in
 * blt360. Unlike most of its neighbours, the bullet speed travels from EN.Init through Ctrl.Init
 * into blt360.Init. EN.Init fixes hit points to Hp.G2_蝴蝶圆球随机散射, movement to Spd.E0270 and bullet
 * speed to Spd.B380, so callers supply only the two points, NextLmt and score.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._1B._Circle._13_360度圈弹每两束围成X;
 

namespace RalriNix._06_Eny._3C.G1.P1到达停留P2_360圈弹每两束围成X
{
	public class Init : InitBase
	{
		public _06_Eny._2Path._04PTP停留PTP.上下停顿返回LToR path;

		public float EnyItv=0.22f;
		public _06_Eny._1B._Circle._13_360度圈弹每两束围成X.Ctrl blt360=new _06_Eny._1B._Circle._13_360度圈弹每两束围成X.Ctrl();
		public Init() { }
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd,  float _bSpd,  int _score)
		{
			this.Init(_brk);
            path = new _06_Eny._2Path._04PTP停留PTP.上下停顿返回LToR(new _043_FA._1.FA1C(_hp, Game1.Ctt.c眼球怪.Pic), _pBg, _pEd, _spd, 停28, _score);
			// Receives _bSpd, which is Spd.B380 whenever the call comes through EN.Init.
			blt360.Init(_bSpd);
		}
	}

	public class Ctrl:CtrlBase 
	{


		public Init init=new Init();
		public Ctrl():base(){}
		
        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd,float _bSpd, int _score)
		{
			BaseInit();
			init.InitPrm(_hp, _brk,  _pBg, _pEd,  _spd,  _bSpd,  _score);
		}
		public void Draw()
		{
			//计时器开始走
			if(!init.path.IsHp0 && !init.path.IsOver)init.ElpsTime+=MovTimeHlp.TElps;

			init.path.Update();


			init.path.Draw_HPCheck(init.eBrkType);
			// There is no MovSpdPrm gate here, so the bullets depend only on BaseDraw.
			if(BaseDraw()) init.blt360.Draw(init.path.RealPos, init.path.IsHp0);
		}

	}

	public class EN : ENBase
	{
		public bool IsOver_Blt { get { return ctrl.init.blt360.IsOver; } }
		public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
		/// <summary>
		/// True only when blt360 and the path both report IsOver.
		/// </summary>
		public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
		public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

		private float amend = 40f * Res.W;
		public Ctrl ctrl = new Ctrl();
		public EN() { }

		public void Init(Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
		{
			BaseInit();
			NextLmt = _nextLmt;
			ctrl.Init(Hp.G2_蝴蝶圆球随机散射, EBrkType.s1, _pBg, _pEd, Spd.E0270, Spd.B380, _score);
		}
		public void Draw(string _s)
		{
			BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
			ctrl.Draw();
		}
	}

}
