/*
 * Static hero definition: identity, display text, icon, body, inborn value, talents and
 * profession.
 */
using UnityEngine;

public class HeroBasic : BasicAtt {
	public int id;
	public string name = "";
	public string describe = "";
	public string icon = "";
	public string bodyid = "";
	public int inborn;
	public int[] talentid;
	public HERO_PROF prof;
}
