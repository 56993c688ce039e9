/*
 * Has the same shape as the 椭圆32 enemy but drives the 椭圆64 controller held in blt1. It differs in
 * an ottDelay of 0.4f and in Spd.E0300 as the movement speed. Hit points are again Hp.G2_360交叉菱形,
 * the path again gets 停28, and the bullets are again gated only by BaseDraw.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._1B._Circle._11_椭圆64;

namespace RalriNix._06_Eny._3C.G1.椭圆64
{
	public class Init : InitBase
	{
		public _06_Eny._2Path._04PTP停留PTP.上下停顿返回LToR path;

		public float EnyItv=0.22f;

		public _06_Eny._1B._Circle._11_椭圆64.Ctrl blt1=new _06_Eny._1B._Circle._11_椭圆64.Ctrl();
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
		/// <summary>
		/// Sets ottDelay to an OTT of 0.4f, the largest value among these constructors, against
		/// 0.15f and 0.1f elsewhere.
		/// </summary>
		public Ctrl():base(){ ottDelay=new OTT(0.4f);}
		
        public void Init(float _hp, EBrkType _brk,Vector2 _pBg, Vector2 _pEd, Vector2 _spd,   int _score)
		{
			BaseInit();
            init.InitPrm(_hp, _brk, _pBg, _pEd, _spd,  _score);
		}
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
		public bool IsOver { get { return IsOver_Blt && IsOver_Eny; } }
		public bool IsHp0 { get { return ctrl.init.path.IsHp0; } }

		public Ctrl ctrl = new Ctrl();
		public EN() { }

		public void Init(Vector2 _pBg, Vector2 _pEd, float _nextLmt, int _score)
		{
			BaseInit();
			NextLmt = _nextLmt;
			// Passes Spd.E0300 where the 椭圆32 enemy passes Spd.E0270; the other arguments match.
			ctrl.Init(Hp.G2_360交叉菱形, EBrkType.s1, _pBg, _pEd, Spd.E0300, _score);
		}
		public void Draw(string _s)
		{
			BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
			ctrl.Draw();
		}
		private static float amend = 40f * Res.W;
	}

}
