/*
 * Builds an enemy on an 上下停顿返回LToR path, given 停28, that drives the 椭圆32 bullet controller held in
 * blt1. EN.Init fixes hit points to Hp.G2_360交叉菱形 and speed to Spd.E0270. Ctrl.Draw has no
 * MovSpdPrm gate, so after the path updates the bullets depend only on BaseDraw.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._1B._Circle._11_椭圆32;

namespace RalriNix._06_Eny._3C.G1.椭圆32
{
	public class Init : InitBase
	{
		public _06_Eny._2Path._04PTP停留PTP.上下停顿返回LToR path;

		public float EnyItv=0.22f;

		public _06_Eny._1B._Circle._11_椭圆32.Ctrl blt1=new _06_Eny._1B._Circle._11_椭圆32.Ctrl();
		public Init() { }
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
		{
			this.Init(_brk);
            path = new _06_Eny._2Path._04PTP停留PTP.上下停顿返回LToR(new _043_FA._1.FA1C(_hp, Game1.Ctt.c小恶魔.Pic), _pBg, _pEd, _spd, 停28, _score);
			blt1.Init();
		}
	}

	public class Ctrl:CtrlBase 
	{
		public Init init=new Init();
		public Ctrl():base(){ }
		
        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
		{
			BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd,  _score);
		}
		/// <summary>
		/// ElpsTime is added to only on frames where neither IsHp0 nor IsOver is set on the path.
		/// </summary>
		public void Draw()
		{
			//计时器开始走
			if(!init.path.IsHp0 && !init.path.IsOver)init.ElpsTime+=MovTimeHlp.TElps;

			init.path.Update();


			init.path.Draw_HPCheck(init.eBrkType);

			if(BaseDraw()) init.blt1.Draw(init.path.RealPos, init.path.IsHp0);
		}
	}

	public class EN : ENBase
	{
		public bool IsOver_Blt { get { return ctrl.init.blt1.IsOver; } }
		public bool IsOver_Eny { get { return ctrl.init.path.IsOver; } }
		/// <summary>
		/// The enemy finishes only when blt1 and the path are both over, so a path that ends first
		/// leaves IsOver false.
		/// </summary>
		public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
		public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

		public Ctrl ctrl = new Ctrl();
		public EN() { }

		public void Init(Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
		{
			BaseInit();
			NextLmt = _nextLmt;
			ctrl.Init(Hp.G2_360交叉菱形, EBrkType.s1, _pBg, _pEd, Spd.E0270, _score);
		}
		public void Draw(string _s)
		{
			BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
			ctrl.Draw();
		}
		private static float amend = 40f * Res.W;
	}

}
