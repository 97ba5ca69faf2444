using UnityEngine;

public enum SkillTipsMenu
{
    normal,
    heroTemp,
}

public class SkillUnit
{
    public int id;
    public int playType;
    public float x;
    public float y;
}
