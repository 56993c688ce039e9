/*
 * Defines a boss movement path that the constructor builds once and the base class then drives.
 * makePath fills paired lists of points and delays: one start point, then 50 copies of the same
 * 19-point round, 951 entries in all. It hands them, with the _amend offset, to up.makePath_sub2.
 * Each constructor creates the FA object first, then calls BaseInit with speed and over-delay,
 * then builds the path. Update and Draw_HPCheck only forward to the base.
 */
using System.Collections.Generic;
using AldeRen;
using Microsoft.Xna.Framework;
using Ena = RalriNix._06_Eny._2Path;
using Hlp = RalriNix._00_Hlp;
using Fa = RalriNix._043_FA;
using Fa1 = RalriNix._043_FA._1;
using Fa2 = RalriNix._043_FA._2;
using FaPtc2 = RalriNix._043_FA.Ptc._2;
using Ptc2D = RalriNix._00_Hlp.Effect2D.Ptc;
using System.IO;

namespace RalriNix._06_Eny._4Boss.G3.B1.P5_Fight.Path
{
	public class Path0 : Ena.PathBase
	{
        const int ListLength = 50;
        const float delayPrm = 1.5f;
        const float delayAmend = 0.8f;
        public int RoundLength = 13;

		//=============
		//构造函数
		//=============
		public Path0(
			Fa1.FA1C _fa,
            Vector2 _spd,
            float _hp,
            float _overDelay,
            Vector2 _amend) 
		{
            BaseCreateFA1(_fa, _amend);

            Init(_spd, _overDelay);

            makePath(_amend);
		}


		public Path0(
			Fa2.FA2 _fa,
            Vector2 _spd,
            float _hp,
            float _overDelay,
            Vector2 _amend)
        {
            // Same order as the other constructor: create the FA object, initialise speed and
            // delay, then build the path.
            BaseCreateFA2(_fa, _hp, _amend);

            Init(_spd, _overDelay);

            makePath(_amend);
        }

        void makePath(Vector2 _amend)
        {
            // _p and _d must stay the same length; every point Add is paired with one delay Add.
            List<Vector2> _p = new List<Vector2>();

            List<float> _d = new List<float>();

            // The start point is added once, before the repeated rounds.
            _p.Add( new Vector2(400, 118) );
            _d.Add(  1.6f );

            // Each pass appends the same 19 points, so after the start point the path repeats the
            // round 50 times.
            for(int i=0;i<ListLength;i++)
            {
                _p.Add( new Vector2(405, 123));
                _d.Add( 79999.2f );
                _p.Add( new Vector2(390, 108));
                _d.Add( 1.04f );
                _p.Add( new Vector2(415, 133));
                _d.Add( 1.2f );
                _p.Add( new Vector2(330, 255));
                _d.Add( 1.2f );
                _p.Add( new Vector2(320, 118));
                _d.Add( 0.96000004f );
                _p.Add( new Vector2(366, 137));
                _d.Add( 0.88000005f );
                _p.Add( new Vector2(366, 127));
                _d.Add( 0.56f );
                _p.Add( new Vector2(356, 110));
                _d.Add( 0.64000005f );
                _p.Add( new Vector2(320, 118));
                _d.Add( 0.96000004f );
                _p.Add( new Vector2(528, 176));
                _d.Add( 0.96000004f );
                _p.Add( new Vector2(318, 225));
                _d.Add( 0.96000004f );
                _p.Add( new Vector2(400, 200));
                _d.Add( 0.96000004f );
                _p.Add( new Vector2(317, 369));
                _d.Add( 0.64000005f );
                _p.Add( new Vector2(560, 408));
                _d.Add( 0.64000005f );
                _p.Add( new Vector2(317, 338));
                _d.Add( 0.080000006f );
                _p.Add( new Vector2(560, 264));
                _d.Add( 0.64000005f );
                _p.Add( new Vector2(298, 146));
                _d.Add( 0.64000005f );
                _p.Add( new Vector2(532, 78));
                // The last two delays of every round use delayAmend (0.8) rather than literals.
                _d.Add( delayAmend );
                _p.Add( new Vector2(320, 118));
                _d.Add( delayAmend );
            }

            up.makePath_sub2(_p, _d,  _amend);
        }

		//==================
		//初始化
		//==================
		private void Init(
			Vector2 _spd,
			float _overDelay ) 
		{
			BaseInit( _spd,  _overDelay);
		}

		//===============
		//更新
		//===============
		public void Update() 
		{
			BaseUpdate();
		}

        /// <summary>
        /// Passes the break type straight to the base Draw.
        /// </summary>
        public void Draw_HPCheck(AldeRen.EBrkType _type)
        {
            Draw( _type);
        }


	}
}
