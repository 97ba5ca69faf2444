/*
 * Holds the strengthening rows for levels 0 to 10, each with a stone item id and two bonus values,
 * per and ba. Get looks up a row by level and returns null when none matches.
 */
using UnityEngine;

/// <summary>
/// 装备强化 强化石和属性加成
/// </summary>
public class Data_Stren : Singleton<Data_Stren>
{
    /// <summary>
    /// Only the first 11 of the 20 slots are filled; the rest stay null, so Get(11) and above
    /// return null.
    /// </summary>
    public StrenBasic[] data;

    public Data_Stren()
    {
        Init();
    }

    public StrenBasic Get(int id)
    {
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null && data[i].level == id)
            {
                return data[i];
            }
        }
        return null;
    }

    void Init()
    {
        data = new StrenBasic[20];
        int index = 0;
        StrenBasic tempData = null;
        // Level 0 is an all-zero row: no stone and no bonus.
        tempData = new StrenBasic() { level = 0, stone = 0, per = 0f, ba = 0 }; data[index++] = tempData;
        // From level 1 the values grow linearly: stone = 202400 + level, per = 0.1 × level, ba = 2
        // × level. Level 5 gives 202405, 0.5 and 10.
        tempData = new StrenBasic() { level = 1, stone = 202401, per = 0.1f, ba = 2 }; data[index++] = tempData;
        tempData = new StrenBasic() { level = 2, stone = 202402, per = 0.2f, ba = 4 }; data[index++] = tempData;
        tempData = new StrenBasic() { level = 3, stone = 202403, per = 0.3f, ba = 6 }; data[index++] = tempData;
        tempData = new StrenBasic() { level = 4, stone = 202404, per = 0.4f, ba = 8 }; data[index++] = tempData;
        tempData = new StrenBasic() { level = 5, stone = 202405, per = 0.5f, ba = 10 }; data[index++] = tempData;
        tempData = new StrenBasic() { level = 6, stone = 202406, per = 0.6f, ba = 12 }; data[index++] = tempData;
        tempData = new StrenBasic() { level = 7, stone = 202407, per = 0.7f, ba = 14 }; data[index++] = tempData;
        tempData = new StrenBasic() { level = 8, stone = 202408, per = 0.8f, ba = 16 }; data[index++] = tempData;
        tempData = new StrenBasic() { level = 9, stone = 202409, per = 0.9f, ba = 18 }; data[index++] = tempData;
        tempData = new StrenBasic() { level = 10, stone = 202410, per = 1f, ba = 20 }; data[index++] = tempData;
    }
}
