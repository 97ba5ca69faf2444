/*
 * Hero collection entry whose method code 1 or 2 picks an acquisition text; any other code shows
 * unopened.
 */
using UnityEngine;

public class HeroCollectionVo :BasicAtt{
	public int id;
	public HERO_PROF prof;
	public string describe;
	public int method;

	public string GetMethodStr(){
		string s = "";
		switch (method)
		{
		case 1:		s = "获得途径：酒馆招募";break;
		case 2:		s = "获得途径：任务获得";break;
		default:	s = "获得途径：未开放";break;
		}
		return s;
	}
}
