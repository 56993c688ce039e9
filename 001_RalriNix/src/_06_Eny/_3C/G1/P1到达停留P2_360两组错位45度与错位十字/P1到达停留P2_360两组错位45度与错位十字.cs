/*
 * Builds the same three-layer enemy as its neighbours, here on an 上下停顿返回LToR path with the
 * 360两组错位45度与错位十字 bullet controller and 停24 handed to the path. Ctrl.Draw has no speed gate: once
 * the path has updated, the bullets draw whenever BaseDraw returns true. EN.Init takes the enemy
 * speed from its caller instead of fixing one.
 */
using Microsoft.Xna.Framework;
using AldeRen;
using RalriNix._06_Eny._1B._Circle._14_360两组错位45度与错位十字;

namespace RalriNix._06_Eny._3C.G1.P1到达停留P2_360两组错位45度与错位十字
{
	public class Init : InitBase
	{
		public _06_Eny._2Path._04PTP停留PTP.上下停顿返回LToR path;

		public float EnyItv=0.22f;
		public _06_Eny._1B._Circle._14_360两组错位45度与错位十字.Ctrl blt=new _06_Eny._1B._Circle._14_360两组错位45度与错位十字.Ctrl();
		public Init() { }
        public void InitPrm(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
		{
			this.Init(_brk);
            path = new _06_Eny._2Path._04PTP停留PTP.上下停顿返回LToR(new _043_FA._1.FA1C(_hp, Game1.Ctt.c眼球怪.Pic), _pBg, _pEd, _spd, 停24, _score);
			blt.Init();
		}
	}

	public class Ctrl:CtrlBase 
	{

		/// <summary>
		/// Exposes EnyItv, so callers read 0.22 unless that field is changed.
		/// </summary>
		public float NextWaveTimeLmt { get { return init.EnyItv; } }

		public Init init=new Init();
		public Ctrl():base(){ }
		
        public void Init(float _hp, EBrkType _brk, Vector2 _pBg, Vector2 _pEd, Vector2 _spd, int _score)
		{
			BaseInit();
			init.InitPrm(_hp, _brk, _pBg, _pEd, _spd,  _score);
		}
		/// <summary>
		/// ElpsTime is added to only on frames where the path is neither IsHp0 nor IsOver, so it
		/// stops once the enemy dies or its path ends.
		/// </summary>
		public void Draw()
		{
			//计时器开始走
			if(!init.path.IsHp0 && !init.path.IsOver)init.ElpsTime+=MovTimeHlp.TElps;

			init.path.Update();


			init.path.Draw_HPCheck(init.eBrkType);

			if(BaseDraw()) init.blt.Draw(init.path.RealPos, init.path.IsHp0);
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

		public void Init(float _hp, Vector2 _pBg, Vector2 _pEd, Vector2 _enySpd, float _nextLmt, int _score)
		{
			BaseInit();
			NextLmt = _nextLmt;
			ctrl.Init(_hp, EBrkType.s1, _pBg, _pEd, _enySpd, _score);
		}
		public void Draw(string _s)
		{
			BaseDraw(ctrl.init.path.IsHp0, ctrl.init.path.RealPos, _s);
			ctrl.Draw();
		}
	}

}
