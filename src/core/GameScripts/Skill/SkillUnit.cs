/*
 * Declares the skill tips menu modes and a skill's play settings.
 */
using UnityEngine;

public enum SkillTipsMenu
{
    normal,
    heroTemp,
    equip,
    takeon,
}

public class SkillUnit
{
    public int id;
    public int playType;
    public float x;
    public float y;
}
