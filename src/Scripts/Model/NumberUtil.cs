/*
 * Formats numbers for display, using compact units and Roman numerals.
 */
using UnityEngine;

public class NumberUtil {
	public static string Wan(int value){
		// Rounds up: 123456 gives 13万, while 100000 itself stays as digits.
		if(value>100000) return Mathf.CeilToInt(value/10000f)+"万";
		return value.ToString();
	}
	/// <summary>
	/// Strict thresholds with truncating division: 25000 gives 25K, 10000 stays 10000, and 10000001
	/// gives 10M.
	/// </summary>
	public static string KMG(long value){
		if(value>10000000000L) return (value/(1000000000L))+"G";
		if(value>10000000L) return (value/(1000000L))+"M";
		if(value>10000L) return (value/(1000L))+"K";
		return value.ToString();
	}
	/// <summary> SPX单位换算 </summary>
	public static string ShortKMG(long value){
		// Inclusive thresholds: 1000 gives 1K, and 1999 also gives 1K.
		if(value>=1000000000L) return (value/(1000000000L))+"G";
		if(value>=1000000L) return (value/(1000000L))+"M";
		if(value>=1000L) return (value/(1000L))+"K";
		return value.ToString();
	}

	/// <summary>
	/// Only 1 to 20 map to numerals; other values print as digits.
	/// </summary>
	public static string RomanNumber(int value){
		switch (value)
		{
		case 1: return "I";
		case 2: return "II";
		case 3: return "III";
		case 4: return "IV";
		case 5: return "V";
		case 6: return "VI";
		case 7: return "VII";
		case 8: return "VIII";
		case 9: return "IX";
		case 10: return "X";
		case 11: return "XI";
		case 12: return "XII";
		case 13: return "XIII";
		case 14: return "XIV";
		case 15: return "XV";
		case 16: return "XVI";
		case 17: return "XVII";
		case 18: return "XVIII";
		case 19: return "XIX";
		case 20: return "XX";
		default: return value.ToString();
		}
	}
}
