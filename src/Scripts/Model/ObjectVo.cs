/*
 * Pairs an integer id with a Unity GameObject.
 */
using UnityEngine;

public class ObjectVo  {
	public int id;
	public GameObject obj;
}
