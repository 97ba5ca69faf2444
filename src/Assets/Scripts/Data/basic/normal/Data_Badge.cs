/// <summary>
/// Holds the badge definitions: Init fills a 200-slot array with 30 BadgeBasic records when the
/// singleton is constructed, and Get and GetName look them up by id with a linear scan. Ids fall in
/// three quality bands: 1001 to 1006 at quality 1, 2001 to 2009 at quality 2 and 3001 to 3015 at
/// quality 3. snum grows tenfold per band (5, 50, 500). Each record pairs flat stat values with
/// matching po_ fractions, and Data_BadgeBox refers to these ids through its bid field.
/// </summary>
public class Data_Badge : Singleton<Data_Badge>
{
    /// <summary>
    /// Only the first 30 slots are filled and the remaining 170 stay null, which is why both
    /// lookups check for null before reading id.
    /// </summary>
    public BadgeBasic[] data;

    public Data_Badge()
    {
        Init();
    }

    /// <summary>
    /// Returns the first record whose id matches, or null when none does, so callers that read
    /// fields from the result must handle null.
    /// </summary>
    public BadgeBasic Get(int id)
    {
        for (int i = 0; i < data.Length; ++i)
        {
            if (data[i] != null && data[i].id == id)
                return data[i];
        }
        return null;
    }

    /// <summary>
    /// Same scan as Get but returns only the name. An unknown id gives an empty string instead of
    /// null, so callers can use the result as text without a null check.
    /// </summary>
    public string GetName(int id)
    {
        for (int i = 0; i < data.Length; ++i)
        {
            if (data[i] != null && data[i].id == id)
                return data[i].name;
        }
        return "";
    }

    /// <summary>
    /// Rows are written in ascending id order, and len advances once per row. Order matters only if
    /// an id were repeated, because the earlier row would then shadow the later one in both
    /// lookups.
    /// </summary>
    private void Init()
    {
        // Fixed capacity: a 201st row would throw IndexOutOfRangeException at data[len++].
        data = new BadgeBasic[200];

        int len = 0;
        BadgeBasic item;

        // Each quality 1 row raises a single stat, either hp_lim by 500 or one other stat by 20.
        // It pairs that with 0.01 on the same stat's po_ field and leaves every other field at
        // zero; for example 1001 sets hp_lim 500 and po_hp_lim 0.01.
        item = new BadgeBasic { id = 1001, name = "生命徽章", quality = 1, snum = 5, hp_lim = 500, strength = 0, armor = 0, magic = 0, resist = 0, agility = 0, po_hp_lim = 0.01f, po_strength = 0.00f, po_armor = 0.00f, po_magic = 0.00f, po_resist = 0.00f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 1002, name = "力量徽章", quality = 1, snum = 5, hp_lim = 0, strength = 20, armor = 0, magic = 0, resist = 0, agility = 0, po_hp_lim = 0.00f, po_strength = 0.01f, po_armor = 0.00f, po_magic = 0.00f, po_resist = 0.00f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 1003, name = "护甲徽章", quality = 1, snum = 5, hp_lim = 0, strength = 0, armor = 20, magic = 0, resist = 0, agility = 0, po_hp_lim = 0.00f, po_strength = 0.00f, po_armor = 0.01f, po_magic = 0.00f, po_resist = 0.00f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 1004, name = "魔法徽章", quality = 1, snum = 5, hp_lim = 0, strength = 0, armor = 0, magic = 20, resist = 0, agility = 0, po_hp_lim = 0.00f, po_strength = 0.00f, po_armor = 0.00f, po_magic = 0.01f, po_resist = 0.00f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 1005, name = "抗性徽章", quality = 1, snum = 5, hp_lim = 0, strength = 0, armor = 0, magic = 0, resist = 20, agility = 0, po_hp_lim = 0.00f, po_strength = 0.00f, po_armor = 0.00f, po_magic = 0.00f, po_resist = 0.01f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 1006, name = "敏捷徽章", quality = 1, snum = 5, hp_lim = 0, strength = 0, armor = 0, magic = 0, resist = 0, agility = 20, po_hp_lim = 0.00f, po_strength = 0.00f, po_armor = 0.00f, po_magic = 0.00f, po_resist = 0.00f, po_agility = 0.01f, };
        data[len++] = item;

        // Each quality 2 row combines two quality 1 bonuses at the same sizes, 500 for hp_lim or
        // 20 otherwise, with 0.01 on both matching po_ fields. For example 2001 equals 1001 plus
        // 1002: hp_lim 500, strength 20, and 0.01 on both po_hp_lim and po_strength.
        item = new BadgeBasic { id = 2001, name = "幻·神力徽章", quality = 2, snum = 50, hp_lim = 500, strength = 20, armor = 0, magic = 0, resist = 0, agility = 0, po_hp_lim = 0.01f, po_strength = 0.01f, po_armor = 0.00f, po_magic = 0.00f, po_resist = 0.00f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 2002, name = "幻·天命徽章", quality = 2, snum = 50, hp_lim = 500, strength = 0, armor = 20, magic = 0, resist = 0, agility = 0, po_hp_lim = 0.01f, po_strength = 0.00f, po_armor = 0.01f, po_magic = 0.00f, po_resist = 0.00f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 2003, name = "幻·凤凰徽章", quality = 2, snum = 50, hp_lim = 500, strength = 0, armor = 0, magic = 20, resist = 0, agility = 0, po_hp_lim = 0.01f, po_strength = 0.00f, po_armor = 0.00f, po_magic = 0.01f, po_resist = 0.00f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 2004, name = "幻·圣言徽章", quality = 2, snum = 50, hp_lim = 500, strength = 0, armor = 0, magic = 0, resist = 20, agility = 0, po_hp_lim = 0.01f, po_strength = 0.00f, po_armor = 0.00f, po_magic = 0.00f, po_resist = 0.01f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 2005, name = "幻·战神徽章", quality = 2, snum = 50, hp_lim = 0, strength = 20, armor = 0, magic = 20, resist = 0, agility = 0, po_hp_lim = 0.00f, po_strength = 0.01f, po_armor = 0.00f, po_magic = 0.01f, po_resist = 0.00f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 2006, name = "幻·幻魔徽章", quality = 2, snum = 50, hp_lim = 0, strength = 20, armor = 0, magic = 0, resist = 0, agility = 20, po_hp_lim = 0.00f, po_strength = 0.01f, po_armor = 0.00f, po_magic = 0.00f, po_resist = 0.00f, po_agility = 0.01f, };
        data[len++] = item;
        item = new BadgeBasic { id = 2007, name = "幻·守护徽章", quality = 2, snum = 50, hp_lim = 0, strength = 0, armor = 20, magic = 0, resist = 20, agility = 0, po_hp_lim = 0.00f, po_strength = 0.00f, po_armor = 0.01f, po_magic = 0.00f, po_resist = 0.01f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 2008, name = "幻·太虚徽章", quality = 2, snum = 50, hp_lim = 0, strength = 0, armor = 20, magic = 0, resist = 0, agility = 20, po_hp_lim = 0.00f, po_strength = 0.00f, po_armor = 0.01f, po_magic = 0.00f, po_resist = 0.00f, po_agility = 0.01f, };
        data[len++] = item;
        item = new BadgeBasic { id = 2009, name = "幻·原力徽章", quality = 2, snum = 50, hp_lim = 0, strength = 0, armor = 0, magic = 20, resist = 0, agility = 20, po_hp_lim = 0.00f, po_strength = 0.00f, po_armor = 0.00f, po_magic = 0.01f, po_resist = 0.00f, po_agility = 0.01f, };
        data[len++] = item;

        // Rows 3001 to 3009 repeat the stat pairs of 2001 to 2009 with the flat values doubled
        // (500 becomes 1000, 20 becomes 40). Their po_ fractions rise from 0.01 to 0.015.
        item = new BadgeBasic { id = 3001, name = "神·神力徽章", quality = 3, snum = 500, hp_lim = 1000, strength = 40, armor = 0, magic = 0, resist = 0, agility = 0, po_hp_lim = 0.015f, po_strength = 0.015f, po_armor = 0.00f, po_magic = 0.00f, po_resist = 0.00f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 3002, name = "神·天命徽章", quality = 3, snum = 500, hp_lim = 1000, strength = 0, armor = 40, magic = 0, resist = 0, agility = 0, po_hp_lim = 0.015f, po_strength = 0.00f, po_armor = 0.015f, po_magic = 0.00f, po_resist = 0.00f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 3003, name = "神·凤凰徽章", quality = 3, snum = 500, hp_lim = 1000, strength = 0, armor = 0, magic = 40, resist = 0, agility = 0, po_hp_lim = 0.015f, po_strength = 0.00f, po_armor = 0.00f, po_magic = 0.015f, po_resist = 0.00f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 3004, name = "神·圣言徽章", quality = 3, snum = 500, hp_lim = 1000, strength = 0, armor = 0, magic = 0, resist = 40, agility = 0, po_hp_lim = 0.015f, po_strength = 0.00f, po_armor = 0.00f, po_magic = 0.00f, po_resist = 0.015f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 3005, name = "神·战神徽章", quality = 3, snum = 500, hp_lim = 0, strength = 40, armor = 0, magic = 40, resist = 0, agility = 0, po_hp_lim = 0.00f, po_strength = 0.015f, po_armor = 0.00f, po_magic = 0.015f, po_resist = 0.00f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 3006, name = "神·幻魔徽章", quality = 3, snum = 500, hp_lim = 0, strength = 40, armor = 0, magic = 0, resist = 0, agility = 40, po_hp_lim = 0.00f, po_strength = 0.015f, po_armor = 0.00f, po_magic = 0.00f, po_resist = 0.00f, po_agility = 0.015f, };
        data[len++] = item;
        item = new BadgeBasic { id = 3007, name = "神·守护徽章", quality = 3, snum = 500, hp_lim = 0, strength = 0, armor = 40, magic = 0, resist = 40, agility = 0, po_hp_lim = 0.00f, po_strength = 0.00f, po_armor = 0.015f, po_magic = 0.00f, po_resist = 0.015f, po_agility = 0.00f, };
        data[len++] = item;
        item = new BadgeBasic { id = 3008, name = "神·太虚徽章", quality = 3, snum = 500, hp_lim = 0, strength = 0, armor = 40, magic = 0, resist = 0, agility = 40, po_hp_lim = 0.00f, po_strength = 0.00f, po_armor = 0.015f, po_magic = 0.00f, po_resist = 0.00f, po_agility = 0.015f, };
        data[len++] = item;
        item = new BadgeBasic { id = 3009, name = "神·原力徽章", quality = 3, snum = 500, hp_lim = 0, strength = 0, armor = 0, magic = 40, resist = 0, agility = 40, po_hp_lim = 0.00f, po_strength = 0.00f, po_armor = 0.00f, po_magic = 0.015f, po_resist = 0.00f, po_agility = 0.015f, };
        data[len++] = item;

        // Rows 3010 to 3015 use a different field set: patk, matk, pdef and mdef plus their po_
        // fractions. Each row gives two of the four a value of 200 and 0.015. These rows do not
        // assign hp_lim through po_agility, and the earlier rows do not assign the four attack and
        // defence fields, so each unassigned field keeps whatever default BadgeBasic gives it.
        item = new BadgeBasic { id = 3010, name = "神·四象徽章", quality = 3, snum = 500, patk = 200, matk = 0, pdef = 200, mdef = 0, po_patk = 0.015f, po_matk = 0.00f, po_pdef = 0.015f, po_mdef = 0.000f, };
        data[len++] = item;
        item = new BadgeBasic { id = 3011, name = "神·屠戮徽章", quality = 3, snum = 500, patk = 200, matk = 200, pdef = 0, mdef = 0, po_patk = 0.015f, po_matk = 0.015f, po_pdef = 0.000f, po_mdef = 0.000f, };
        data[len++] = item;
        item = new BadgeBasic { id = 3012, name = "神·黑月徽章", quality = 3, snum = 500, patk = 200, matk = 0, pdef = 0, mdef = 200, po_patk = 0.015f, po_matk = 0.00f, po_pdef = 0.000f, po_mdef = 0.015f, };
        data[len++] = item;
        item = new BadgeBasic { id = 3013, name = "神·修罗徽章", quality = 3, snum = 500, patk = 0, matk = 200, pdef = 200, mdef = 0, po_patk = 0.000f, po_matk = 0.015f, po_pdef = 0.015f, po_mdef = 0.000f, };
        data[len++] = item;
        item = new BadgeBasic { id = 3014, name = "神·暗影徽章", quality = 3, snum = 500, patk = 0, matk = 0, pdef = 200, mdef = 200, po_patk = 0.000f, po_matk = 0.00f, po_pdef = 0.015f, po_mdef = 0.015f, };
        data[len++] = item;
        item = new BadgeBasic { id = 3015, name = "神·魔力徽章", quality = 3, snum = 500, patk = 0, matk = 200, pdef = 0, mdef = 200, po_patk = 0.000f, po_matk = 0.015f, po_pdef = 0.000f, po_mdef = 0.015f, };
        data[len++] = item;
    }
}
