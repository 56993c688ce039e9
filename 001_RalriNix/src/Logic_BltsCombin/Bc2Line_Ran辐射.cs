/*
 * Moves the boss along a scripted path. Draw first lets fBufferTime, summed from MovTimeHlp.TElps,
 * reach 2. It then steps MoveBossTo120_120 on each call until the boss reaches (80, 60), and only
 * after that runs Round_1 while fTimes_26_A is below 6.5. The Round methods split their clock into
 * four windows; each window draws its random speeds once and moves Game1.BossPtc while a position
 * bound holds. Init must run before Draw, since it allocates the array the approach reads.
 */
using RalriNix._00_Hlp.Effect2D.Ptc;
using AldeRen;
using Microsoft.Xna.Framework;

namespace RalriNix.Logic_BltsCombin
{
	class Bc2Line_Ran辐射
	{
        /// <summary>
        /// One laser particle whose Pos[0] carries the boss toward v2End; a null slot means the
        /// approach has not started.
        /// </summary>
        Ptc2D_Laser[] p;
		private Vector2 v2End;
		private float fTempX;
		private float fTempY;
		private float fRotationTemp;

		private float fTimes_26_A;
		private float fTimes_26_B;
		/// <summary>
		/// Window speeds, where zero means not drawn yet; the first frame inside a window fills its
		/// X and Y pair, which then stays fixed until Init.
		/// </summary>
		private float fRanAmendX26_1_A;
		private float fRanAmendY26_1_A;
		private float fRanAmendX26_2_A;
		private float fRanAmendY26_2_A;
		private float fRanAmendX26_3_A;
		private float fRanAmendY26_3_A;
		private float fRanAmendX26_4_A;
		private float fRanAmendY26_4_A;
		private float fRanAmendX26_1_B;
		private float fRanAmendY26_1_B;
		private float fRanAmendX26_2_B;
		private float fRanAmendY26_2_B;
		private float fRanAmendX26_3_B;
		private float fRanAmendY26_3_B;
		private float fRanAmendX26_4_B;
		private float fRanAmendY26_4_B;

		private float fBufferTime;
		private const float fBufferTimeLimit = 2;

		private bool isMove120_120_Over;


		private void Round_1()
		{
			// The windows are 0.5–2, 2–3.5, 3.5–5 and 5–6.5. Here the X speed is drawn negative,
			// so subtracting it moves the boss right by 90–110 per unit of TElps while Y grows by
			// 360–440, as long as Y is at most 420.
			if ( fTimes_26_A >= 0.5f && fTimes_26_A < 2 )
			{
				if ( fRanAmendX26_1_A == 0 )
				{
					fRanAmendX26_1_A = RanHlp.Flt( -110, -90 );
					fRanAmendY26_1_A = RanHlp.Flt( 360, 440 );
				}
				if ( Game1.BossPtc.FBossPosY <= 420 )
				{
					Game1.BossPtc.FBossPosX -= MovTimeHlp.TElps * fRanAmendX26_1_A;
					Game1.BossPtc.FBossPosY += MovTimeHlp.TElps * fRanAmendY26_1_A;
                }
			}
			else if ( fTimes_26_A >= 2 && fTimes_26_A < 3.5f )
			{
				// Windows 2 to 4 step by Cfg.ItvPlus rather than TElps: X up and Y down while X is
				// at most 420, then both down while Y is at least 60, then X down and Y up while X
				// is at least 60.
				if ( fRanAmendX26_2_A == 0 )
				{
					fRanAmendX26_2_A = RanHlp.Flt( 360, 440 );
					fRanAmendY26_2_A = RanHlp.Flt( 90, 110 );
				}
				if ( Game1.BossPtc.FBossPosX <= 420 )
				{
					Game1.BossPtc.FBossPosX += Cfg.ItvPlus * fRanAmendX26_2_A;
					Game1.BossPtc.FBossPosY -= Cfg.ItvPlus * fRanAmendY26_2_A;
                }
			}
			else if ( fTimes_26_A >= 3.5f && fTimes_26_A < 5 )
			{
				if ( fRanAmendX26_3_A == 0 )
				{
					fRanAmendX26_3_A = RanHlp.Flt( 72, 88 );
					fRanAmendY26_3_A = RanHlp.Flt( 360, 440 );
				}
				if ( Game1.BossPtc.FBossPosY >= 60 )
				{
					Game1.BossPtc.FBossPosX -= Cfg.ItvPlus * fRanAmendX26_3_A;
					Game1.BossPtc.FBossPosY -= Cfg.ItvPlus * fRanAmendY26_3_A;
                }
			}
			else if ( fTimes_26_A >= 5 && fTimes_26_A < 6.5f )
			{
				if ( fRanAmendX26_4_A == 0 )
				{
					fRanAmendX26_4_A = RanHlp.Flt( 360, 440 );
					fRanAmendY26_4_A = RanHlp.Flt( 54, 66 );
				}
				if ( Game1.BossPtc.FBossPosX >= 60 )
				{
					Game1.BossPtc.FBossPosX -= Cfg.ItvPlus * fRanAmendX26_4_A;
					Game1.BossPtc.FBossPosY += Cfg.ItvPlus * fRanAmendY26_4_A;
                }
			}
		}
		/// <summary>
		/// Same pattern as Round_1 on the B fields and fTimes_26_B, but every window steps by
		/// MovTimeHlp.TElps.
		/// </summary>
		private void Round_2()
		{
			if ( fTimes_26_B >= 0.5f && fTimes_26_B < 2 )
			{
				if ( fRanAmendX26_1_B == 0 )
				{
					fRanAmendX26_1_B = RanHlp.Flt( -110, -90 );
					fRanAmendY26_1_B = RanHlp.Flt( 360, 440 );
				}
				if ( Game1.BossPtc.FBossPosY <= 420 )
				{
					Game1.BossPtc.FBossPosX -= MovTimeHlp.TElps * fRanAmendX26_1_B;
					Game1.BossPtc.FBossPosY += MovTimeHlp.TElps * fRanAmendY26_1_B;
				}
			}
			else if ( fTimes_26_B >= 2 && fTimes_26_B < 3.5f )
			{
				if ( fRanAmendX26_2_B == 0 )
				{
					fRanAmendX26_2_B = RanHlp.Flt( 360, 440 );
					fRanAmendY26_2_B = RanHlp.Flt( 90, 110 );
				}
				if ( Game1.BossPtc.FBossPosX <= 420 )
				{
					Game1.BossPtc.FBossPosX += MovTimeHlp.TElps * fRanAmendX26_2_B;
					Game1.BossPtc.FBossPosY -= MovTimeHlp.TElps * fRanAmendY26_2_B;
				}
			}
			else if ( fTimes_26_B >= 3.5f && fTimes_26_B < 5 )
			{
				if ( fRanAmendX26_3_B == 0 )
				{
					fRanAmendX26_3_B = RanHlp.Flt( 72, 88 );
					fRanAmendY26_3_B = RanHlp.Flt( 360, 440 );
				}
				if ( Game1.BossPtc.FBossPosY >= 60 )
				{
					Game1.BossPtc.FBossPosX -= MovTimeHlp.TElps * fRanAmendX26_3_B;
					Game1.BossPtc.FBossPosY -= MovTimeHlp.TElps * fRanAmendY26_3_B;
				}
			}
			else if ( fTimes_26_B >= 5 && fTimes_26_B < 6.5f )
			{
				if ( fRanAmendX26_4_B == 0 )
				{
					fRanAmendX26_4_B = RanHlp.Flt( 360, 440 );
					fRanAmendY26_4_B = RanHlp.Flt( 54, 66 );
				}
				if ( Game1.BossPtc.FBossPosX >= 60 )
				{
					Game1.BossPtc.FBossPosX -= MovTimeHlp.TElps * fRanAmendX26_4_B;
					Game1.BossPtc.FBossPosY += MovTimeHlp.TElps * fRanAmendY26_4_B;
				}
			}
		}
		public void Init()
		{
			fTimes_26_A = 0;
			fTimes_26_B = 0;
			fRanAmendX26_1_A = 0;
			fRanAmendY26_1_A = 0;
			fRanAmendX26_2_A = 0;
			fRanAmendY26_2_A = 0;
			fRanAmendX26_3_A = 0;
			fRanAmendY26_3_A = 0;
			fRanAmendX26_4_A = 0;
			fRanAmendY26_4_A = 0;
			fRanAmendX26_1_B = 0;
			fRanAmendY26_1_B = 0;
			fRanAmendX26_2_B = 0;
			fRanAmendY26_2_B = 0;
			fRanAmendX26_3_B = 0;
			fRanAmendY26_3_B = 0;
			fRanAmendX26_4_B = 0;
			fRanAmendY26_4_B = 0;

			fBufferTime = 0;
			isMove120_120_Over = false;

			// A fresh array leaves p[0] null, so the next approach recomputes its heading from
			// wherever the boss is.
			p = new Ptc2D_Laser[1];
		}
		public void Draw()
		{
			if ( fBufferTime < fBufferTimeLimit )
			{
				fBufferTime += MovTimeHlp.TElps;
				return;
			}
			else
			{
				if ( isMove120_120_Over == false )
				{
					if ( MoveBossTo120_120() ) isMove120_120_Over = true;
					else return;
				}
				// fTimes_26_A keeps growing past 6.5, after which Round_1 is no longer called
				// until Init resets the clock.
				if ( fTimes_26_A >= 0 && fTimes_26_A < 6.5f ) Round_1();
				fTimes_26_A += MovTimeHlp.TElps;
			}
		}
		private bool MoveBossTo120_120()
		{
			if ( p[ 0 ] == null )
			{
				v2End.X = 80;
				v2End.Y = 60;
				fTempX = v2End.X - Game1.BossPtc.FBossPosX;
				fTempY = v2End.Y - Game1.BossPtc.FBossPosY;
				// The heading is atan(dx / dy). For a boss at (200, 300) that is atan(-120 / -240)
				// ≈ 0.464. A zero dy makes the ratio infinite and the heading ±π/2.
				fRotationTemp = (float)( System.Math.Atan( (double)( fTempX / fTempY ) ) );
				p[ 0 ] = new Ptc2D_Laser( Game1.BossPtc.FBossPosX, Game1.BossPtc.FBossPosY, fRotationTemp, 1 );
			}
			// Arrival is judged on X alone, within 5 of 80. Move is used when the target lies at a
			// smaller Y than the boss's FBossPosY, and Move2 otherwise, both at TElps·20.
			if ( p[0].Pos[0].X + 5 < v2End.X || p[0].Pos[0].X - 5 > v2End.X )
			{
				if ( v2End.Y - Game1.BossPtc.FBossPosY < 0f ) p[ 0 ].Move( MovTimeHlp.TElps * 20 );
				else p[ 0 ].Move2( MovTimeHlp.TElps * 20 );

				Game1.BossPtc.PBoss = p[ 0 ].Pos[ 0 ];
				return false;
			}
			else
			{
				// Snapping to v2End gives the rounds a fixed starting point.
				Game1.BossPtc.PBoss = v2End;
				return true;
			}
		}
	}
}
