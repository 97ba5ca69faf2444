/*
 * Honour record holding a level, its experience, and a cap of 100.
 */
using UnityEngine;

public class HeroHonourBasic : BasicAtt{
	public const int MAX_HONOUR = 100;
	public int honour;
	public int honourExp;
}
