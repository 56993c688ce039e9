/*
 * Random helpers built on one shared System.Random g. They cover integer and float ranges, a
 * coin-flip choice between two ranges, random vectors, and shuffles of arrays and lists.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;

namespace AldeRen
{
	public static class RanHlp
	{
		public static System.Random 
			g = GenerateNewRanGenerator();

		// Create RanGenerator
		static Vector2 tmp;
		public static Random GenerateNewRanGenerator()
		{
			// The tick count is cast to int, so its low 32 bits become the seed.
			return new System.Random((int)DateTime.Now.Ticks);
		}
		
		public static int Int(int _max)
		{
			// Upper bounds are exclusive: Int(5) returns 0 to 4.
			return g.Next(_max);
		}
		public static int Int(int _min, int _max)
		{
			return g.Next(_min, _max);
		}
		public static int Int(int _min1, int _max1, int _min2, int _max2)
		{
			return (float)g.NextDouble() < 0.5f ? g.Next(_min1, _max1) : g.Next(_min2, _max2);
		}



		public static float Flt(float _min, float _max)
		{
			// The result lies in [_min, _max); swapped bounds give a value in (_max, _min].
			return (float)g.NextDouble() * (_max - _min) + _min;
		}

		public static float Flt(float _min1, float _max1, float _min2, float _max2)
		{
			return (float)g.NextDouble() < 0.5f ? (float)g.NextDouble() * (_max1 - _min1) + _min1 : (float)g.NextDouble() * (_max2 - _min2) + _min2;
		}
		

		public static Vector2 V2(float _min, float _max)
		{
			return new Vector2(Flt(_min, _max), Flt(_min, _max));
		}
		public static Vector3 V3(float _min, float _max)
		{
			return new Vector3(Flt(_min, _max), Flt(_min, _max), Flt(_min, _max));
		} 

		public static int[] GetRandomInt(int[] num)
		{
			// Shuffles in place: the caller's array is changed and the same instance is returned.
			for (int i = 0; i < num.Length; i++)
			{
				int temp = num[i];
				int randomIndex = Int(0, num.Length);
				num[i] = num[randomIndex];
				num[randomIndex] = temp;
			}
			return num;
		}

		public static Vector2[] GetRandomV2(Vector2[] num)
		{
			for (int i = 0; i < num.Length; i++)
			{
				tmp = num[i];
				int randomIndex = Int(0, num.Length);
				num[i] = num[randomIndex];
				num[randomIndex] = tmp;
			}
			return num;
		}

		public static List<T> RandomSortList<T>(List<T> ListT)
		{
			// Uses its own new Random rather than g and builds a new list, so ListT is left
			// unchanged. Each item is inserted at a random position among the items already
			// placed.
			System.Random random = new System.Random();

			List<T> newList = new List<T>();
			foreach (T item in ListT)
			{
				newList.Insert(random.Next(newList.Count + 1), item);
			}
			return newList;
		}

	}
}
