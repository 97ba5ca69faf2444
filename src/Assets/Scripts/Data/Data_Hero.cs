/*
 * Fixed table of base stats for the twelve heroes, ids 1001 to 1012, filled in the constructor and
 * reached through the singleton. Get scans the table for a matching id and returns null when none
 * is found. GetName wraps Get and returns an empty string for unknown ids, so callers can show the
 * result without a null check.
 */
using UnityEngine;

/// <summary>
/// 英雄数据
/// </summary>
public class Data_Hero : Singleton<Data_Hero>
{
    /// <summary>
    /// Has 22 slots of which Init fills 12; the other slots stay null, which Get skips.
    /// </summary>
    public HeroBasic[] data;

    public Data_Hero()
    {
        Init();
    }

    public HeroBasic Get(int id)
    {
        // A linear scan returns the first entry with that id; at most 22 slots are checked.
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null && data[i].id == id)
            {
                return data[i];
            }
        }
        return null;
    }

    public string GetName(int id)
    {
        // An unknown id gives an empty name rather than null.
        HeroBasic vo = Get(id);
        if (vo != null)
        {
            return vo.name;
        }
        return "";
    }

    void Init()
    {
        // Rows go into data[index++], so more than 22 rows would throw IndexOutOfRangeException;
        // the capacity must grow along with the rows.
        data = new HeroBasic[22];
        int index = 0;
        HeroBasic tempData = null;
        // Every hero here has the same talentid list, technic 5, crit_hit 0.05, crit_hurt 0.5 and
        // dodge 0.05; each has its own inborn id from 4001 to 4012, and heroes of the same
        // profession share a bodyid.
        tempData = new HeroBasic() { id = 1001, name = "影", describe = "影", icon = "1001", bodyid = "Assassin", prof = HERO_PROF.assassin, inborn = 4006, talentid = new int[] { 5101, 5111, 5121, 5131, 5141, 5151, 5161, 5171 }, strength = 12, armor = 8, magic = 8, resist = 8, agility = 18, technic = 5, hp_lim = 300, patk = 34, matk = 10, pdef = 14, mdef = 12, crit_hit = 0.05f, crit_hurt = 0.5f, dodge = 0.05f }; data[index++] = tempData;
        tempData = new HeroBasic() { id = 1002, name = "梅林", describe = "梅林", icon = "1002", bodyid = "Caster", prof = HERO_PROF.caster, inborn = 4004, talentid = new int[] { 5101, 5111, 5121, 5131, 5141, 5151, 5161, 5171 }, strength = 6, armor = 8, magic = 16, resist = 12, agility = 12, technic = 5, hp_lim = 300, patk = 12, matk = 34, pdef = 12, mdef = 25, crit_hit = 0.05f, crit_hurt = 0.5f, dodge = 0.05f }; data[index++] = tempData;
        tempData = new HeroBasic() { id = 1003, name = "格雷", describe = "格雷", icon = "1003", bodyid = "Guard", prof = HERO_PROF.guard, inborn = 4003, talentid = new int[] { 5101, 5111, 5121, 5131, 5141, 5151, 5161, 5171 }, strength = 10, armor = 18, magic = 6, resist = 14, agility = 8, technic = 5, hp_lim = 480, patk = 24, matk = 8, pdef = 32, mdef = 22, crit_hit = 0.05f, crit_hurt = 0.5f, dodge = 0.05f }; data[index++] = tempData;
        tempData = new HeroBasic() { id = 1004, name = "罗宾", describe = "罗宾", icon = "1004", bodyid = "Hunter", prof = HERO_PROF.hunter, inborn = 4002, talentid = new int[] { 5101, 5111, 5121, 5131, 5141, 5151, 5161, 5171 }, strength = 12, armor = 8, magic = 8, resist = 8, agility = 16, technic = 5, hp_lim = 320, patk = 32, matk = 12, pdef = 15, mdef = 12, crit_hit = 0.05f, crit_hurt = 0.5f, dodge = 0.05f }; data[index++] = tempData;
        tempData = new HeroBasic() { id = 1005, name = "巴尔", describe = "巴尔", icon = "1005", bodyid = "Barbarian", prof = HERO_PROF.barbarian, inborn = 4005, talentid = new int[] { 5101, 5111, 5121, 5131, 5141, 5151, 5161, 5171 }, strength = 18, armor = 10, magic = 4, resist = 8, agility = 12, technic = 5, hp_lim = 400, patk = 36, matk = 6, pdef = 18, mdef = 10, crit_hit = 0.05f, crit_hurt = 0.5f, dodge = 0.05f }; data[index++] = tempData;
        // Ids 1001 to 1006 cover each of the six professions exactly once.
        tempData = new HeroBasic() { id = 1006, name = "亚瑟", describe = "亚瑟", icon = "1006", bodyid = "Knight", prof = HERO_PROF.knight, inborn = 4001, talentid = new int[] { 5101, 5111, 5121, 5131, 5141, 5151, 5161, 5171 }, strength = 14, armor = 14, magic = 6, resist = 10, agility = 10, technic = 5, hp_lim = 420, patk = 30, matk = 10, pdef = 25, mdef = 15, crit_hit = 0.05f, crit_hurt = 0.5f, dodge = 0.05f }; data[index++] = tempData;
        // Ids 1007 to 1012 repeat the six professions with larger stats: hp_lim is exactly 1.3
        // times its counterpart (300 becomes 390), and the other stats are about 1.3 times with
        // the fraction dropped (patk 34 × 1.3 = 44.2 becomes 44).
        tempData = new HeroBasic() { id = 1007, name = "夜刃", describe = "夜刃", icon = "1007", bodyid = "Assassin", prof = HERO_PROF.assassin, inborn = 4012, talentid = new int[] { 5101, 5111, 5121, 5131, 5141, 5151, 5161, 5171 }, strength = 15, armor = 10, magic = 10, resist = 10, agility = 23, technic = 5, hp_lim = 390, patk = 44, matk = 13, pdef = 18, mdef = 15, crit_hit = 0.05f, crit_hurt = 0.5f, dodge = 0.05f }; data[index++] = tempData;
        tempData = new HeroBasic() { id = 1008, name = "艾琳", describe = "艾琳", icon = "1008", bodyid = "Caster", prof = HERO_PROF.caster, inborn = 4010, talentid = new int[] { 5101, 5111, 5121, 5131, 5141, 5151, 5161, 5171 }, strength = 7, armor = 10, magic = 20, resist = 15, agility = 15, technic = 5, hp_lim = 390, patk = 15, matk = 44, pdef = 15, mdef = 32, crit_hit = 0.05f, crit_hurt = 0.5f, dodge = 0.05f }; data[index++] = tempData;
        tempData = new HeroBasic() { id = 1009, name = "雷欧", describe = "雷欧", icon = "1009", bodyid = "Guard", prof = HERO_PROF.guard, inborn = 4009, talentid = new int[] { 5101, 5111, 5121, 5131, 5141, 5151, 5161, 5171 }, strength = 13, armor = 23, magic = 7, resist = 18, agility = 10, technic = 5, hp_lim = 624, patk = 31, matk = 10, pdef = 41, mdef = 28, crit_hit = 0.05f, crit_hurt = 0.5f, dodge = 0.05f }; data[index++] = tempData;
        tempData = new HeroBasic() { id = 1010, name = "阿尔忒弥斯", describe = "阿尔忒弥斯", icon = "1010", bodyid = "Hunter", prof = HERO_PROF.hunter, inborn = 4008, talentid = new int[] { 5101, 5111, 5121, 5131, 5141, 5151, 5161, 5171 }, strength = 15, armor = 10, magic = 10, resist = 10, agility = 20, technic = 5, hp_lim = 416, patk = 41, matk = 15, pdef = 19, mdef = 15, crit_hit = 0.05f, crit_hurt = 0.5f, dodge = 0.05f }; data[index++] = tempData;
        tempData = new HeroBasic() { id = 1011, name = "格罗姆", describe = "格罗姆", icon = "1011", bodyid = "Barbarian", prof = HERO_PROF.barbarian, inborn = 4011, talentid = new int[] { 5101, 5111, 5121, 5131, 5141, 5151, 5161, 5171 }, strength = 23, armor = 13, magic = 5, resist = 10, agility = 15, technic = 5, hp_lim = 520, patk = 46, matk = 7, pdef = 23, mdef = 13, crit_hit = 0.05f, crit_hurt = 0.5f, dodge = 0.05f }; data[index++] = tempData;
        tempData = new HeroBasic() { id = 1012, name = "兰斯洛特", describe = "兰斯洛特", icon = "1012", bodyid = "Knight", prof = HERO_PROF.knight, inborn = 4007, talentid = new int[] { 5101, 5111, 5121, 5131, 5141, 5151, 5161, 5171 }, strength = 18, armor = 18, magic = 7, resist = 13, agility = 13, technic = 5, hp_lim = 546, patk = 39, matk = 13, pdef = 32, mdef = 19, crit_hit = 0.05f, crit_hurt = 0.5f, dodge = 0.05f }; data[index++] = tempData;
    }
}
