/*
 * Plain record pairing an id with a stuff id.
 */
using UnityEngine;

public class HeroHonourStuff {
	public int id;
	public int stuffid;
}
