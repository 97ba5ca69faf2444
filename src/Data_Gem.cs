/// <summary>
/// 宝石数据
/// </summary>
public class Data_Gem : Singleton<Data_Gem>
{
    /// <summary>
    /// 200-slot table; Init fills the first 25 and the rest stay null.
    /// </summary>
    public GemBasic[] data;

    /// <summary>
    /// Filling the table in the constructor means Get works as soon as the singleton exists.
    /// </summary>
    public Data_Gem()
    {
        Init();
    }

    /// <summary>
    /// Linear scan returning the first non-null gem whose type code matches, or null. For example,
    /// Get(110303) returns the entry with armor 120, while an unlisted code such as 110106 returns
    /// null.
    /// </summary>
    public GemBasic Get(int type)
    {
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null)
            {
                if (data[i].type == type)
                {
                    return data[i];
                }
            }
        }
        return null;
    }

    void Init()
    {
        // Fixed capacity: more than 200 entries would throw IndexOutOfRangeException at
        // data[index++].
        data = new GemBasic[200];
        int index = 0;
        GemBasic item;
        // Five groups of five codes, with the last two digits running 01 to 05. Each entry sets a
        // single stat, whose value doubles at each step (here 750 up to 12000). Fields left unset
        // keep GemBasic's defaults.
        item = new GemBasic { type = 110101, hp_lim = 750 }; data[index++] = item;
        item = new GemBasic { type = 110102, hp_lim = 1500 }; data[index++] = item;
        item = new GemBasic { type = 110103, hp_lim = 3000 }; data[index++] = item;
        item = new GemBasic { type = 110104, hp_lim = 6000 }; data[index++] = item;
        item = new GemBasic { type = 110105, hp_lim = 12000 }; data[index++] = item;

        // The fourth and fifth digits of the code change by group (02 strength, 03 armor, 04
        // magic, 05 resist). Each of these groups runs 30, 60, 120, 240, 480.
        item = new GemBasic { type = 110201, strength = 30 }; data[index++] = item;
        item = new GemBasic { type = 110202, strength = 60 }; data[index++] = item;
        item = new GemBasic { type = 110203, strength = 120 }; data[index++] = item;
        item = new GemBasic { type = 110204, strength = 240 }; data[index++] = item;
        item = new GemBasic { type = 110205, strength = 480 }; data[index++] = item;

        item = new GemBasic { type = 110301, armor = 30 }; data[index++] = item;
        item = new GemBasic { type = 110302, armor = 60 }; data[index++] = item;
        item = new GemBasic { type = 110303, armor = 120 }; data[index++] = item;
        item = new GemBasic { type = 110304, armor = 240 }; data[index++] = item;
        item = new GemBasic { type = 110305, armor = 480 }; data[index++] = item;

        item = new GemBasic { type = 110401, magic = 30 }; data[index++] = item;
        item = new GemBasic { type = 110402, magic = 60 }; data[index++] = item;
        item = new GemBasic { type = 110403, magic = 120 }; data[index++] = item;
        item = new GemBasic { type = 110404, magic = 240 }; data[index++] = item;
        item = new GemBasic { type = 110405, magic = 480 }; data[index++] = item;

        item = new GemBasic { type = 110501, resist = 30 }; data[index++] = item;
        item = new GemBasic { type = 110502, resist = 60 }; data[index++] = item;
        item = new GemBasic { type = 110503, resist = 120 }; data[index++] = item;
        item = new GemBasic { type = 110504, resist = 240 }; data[index++] = item;
        item = new GemBasic { type = 110505, resist = 480 }; data[index++] = item;
    }
}
