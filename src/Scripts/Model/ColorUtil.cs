/*
 * Maps quality indices, target types and levels to display colors, either as 0xRRGGBB ints or as
 * "#rrggbb" strings; unknown inputs fall back to white.
 */
using UnityEngine;

public class ColorUtil {
	/// <summary> 白 绿 蓝 紫 橙 红 </summary>
	public static int GetColor(int colorType){
		// GetColor and GetColorStr share indices 0 to 5 with identical values, so a change to one
		// belongs in the other.
		switch (colorType)
		{
		case 0: return 0xffffff;
		case 1: return 0x00ff00;
		case 2: return 0X00a2ff;  
		case 3: return 0Xff00ff;  
		case 4: return 0Xffba00;
		case 5: return 0Xff0000; 
		default:return 0xffffff;
		}
	}

	public static string GetColorStr(int colorType){
		switch (colorType)
		{
		case 0: return "#ffffff";
		case 1: return "#00ff00";
		case 2: return "#00a2ff";  
		case 3: return "#ff00ff";  
		case 4: return "#ffba00";
		case 5: return "#ff0000"; 
		default:return "#ffffff";
		}
	}


	/// <summary>
	/// Uses the same first four colors as GetColorStr.
	/// </summary>
	public static string SkillColor(int quality){//绿-蓝-紫
		switch(quality){
		case 0: return "#ffffff";
		case 1: return "#00ff00";
		case 2: return "#00a2ff";  
		case 3: return "#ff00ff"; 
		default:return "#ffffff";
		}
	}

	/// <summary>敌方单体-敌方全体</summary>
	public static string TargetColor(TARGET_TYPE type){
		switch(type){
		case TARGET_TYPE.enemyRand: return "#6CF3F1";
		case TARGET_TYPE.enemyAll: return "#F36BEC";
		default:return "#ffffff";
		}
	}

	/// <summary>1紫-2橙-3红
	/// </summary>
	public static string BadgeColor(int quality){
		switch(quality){
		case 1: return "#ff00ff";
		case 2: return "#ffba00";
		case 3: return "#ff0000";
		default:return "#ffffff";
		}
	}

	/// <summary>
	/// Thresholds are exclusive upper bounds: level 8 is white, 9 is green, 50 is purple, and 115
	/// and above is red; the yellow #ffff00 for 90 to 114 appears nowhere else here.
	/// </summary>
	public static string PkLvColor(int level){
		if(level < 9) {
			return "#ffffff";
		}
		if(level < 21) {
			return "#00ff00";
		}
		if(level < 41) {
			return "#00a2ff";
		}
		if(level < 65) {
			return "#ff00ff";
		}
		if(level < 90) {
			return "#ffba00";
		}
		if(level < 115) {
			return "#ffff00";
		}
		return "#ff0000";
	}
}
