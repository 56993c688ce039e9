/*
 * Defines a boss movement path. Either constructor creates the creature object through PathBase,
 * sets the speed and end delay, then builds a fixed list of waypoints and hands it to
 * up.makePath_sub2 together with an offset. Update and Draw_HPCheck only forward to PathBase,
 * which does the per-frame movement and drawing.
 */
using System.Collections.Generic;
using AldeRen;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace RalriNix._06_Eny._4Boss.G4.B1_5.Path
{
    
	using RalriNix._043_FA._1;
	using RalriNix._043_FA._2;
	using RalriNix._043_FA._3;
		
	using RalriNix._06_Eny._2Path; 


	//********************************************************
	public class Path1 : PathBase
	{
        //***************************************************************
		// C o n s t r u c t o r - 初期化
		//***************************************************************
        public Path1(FA1C _fa, Vector2 _spd, float _overDelay)
        {
            // A path built from an FA1C creature gets a zero offset, both here and in makePath.
            BaseCreateFA1(_fa, Vector2.Zero);
            Init(_spd, _overDelay);
            makePath(Vector2.Zero);
        }
        public Path1(FA2 _fa, Vector2 _spd, float _hp, float _overDelay, Vector2 _amend)
        {
            BaseCreateFA2(_fa, _hp, _amend);
            Init(_spd, _overDelay);
            makePath(_amend);
        }

        private void Init(Vector2 _spd, float _overDelay)
        {
            BaseInit(_spd, _overDelay);
        }
        public void Update()
        {
            BaseUpdate();
        }

        public void Draw_HPCheck(EBrkType _type)
        {
            Draw(_type);
        }
        //***************************************************************
        
        private void makePath(Vector2 _xAmend)
        {
            List<Vector2> points = new List<Vector2>();
            List<float> times = new List<float>();
            
            // All five waypoints carry time 0. The third point's Y varies by up to 10 either way
            // around -140 each time a path is built, and the last two points are identical.
            points.Add(new Vector2(400, -220));
            times.Add(0);
            
            points.Add(new Vector2(585, -140));
            times.Add(0);
            
            points.Add(new Vector2(375 , (-140 + RanHlp.Flt(-10, 10) ) ) );
            times.Add(0);
 
            points.Add(new Vector2(435 , ( -220) ) );
            times.Add(0);

            
            points.Add(new Vector2(435, -220));
            times.Add(0);
            //******************************
             up.makePath_sub2(points, times, _xAmend);
        }

}
}
