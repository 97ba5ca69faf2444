/*
 * Holds a gem's type and five stat bonuses; Describe turns the positive bonuses into display text.
 */
using UnityEngine;

public class GemBasic
{
    public int type;
    public int hp_lim;
    public int strength;
    public int armor;
    public int magic;
    public int resist;

    /// <summary>
    /// Adds "+value" and a label for each positive stat in a fixed order. With hp_lim 50 and armor
    /// 10 it produces two entries; if no stat is positive it returns an empty string.
    /// </summary>
    public string Describe()
    {
        string s = "";
        if (hp_lim > 0)
            s += "+" + hp_lim + "生命";
        if (strength > 0)
            s += "+" + strength + "力量";
        if (armor > 0)
            s += "+" + armor + "护甲";
        if (magic > 0)
            s += "+" + magic + "魔法";
        if (resist > 0)
            s += "+" + resist + "抗性";
        return s;
    }
}
