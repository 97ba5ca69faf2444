/*
 * Holds the order table: one row per level with an order count and a reward multiplier, filled by
 * Init from the constructor. Get walks the array in order and returns the first row whose lev
 * matches, or null if none does.
 */
using UnityEngine;

/// <summary>
/// 订单 订单数量和奖励倍率
/// </summary>
public class Data_Order : Singleton<Data_Order>
{
    /// <summary>
    /// Has 26 slots, but Init fills only the first 16, so indices 16 to 25 stay null and every
    /// lookup has to skip them.
    /// </summary>
    public OrderBasic[] data;

    public Data_Order()
    {
        Init();
    }

    /// <summary>
    /// Scans by lev, not by array position. Levels run from 1 to 16, so Get(0) and Get(17) both
    /// return null and callers must handle that.
    /// </summary>
    public OrderBasic Get(int id)
    {
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null && data[i].lev == id)
            {
                return data[i];
            }
        }
        return null;
    }

    void Init()
    {
        data = new OrderBasic[26];
        int index = 0;
        OrderBasic tempData = null;
        // num follows lev/2 + 2 (integer division) capped at 8, and award follows 1 + 0.1 × lev.
        // For example, lev 7 gives num 5 and award 1.7. From lev 12 on, num stays at 8 while award
        // keeps rising.
        tempData = new OrderBasic() { lev = 1, num = 2, award = 1.1f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 2, num = 3, award = 1.2f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 3, num = 3, award = 1.3f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 4, num = 4, award = 1.4f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 5, num = 4, award = 1.5f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 6, num = 5, award = 1.6f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 7, num = 5, award = 1.7f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 8, num = 6, award = 1.8f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 9, num = 6, award = 1.9f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 10, num = 7, award = 2f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 11, num = 7, award = 2.1f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 12, num = 8, award = 2.2f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 13, num = 8, award = 2.3f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 14, num = 8, award = 2.4f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 15, num = 8, award = 2.5f }; data[index++] = tempData;
        tempData = new OrderBasic() { lev = 16, num = 8, award = 2.6f }; data[index++] = tempData;
    }
}
