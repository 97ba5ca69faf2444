/*
 * Holds the shop table: for each level, a slot count, a promotion reward and a sales speed-up, all
 * filled by Init from the constructor. Get returns the row whose lev matches, or null.
 */
using UnityEngine;

/// <summary>
/// 店铺 货架数量，促销奖励，销售加速
/// </summary>
public class Data_Shop : Singleton<Data_Shop>
{
    /// <summary>
    /// 17 of the 26 slots are filled (levels 0 to 16); the rest stay null.
    /// </summary>
    public ShopBasic[] data;

    public Data_Shop()
    {
        Init();
    }

    /// <summary>
    /// Level 0 has a row here, so Get(0) returns an all-zero row rather than null. Any level above
    /// 16 returns null.
    /// </summary>
    public ShopBasic Get(int id)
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
        data = new ShopBasic[26];
        int index = 0;
        ShopBasic tempData = null;
        // Level 0 zeroes every field and does not follow the formula of the later rows.
        tempData = new ShopBasic() { lev = 0, num = 0, award = 0f, speed = 0f }; data[index++] = tempData;
        // From level 1 on: num = lev/2 + 2 (integer division), award = 0.1 + 0.02 × lev, speed =
        // 0.03 × lev. For example, level 9 gives 6, 0.28 and 0.27. Unlike Data_Order, num has no
        // cap and reaches 10 at level 16.
        tempData = new ShopBasic() { lev = 1, num = 2, award = 0.12f, speed = 0.03f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 2, num = 3, award = 0.14f, speed = 0.06f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 3, num = 3, award = 0.16f, speed = 0.09f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 4, num = 4, award = 0.18f, speed = 0.12f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 5, num = 4, award = 0.2f, speed = 0.15f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 6, num = 5, award = 0.22f, speed = 0.18f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 7, num = 5, award = 0.24f, speed = 0.21f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 8, num = 6, award = 0.26f, speed = 0.24f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 9, num = 6, award = 0.28f, speed = 0.27f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 10, num = 7, award = 0.3f, speed = 0.3f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 11, num = 7, award = 0.32f, speed = 0.33f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 12, num = 8, award = 0.34f, speed = 0.36f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 13, num = 8, award = 0.36f, speed = 0.39f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 14, num = 9, award = 0.38f, speed = 0.42f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 15, num = 9, award = 0.4f, speed = 0.45f }; data[index++] = tempData;
        tempData = new ShopBasic() { lev = 16, num = 10, award = 0.42f, speed = 0.48f }; data[index++] = tempData;
    }
}
