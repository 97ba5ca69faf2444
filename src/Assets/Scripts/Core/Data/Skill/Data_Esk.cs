/*
 * Builds a fixed table of active-skill records when the singleton is constructed and answers
 * lookups against it. Init fills the first 22 slots of a 200-slot array, and every other slot
 * stays null. Get scans that array for a matching type. GetList copies the non-null entries into a
 * list on its first call and caches it. Because of that cache, anything written into data after
 * the first GetList call never appears in the list.
 */
using System.Collections.Generic;

/// <summary>
/// 主动技能表
/// </summary>
public class Data_Esk : Singleton<Data_Esk>
{
    /// <summary>
    /// 200 slots, of which Init fills indexes 0 to 21; both readers skip the null slots past that.
    /// </summary>
    public EskBasic[] data;
    /// <summary>
    /// Stays null until the first GetList call, then holds the one cached list returned from then
    /// on.
    /// </summary>
    List<EskBasic> list;

    public Data_Esk()
    {
        Init();
    }

    /// <summary>
    /// Linear scan that returns the first non-null record whose type matches, or null when none
    /// does. For example, Get(12) returns the record with icon 2301, and Get(0) or Get(23) returns
    /// null, so callers must check the result.
    /// </summary>
    public EskBasic Get(int type)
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

    public List<EskBasic> GetList()
    {
        // The null check means the list is built once. Every caller gets the same List instance,
        // so adding to or removing from it changes what all later callers see.
        if (list == null)
        {
            list = new List<EskBasic>();
            // The list follows array order, which is the insertion order in Init (types 1 to 22).
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] != null)
                {
                    list.Add(data[i]);
                }
            }
        }
        return list;
    }

    void Init()
    {
        // Fixed capacity: more than 200 entries would make data[index++] throw
        // IndexOutOfRangeException.
        data = new EskBasic[200];
        int index = 0;
        EskBasic item;
        // In every row, ids holds three numbers that share the icon's last two digits, with
        // hundreds digits 1, 2 and 3, so the icon always equals ids[2]. For example, type 5 has
        // icon 1305 and ids 1105, 1205, 1305.
        item = new EskBasic
        {
            type = 1,
            icon = 1301,
            name = "重斩",
            ids = new int[] { 1101, 1201, 1301 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 2,
            icon = 1302,
            name = "暗影飞刃",
            ids = new int[] { 1102, 1202, 1302 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 3,
            icon = 1303,
            name = "御剑决",
            ids = new int[] { 1103, 1203, 1303 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 4,
            icon = 1304,
            name = "吸血",
            ids = new int[] { 1104, 1204, 1304 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 5,
            icon = 1305,
            name = "银光落刃",
            ids = new int[] { 1105, 1205, 1305 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 6,
            icon = 1306,
            name = "诅咒之爪",
            ids = new int[] { 1106, 1206, 1306 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 7,
            icon = 1307,
            name = "毒龙蚀天",
            ids = new int[] { 1107, 1207, 1307 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 8,
            icon = 1308,
            name = "卸甲斩",
            ids = new int[] { 1108, 1208, 1308 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 9,
            icon = 1309,
            name = "天罚",
            ids = new int[] { 1109, 1209, 1309 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 10,
            icon = 1310,
            name = "天崩地裂",
            ids = new int[] { 1110, 1210, 1310 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 11,
            icon = 1311,
            name = "未日审判",
            ids = new int[] { 1111, 1211, 1311 },
        }; data[index++] = item;

        // Type numbering continues from 12, but icon and ids switch to leading digit 2 and restart
        // their last two digits at 01.
        item = new EskBasic
        {
            type = 12,
            icon = 2301,
            name = "星爆术",
            ids = new int[] { 2101, 2201, 2301 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 13,
            icon = 2302,
            name = "酸蚀之泉",
            ids = new int[] { 2102, 2202, 2302 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 14,
            icon = 2303,
            name = "天雷闪",
            ids = new int[] { 2103, 2203, 2303 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 15,
            icon = 2304,
            name = "风卷残云",
            ids = new int[] { 2104, 2204, 2304 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 16,
            icon = 2305,
            name = "熔火冲击",
            ids = new int[] { 2105, 2205, 2305 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 17,
            icon = 2306,
            name = "冰锥术",
            ids = new int[] { 2106, 2206, 2306 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 18,
            icon = 2307,
            name = "亡魂诅咒",
            ids = new int[] { 2107, 2207, 2307 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 19,
            icon = 2308,
            name = "焚天烈炎",
            ids = new int[] { 2108, 2208, 2308 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 20,
            icon = 2309,
            name = "漫天霜雪",
            ids = new int[] { 2109, 2209, 2309 },
        }; data[index++] = item;
        item = new EskBasic
        {
            type = 21,
            icon = 2310,
            name = "地狱烈炎",
            ids = new int[] { 2110, 2210, 2310 },
        }; data[index++] = item;
        // Last entry; index ends at 22, so slots 22 to 199 remain null.
        item = new EskBasic
        {
            type = 22,
            icon = 2311,
            name = "末日风暴",
            ids = new int[] { 2111, 2211, 2311 },
        }; data[index++] = item;
    }
}
