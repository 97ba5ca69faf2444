/*
 * Builds a fixed table of building definitions and answers lookups by building type and level. The
 * constructor calls Init, which writes one BuildingBasic per type and level into consecutive array
 * slots. Each entry has a name and a gold value. From level 2 on, the weapon, armor and jewelry
 * rows also carry a list of StuffVo id and count pairs. Get scans the array in order and returns
 * the first entry matching both type and level, or null. The array is the only state, and Get only
 * reads it.
 */
using UnityEngine;

/*
 *建筑数据
 */
public class Data_Building : Singleton<Data_Building>
{
    /// <summary>
    /// Entries sit in Init's write order. Only the first 90 slots are filled: 16 weapon, 16 armor,
    /// 16 jewelry, 15 material, 5 forge, 5 magic, 1 order, 15 shop and 1 bar. The remaining slots
    /// stay null. Because the field is public, assigning to it replaces the table Get searches.
    /// </summary>
    public BuildingBasic[] data;
    /// <summary>
    /// Fills the table during construction, so Get has entries to search as soon as the object
    /// exists.
    /// </summary>
    public Data_Building()
    {
        Init();
    }
    /// <summary>
    /// Linear search that returns the first matching entry in array order. A combination never
    /// added returns null: Get(BUILDING_TYPE.order, 2) is null because order only has level 1, and
    /// weapon level 17 is null because weapons stop at 16. Callers must check the result before
    /// using it.
    /// </summary>
    public BuildingBasic Get(BUILDING_TYPE type, int lev)
    {
        // Walks all 200 slots, including the null tail, because entries are not indexed by type or
        // level.
        for (int i = 0; i < data.Length; i++)
        {
            // The null test comes first so the empty slots after the last entry are skipped rather
            // than throwing NullReferenceException.
            if (data[i] != null && data[i].type == type && data[i].lev == lev)
            {
                return data[i];
            }
        }
        // Reached only when no slot matches. When several entries share a type and level, later
        // duplicates are never returned.
        return null;
    }
    //初始化
    private void Init()
    {
        // Allocates 200 slots while Init writes 90. Writing a 201st row would throw
        // IndexOutOfRangeException during construction.
        data = new BuildingBasic[200];
        // Next free slot. Every row stores at data[i] and then advances i, so no slot is skipped
        // or overwritten.
        int i = 0;
        //武器
        BuildingBasic building = new BuildingBasic() { lev = 1, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 0 };
        // Weapon level 1 has gold 0 and sets no stuffList. Armor and jewelry level 1 use gold 10.
        data[i++] = building;
        // Level 2 lists one StuffVo. Levels 3 to 16 list two ids that share one count, e.g. level
        // 4 needs 201101 x3 and 201201 x3.
        building = new BuildingBasic() { lev = 2, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 20, stuffList = new StuffVo[] { new StuffVo(201101, 2) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 3, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 50, stuffList = new StuffVo[] { new StuffVo(201101, 2), new StuffVo(201201, 2) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 4, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 100, stuffList = new StuffVo[] { new StuffVo(201101, 3), new StuffVo(201201, 3) } }; data[i++] = building;
        // The first id steps every four levels: 201101 for levels 2-4, 201102 for 5-8, 201103 for
        // 9-12 and 201104 for 13-16. The second id steps every four levels from level 3: 201201
        // for 3-6, 201202 for 7-10, 201203 for 11-14 and 201204 for 15-16.
        building = new BuildingBasic() { lev = 5, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 200, stuffList = new StuffVo[] { new StuffVo(201102, 4), new StuffVo(201201, 4) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 6, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 500, stuffList = new StuffVo[] { new StuffVo(201102, 5), new StuffVo(201201, 5) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 7, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 1000, stuffList = new StuffVo[] { new StuffVo(201102, 6), new StuffVo(201202, 6) } }; data[i++] = building;
        // Gold runs 20, 50, 100, 200, 500, 1000 for levels 2 to 7, then doubles each level from
        // 2000 at level 8 to 256000 at level 15. Level 16 breaks the doubling with 500000.
        building = new BuildingBasic() { lev = 8, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 2000, stuffList = new StuffVo[] { new StuffVo(201102, 7), new StuffVo(201202, 7) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 9, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 4000, stuffList = new StuffVo[] { new StuffVo(201103, 8), new StuffVo(201202, 8) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 10, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 8000, stuffList = new StuffVo[] { new StuffVo(201103, 9), new StuffVo(201202, 9) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 11, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 16000, stuffList = new StuffVo[] { new StuffVo(201103, 10), new StuffVo(201203, 10) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 12, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 32000, stuffList = new StuffVo[] { new StuffVo(201103, 12), new StuffVo(201203, 12) } }; data[i++] = building;
        // Counts rise by one per level, from 2 at level 3 to 10 at level 11. They then rise by two
        // (12, 14, 16) and reach 22 at level 15 and 24 at level 16.
        building = new BuildingBasic() { lev = 13, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 64000, stuffList = new StuffVo[] { new StuffVo(201104, 14), new StuffVo(201203, 14) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 14, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 128000, stuffList = new StuffVo[] { new StuffVo(201104, 16), new StuffVo(201203, 16) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 15, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 256000, stuffList = new StuffVo[] { new StuffVo(201104, 22), new StuffVo(201204, 22) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 16, type = BUILDING_TYPE.weapon, name = "武器铺", gold = 500000, stuffList = new StuffVo[] { new StuffVo(201104, 24), new StuffVo(201204, 24) } }; data[i++] = building;
        //防具
        building = new BuildingBasic() { lev = 1, type = BUILDING_TYPE.armor, name = "防具铺", gold = 10 }; data[i++] = building;
        // Armor rows match the weapon rows level for level in gold and counts, using the 2013xx
        // and 2014xx id series.
        building = new BuildingBasic() { lev = 2, type = BUILDING_TYPE.armor, name = "防具铺", gold = 20, stuffList = new StuffVo[] { new StuffVo(201301, 2) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 3, type = BUILDING_TYPE.armor, name = "防具铺", gold = 50, stuffList = new StuffVo[] { new StuffVo(201301, 2), new StuffVo(201401, 2) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 4, type = BUILDING_TYPE.armor, name = "防具铺", gold = 100, stuffList = new StuffVo[] { new StuffVo(201301, 3), new StuffVo(201401, 3) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 5, type = BUILDING_TYPE.armor, name = "防具铺", gold = 200, stuffList = new StuffVo[] { new StuffVo(201302, 4), new StuffVo(201401, 4) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 6, type = BUILDING_TYPE.armor, name = "防具铺", gold = 500, stuffList = new StuffVo[] { new StuffVo(201302, 5), new StuffVo(201401, 5) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 7, type = BUILDING_TYPE.armor, name = "防具铺", gold = 1000, stuffList = new StuffVo[] { new StuffVo(201302, 6), new StuffVo(201402, 6) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 8, type = BUILDING_TYPE.armor, name = "防具铺", gold = 2000, stuffList = new StuffVo[] { new StuffVo(201302, 7), new StuffVo(201402, 7) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 9, type = BUILDING_TYPE.armor, name = "防具铺", gold = 4000, stuffList = new StuffVo[] { new StuffVo(201303, 8), new StuffVo(201402, 8) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 10, type = BUILDING_TYPE.armor, name = "防具铺", gold = 8000, stuffList = new StuffVo[] { new StuffVo(201303, 9), new StuffVo(201402, 9) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 11, type = BUILDING_TYPE.armor, name = "防具铺", gold = 16000, stuffList = new StuffVo[] { new StuffVo(201303, 10), new StuffVo(201403, 10) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 12, type = BUILDING_TYPE.armor, name = "防具铺", gold = 32000, stuffList = new StuffVo[] { new StuffVo(201303, 12), new StuffVo(201403, 12) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 13, type = BUILDING_TYPE.armor, name = "防具铺", gold = 64000, stuffList = new StuffVo[] { new StuffVo(201304, 14), new StuffVo(201403, 14) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 14, type = BUILDING_TYPE.armor, name = "防具铺", gold = 128000, stuffList = new StuffVo[] { new StuffVo(201304, 16), new StuffVo(201403, 16) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 15, type = BUILDING_TYPE.armor, name = "防具铺", gold = 256000, stuffList = new StuffVo[] { new StuffVo(201304, 22), new StuffVo(201404, 22) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 16, type = BUILDING_TYPE.armor, name = "防具铺", gold = 500000, stuffList = new StuffVo[] { new StuffVo(201304, 24), new StuffVo(201404, 24) } }; data[i++] = building;
        //首饰
        building = new BuildingBasic() { lev = 1, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 10 }; data[i++] = building;
        // Jewelry rows repeat the same gold values and counts, using the 2015xx and 2016xx id
        // series.
        building = new BuildingBasic() { lev = 2, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 20, stuffList = new StuffVo[] { new StuffVo(201501, 2) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 3, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 50, stuffList = new StuffVo[] { new StuffVo(201501, 2), new StuffVo(201601, 2) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 4, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 100, stuffList = new StuffVo[] { new StuffVo(201501, 3), new StuffVo(201601, 3) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 5, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 200, stuffList = new StuffVo[] { new StuffVo(201502, 4), new StuffVo(201601, 4) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 6, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 500, stuffList = new StuffVo[] { new StuffVo(201502, 5), new StuffVo(201601, 5) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 7, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 1000, stuffList = new StuffVo[] { new StuffVo(201502, 6), new StuffVo(201602, 6) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 8, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 2000, stuffList = new StuffVo[] { new StuffVo(201502, 7), new StuffVo(201602, 7) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 9, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 4000, stuffList = new StuffVo[] { new StuffVo(201503, 8), new StuffVo(201602, 8) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 10, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 8000, stuffList = new StuffVo[] { new StuffVo(201503, 9), new StuffVo(201602, 9) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 11, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 16000, stuffList = new StuffVo[] { new StuffVo(201503, 10), new StuffVo(201603, 10) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 12, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 32000, stuffList = new StuffVo[] { new StuffVo(201503, 12), new StuffVo(201603, 12) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 13, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 64000, stuffList = new StuffVo[] { new StuffVo(201504, 14), new StuffVo(201603, 14) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 14, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 128000, stuffList = new StuffVo[] { new StuffVo(201504, 16), new StuffVo(201603, 16) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 15, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 256000, stuffList = new StuffVo[] { new StuffVo(201504, 22), new StuffVo(201604, 22) } }; data[i++] = building;
        building = new BuildingBasic() { lev = 16, type = BUILDING_TYPE.jewelry, name = "首饰铺", gold = 500000, stuffList = new StuffVo[] { new StuffVo(201504, 24), new StuffVo(201604, 24) } }; data[i++] = building;
        //加工房
        building = new BuildingBasic() { lev = 1, type = BUILDING_TYPE.material, name = "加工房", gold = 10 }; data[i++] = building;
        // Material rows stop at level 15 and never set stuffList. Levels 1 and 2 both use gold 10.
        // From level 3, level n carries the gold of shop level n-1, e.g. level 15 has 128000 like
        // shop level 14.
        building = new BuildingBasic() { lev = 2, type = BUILDING_TYPE.material, name = "加工房", gold = 10 }; data[i++] = building;
        building = new BuildingBasic() { lev = 3, type = BUILDING_TYPE.material, name = "加工房", gold = 20 }; data[i++] = building;
        building = new BuildingBasic() { lev = 4, type = BUILDING_TYPE.material, name = "加工房", gold = 50 }; data[i++] = building;
        building = new BuildingBasic() { lev = 5, type = BUILDING_TYPE.material, name = "加工房", gold = 100 }; data[i++] = building;
        building = new BuildingBasic() { lev = 6, type = BUILDING_TYPE.material, name = "加工房", gold = 200 }; data[i++] = building;
        building = new BuildingBasic() { lev = 7, type = BUILDING_TYPE.material, name = "加工房", gold = 500 }; data[i++] = building;
        building = new BuildingBasic() { lev = 8, type = BUILDING_TYPE.material, name = "加工房", gold = 1000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 9, type = BUILDING_TYPE.material, name = "加工房", gold = 2000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 10, type = BUILDING_TYPE.material, name = "加工房", gold = 4000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 11, type = BUILDING_TYPE.material, name = "加工房", gold = 8000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 12, type = BUILDING_TYPE.material, name = "加工房", gold = 16000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 13, type = BUILDING_TYPE.material, name = "加工房", gold = 32000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 14, type = BUILDING_TYPE.material, name = "加工房", gold = 64000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 15, type = BUILDING_TYPE.material, name = "加工房", gold = 128000 }; data[i++] = building;
        //鉴定台
        building = new BuildingBasic() { lev = 1, type = BUILDING_TYPE.forge, name = "鉴定台", gold = 10 }; data[i++] = building;
        // Only the first forge row has level 1. The next four all use level 999, with gold 100,
        // 500, 5000 and 20000. Since Get returns the first match, Get(BUILDING_TYPE.forge, 999)
        // yields the gold 100 row, and forge levels 2 to 5 return null.
        building = new BuildingBasic() { lev = 999, type = BUILDING_TYPE.forge, name = "鉴定台", gold = 100 }; data[i++] = building;
        building = new BuildingBasic() { lev = 999, type = BUILDING_TYPE.forge, name = "鉴定台", gold = 500 }; data[i++] = building;
        building = new BuildingBasic() { lev = 999, type = BUILDING_TYPE.forge, name = "鉴定台", gold = 5000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 999, type = BUILDING_TYPE.forge, name = "鉴定台", gold = 20000 }; data[i++] = building;
        
        //附魔台
        building = new BuildingBasic() { lev = 1, type = BUILDING_TYPE.magic, name = "附魔台", gold = 50 }; data[i++] = building;
        // Magic rows cover levels 1 to 5 and set no stuffList. Level 1 has gold 50, and levels 2
        // to 5 reuse the gold of the four forge level-999 rows in order.
        building = new BuildingBasic() { lev = 2, type = BUILDING_TYPE.magic, name = "附魔台", gold = 100 }; data[i++] = building;
        building = new BuildingBasic() { lev = 3, type = BUILDING_TYPE.magic, name = "附魔台", gold = 500 }; data[i++] = building;
        building = new BuildingBasic() { lev = 4, type = BUILDING_TYPE.magic, name = "附魔台", gold = 5000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 5, type = BUILDING_TYPE.magic, name = "附魔台", gold = 20000 }; data[i++] = building;

        //装备订购
        building = new BuildingBasic() { lev = 1, type = BUILDING_TYPE.order, name = "装备订购", gold = 0 }; data[i++] = building;
        //店铺
        building = new BuildingBasic() { lev = 1, type = BUILDING_TYPE.shop, name = "店铺", gold = 0 }; data[i++] = building;
        // Order has a single level 1 row at gold 0. Shop runs from level 1 at gold 0 to level 15,
        // with levels 2 to 15 matching the weapon gold values for the same levels, and no
        // stuffList.
        building = new BuildingBasic() { lev = 2, type = BUILDING_TYPE.shop, name = "店铺", gold = 20 }; data[i++] = building;
        building = new BuildingBasic() { lev = 3, type = BUILDING_TYPE.shop, name = "店铺", gold = 50 }; data[i++] = building;
        building = new BuildingBasic() { lev = 4, type = BUILDING_TYPE.shop, name = "店铺", gold = 100 }; data[i++] = building;
        building = new BuildingBasic() { lev = 5, type = BUILDING_TYPE.shop, name = "店铺", gold = 200 }; data[i++] = building;
        building = new BuildingBasic() { lev = 6, type = BUILDING_TYPE.shop, name = "店铺", gold = 500 }; data[i++] = building;
        building = new BuildingBasic() { lev = 7, type = BUILDING_TYPE.shop, name = "店铺", gold = 1000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 8, type = BUILDING_TYPE.shop, name = "店铺", gold = 2000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 9, type = BUILDING_TYPE.shop, name = "店铺", gold = 4000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 10, type = BUILDING_TYPE.shop, name = "店铺", gold = 8000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 11, type = BUILDING_TYPE.shop, name = "店铺", gold = 16000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 12, type = BUILDING_TYPE.shop, name = "店铺", gold = 32000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 13, type = BUILDING_TYPE.shop, name = "店铺", gold = 64000 }; data[i++] = building;
        building = new BuildingBasic() { lev = 14, type = BUILDING_TYPE.shop, name = "店铺", gold = 128000 }; data[i++] = building;
        // The bar row after this one is the 90th and final entry, a single level 1 at gold 1000,
        // so i ends at 90.
        building = new BuildingBasic() { lev = 15, type = BUILDING_TYPE.shop, name = "店铺", gold = 256000 }; data[i++] = building;
        //酒馆
        building = new BuildingBasic() { lev = 1, type = BUILDING_TYPE.bar, name = "酒馆", gold = 1000 }; data[i++] = building;
        
    }
}
