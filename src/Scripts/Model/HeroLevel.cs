/*
 * Holds the experience table for hero levels, indexed directly by level from 0 to 50.
 */
using UnityEngine;

public class HeroLevel : Singleton<HeroLevel> {
	public static int MAX_LEVEL = 50;
	/// <summary>
	/// There are 51 entries; levels 0 and 1 need nothing, and from level 10 each step is about 1.25
	/// times the last, e.g. 250 × 1.25 = 312.5, stored as 313.
	/// </summary>
	public static int[] LevelExp = {	0,
										0,
										10,
										20,
										30,
										60,
										100,
										160,
										200,
										250,
										313,
										391,
										489,
										611,
										764,
										955,
										1194,
										1493,
										1866,
										2333,
										2916,
										3645,
										4556,
										5695,
										7119,
										8899,
										11124,
										13905,
										17381,
										21726,
										27158,
										33948,
										42435,
										53044,
										66305,
										82881,
										103601,
										129501,
										161876,
										202345,
										252931,
										316164,
										395205,
										494006,
										617508,
										771885,
										964856,
										1206070,
										1507588,
										1884485,
										2355606
		};
	/// <summary>
	/// Out-of-range levels, such as 0 or 51, return 0.
	/// </summary>
	public static int GetExpLim(int level){
		if(0 < level && level < LevelExp.Length)
			return LevelExp[level];
		return 0;
	}
}
