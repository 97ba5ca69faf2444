/*
 * Table of hero honour levels 1 to 100: each row holds the honourExp for a level and the hp_lim,
 * strength, armor, magic and resist it gives. The constructor fills the table once for the
 * singleton. Get finds a row by its honour value, and GetStuff names the fragment item used for
 * honour upgrades. Every value grows in a straight line with the level.
 */
using UnityEngine;

/// <summary>
/// 英雄星耀 每级需要的英雄碎片和属性
/// </summary>
public class Data_HeroHonour : Singleton<Data_HeroHonour>
{
    /// <summary>
    /// Has 110 slots; rows for honour 1 to 100 fill data[0] to data[99], and the last 10 stay null.
    /// </summary>
    public HeroHonourBasic[] data;

    public Data_HeroHonour()
    {
        Init();
    }

    /// <summary>
    /// Matches on the honour field rather than the array index; honour 0, a negative value or
    /// anything above 100 returns null after all 110 slots are scanned.
    /// </summary>
    public HeroHonourBasic Get(int id)
    {
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null && data[i].honour == id)
            {
                return data[i];
            }
        }
        return null;
    }

    //星耀升级用的英雄碎片
    public int GetStuff(int heroId)
    {
        // Takes the fragment id from the hero's star-1 entry in Data_HeroStar, so a hero uses one
        // fragment type at every honour level.
        return Singleton<Data_HeroStar>.Instance.Get(heroId, 1).stuffid;
    }

    void Init()
    {
        // Growing past 110 rows would need a larger array, because index++ would run past the end.
        data = new HeroHonourBasic[110];
        int index = 0;
        HeroHonourBasic tempData = null;
        // Row n of this table is exactly n times this row: honourExp = 2n, hp_lim = 60n and each
        // of the four stats = 3n.
        tempData = new HeroHonourBasic() { honour = 1, honourExp = 2, hp_lim = 60, strength = 3, armor = 3, magic = 3, resist = 3 }; data[index++] = tempData;
        // The rule holds here: 2 × 2 = 4 exp, 2 × 60 = 120 hp_lim, 2 × 3 = 6 per stat; no row sets
        // agility or the attack and defence fields, so those keep HeroHonourBasic's defaults.
        tempData = new HeroHonourBasic() { honour = 2, honourExp = 4, hp_lim = 120, strength = 6, armor = 6, magic = 6, resist = 6 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 3, honourExp = 6, hp_lim = 180, strength = 9, armor = 9, magic = 9, resist = 9 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 4, honourExp = 8, hp_lim = 240, strength = 12, armor = 12, magic = 12, resist = 12 }; data[index++] = tempData;
        // At honour 5, hp_lim reaches 300, the same as the base hp_lim of heroes 1001 and 1002.
        tempData = new HeroHonourBasic() { honour = 5, honourExp = 10, hp_lim = 300, strength = 15, armor = 15, magic = 15, resist = 15 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 6, honourExp = 12, hp_lim = 360, strength = 18, armor = 18, magic = 18, resist = 18 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 7, honourExp = 14, hp_lim = 420, strength = 21, armor = 21, magic = 21, resist = 21 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 8, honourExp = 16, hp_lim = 480, strength = 24, armor = 24, magic = 24, resist = 24 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 9, honourExp = 18, hp_lim = 540, strength = 27, armor = 27, magic = 27, resist = 27 }; data[index++] = tempData;
        // At honour 10 the row gives 20 exp, 600 hp_lim and 30 per stat; the honourExp values of
        // rows 1 to 10 add up to 2 + 4 + … + 20 = 110.
        tempData = new HeroHonourBasic() { honour = 10, honourExp = 20, hp_lim = 600, strength = 30, armor = 30, magic = 30, resist = 30 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 11, honourExp = 22, hp_lim = 660, strength = 33, armor = 33, magic = 33, resist = 33 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 12, honourExp = 24, hp_lim = 720, strength = 36, armor = 36, magic = 36, resist = 36 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 13, honourExp = 26, hp_lim = 780, strength = 39, armor = 39, magic = 39, resist = 39 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 14, honourExp = 28, hp_lim = 840, strength = 42, armor = 42, magic = 42, resist = 42 }; data[index++] = tempData;
        // hp_lim is always 30 times honourExp; here 30 × 30 = 900.
        tempData = new HeroHonourBasic() { honour = 15, honourExp = 30, hp_lim = 900, strength = 45, armor = 45, magic = 45, resist = 45 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 16, honourExp = 32, hp_lim = 960, strength = 48, armor = 48, magic = 48, resist = 48 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 17, honourExp = 34, hp_lim = 1020, strength = 51, armor = 51, magic = 51, resist = 51 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 18, honourExp = 36, hp_lim = 1080, strength = 54, armor = 54, magic = 54, resist = 54 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 19, honourExp = 38, hp_lim = 1140, strength = 57, armor = 57, magic = 57, resist = 57 }; data[index++] = tempData;
        // Each stat is 1.5 times honourExp (1.5 × 40 = 60), and hp_lim is 20 times a stat (20 × 60
        // = 1200); both ratios hold on every row.
        tempData = new HeroHonourBasic() { honour = 20, honourExp = 40, hp_lim = 1200, strength = 60, armor = 60, magic = 60, resist = 60 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 21, honourExp = 42, hp_lim = 1260, strength = 63, armor = 63, magic = 63, resist = 63 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 22, honourExp = 44, hp_lim = 1320, strength = 66, armor = 66, magic = 66, resist = 66 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 23, honourExp = 46, hp_lim = 1380, strength = 69, armor = 69, magic = 69, resist = 69 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 24, honourExp = 48, hp_lim = 1440, strength = 72, armor = 72, magic = 72, resist = 72 }; data[index++] = tempData;
        // At honour 25 the stat value of 75 is above every base stat in Data_Hero, the highest of
        // which is 23.
        tempData = new HeroHonourBasic() { honour = 25, honourExp = 50, hp_lim = 1500, strength = 75, armor = 75, magic = 75, resist = 75 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 26, honourExp = 52, hp_lim = 1560, strength = 78, armor = 78, magic = 78, resist = 78 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 27, honourExp = 54, hp_lim = 1620, strength = 81, armor = 81, magic = 81, resist = 81 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 28, honourExp = 56, hp_lim = 1680, strength = 84, armor = 84, magic = 84, resist = 84 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 29, honourExp = 58, hp_lim = 1740, strength = 87, armor = 87, magic = 87, resist = 87 }; data[index++] = tempData;
        // The honourExp values of rows 1 to n add up to n × (n + 1); for rows 1 to 30 that is 30 ×
        // 31 = 930.
        tempData = new HeroHonourBasic() { honour = 30, honourExp = 60, hp_lim = 1800, strength = 90, armor = 90, magic = 90, resist = 90 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 31, honourExp = 62, hp_lim = 1860, strength = 93, armor = 93, magic = 93, resist = 93 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 32, honourExp = 64, hp_lim = 1920, strength = 96, armor = 96, magic = 96, resist = 96 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 33, honourExp = 66, hp_lim = 1980, strength = 99, armor = 99, magic = 99, resist = 99 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 34, honourExp = 68, hp_lim = 2040, strength = 102, armor = 102, magic = 102, resist = 102 }; data[index++] = tempData;
        // Adjacent rows always differ by 2 exp, 60 hp_lim and 3 per stat; from 34 to 35 the values
        // go from 68/2040/102 to 70/2100/105.
        tempData = new HeroHonourBasic() { honour = 35, honourExp = 70, hp_lim = 2100, strength = 105, armor = 105, magic = 105, resist = 105 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 36, honourExp = 72, hp_lim = 2160, strength = 108, armor = 108, magic = 108, resist = 108 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 37, honourExp = 74, hp_lim = 2220, strength = 111, armor = 111, magic = 111, resist = 111 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 38, honourExp = 76, hp_lim = 2280, strength = 114, armor = 114, magic = 114, resist = 114 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 39, honourExp = 78, hp_lim = 2340, strength = 117, armor = 117, magic = 117, resist = 117 }; data[index++] = tempData;
        // At honour 40 the row gives 80 exp, 2400 hp_lim and 120 per stat, which is 40 times row
        // 1.
        tempData = new HeroHonourBasic() { honour = 40, honourExp = 80, hp_lim = 2400, strength = 120, armor = 120, magic = 120, resist = 120 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 41, honourExp = 82, hp_lim = 2460, strength = 123, armor = 123, magic = 123, resist = 123 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 42, honourExp = 84, hp_lim = 2520, strength = 126, armor = 126, magic = 126, resist = 126 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 43, honourExp = 86, hp_lim = 2580, strength = 129, armor = 129, magic = 129, resist = 129 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 44, honourExp = 88, hp_lim = 2640, strength = 132, armor = 132, magic = 132, resist = 132 }; data[index++] = tempData;
        // At honour 45 the row gives 90 exp and 2700 hp_lim, which is 30 × 90.
        tempData = new HeroHonourBasic() { honour = 45, honourExp = 90, hp_lim = 2700, strength = 135, armor = 135, magic = 135, resist = 135 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 46, honourExp = 92, hp_lim = 2760, strength = 138, armor = 138, magic = 138, resist = 138 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 47, honourExp = 94, hp_lim = 2820, strength = 141, armor = 141, magic = 141, resist = 141 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 48, honourExp = 96, hp_lim = 2880, strength = 144, armor = 144, magic = 144, resist = 144 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 49, honourExp = 98, hp_lim = 2940, strength = 147, armor = 147, magic = 147, resist = 147 }; data[index++] = tempData;
        // Honour 50 is stored at data[49], just as every row n sits at data[n - 1]; Get still
        // reaches it by scanning 50 slots.
        tempData = new HeroHonourBasic() { honour = 50, honourExp = 100, hp_lim = 3000, strength = 150, armor = 150, magic = 150, resist = 150 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 51, honourExp = 102, hp_lim = 3060, strength = 153, armor = 153, magic = 153, resist = 153 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 52, honourExp = 104, hp_lim = 3120, strength = 156, armor = 156, magic = 156, resist = 156 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 53, honourExp = 106, hp_lim = 3180, strength = 159, armor = 159, magic = 159, resist = 159 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 54, honourExp = 108, hp_lim = 3240, strength = 162, armor = 162, magic = 162, resist = 162 }; data[index++] = tempData;
        // hp_lim 3300 is eleven times the 300 of row 5, matching the level ratio 55 / 5 = 11.
        tempData = new HeroHonourBasic() { honour = 55, honourExp = 110, hp_lim = 3300, strength = 165, armor = 165, magic = 165, resist = 165 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 56, honourExp = 112, hp_lim = 3360, strength = 168, armor = 168, magic = 168, resist = 168 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 57, honourExp = 114, hp_lim = 3420, strength = 171, armor = 171, magic = 171, resist = 171 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 58, honourExp = 116, hp_lim = 3480, strength = 174, armor = 174, magic = 174, resist = 174 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 59, honourExp = 118, hp_lim = 3540, strength = 177, armor = 177, magic = 177, resist = 177 }; data[index++] = tempData;
        // At honour 60 the row gives 120 exp, 3600 hp_lim and 180 per stat, which is 1.5 × 120.
        tempData = new HeroHonourBasic() { honour = 60, honourExp = 120, hp_lim = 3600, strength = 180, armor = 180, magic = 180, resist = 180 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 61, honourExp = 122, hp_lim = 3660, strength = 183, armor = 183, magic = 183, resist = 183 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 62, honourExp = 124, hp_lim = 3720, strength = 186, armor = 186, magic = 186, resist = 186 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 63, honourExp = 126, hp_lim = 3780, strength = 189, armor = 189, magic = 189, resist = 189 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 64, honourExp = 128, hp_lim = 3840, strength = 192, armor = 192, magic = 192, resist = 192 }; data[index++] = tempData;
        // At honour 65 the row gives 130 exp, 3900 hp_lim and 195 per stat, and 3900 = 20 × 195.
        tempData = new HeroHonourBasic() { honour = 65, honourExp = 130, hp_lim = 3900, strength = 195, armor = 195, magic = 195, resist = 195 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 66, honourExp = 132, hp_lim = 3960, strength = 198, armor = 198, magic = 198, resist = 198 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 67, honourExp = 134, hp_lim = 4020, strength = 201, armor = 201, magic = 201, resist = 201 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 68, honourExp = 136, hp_lim = 4080, strength = 204, armor = 204, magic = 204, resist = 204 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 69, honourExp = 138, hp_lim = 4140, strength = 207, armor = 207, magic = 207, resist = 207 }; data[index++] = tempData;
        // The honourExp values of rows 1 to 70 add up to 70 × 71 = 4970.
        tempData = new HeroHonourBasic() { honour = 70, honourExp = 140, hp_lim = 4200, strength = 210, armor = 210, magic = 210, resist = 210 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 71, honourExp = 142, hp_lim = 4260, strength = 213, armor = 213, magic = 213, resist = 213 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 72, honourExp = 144, hp_lim = 4320, strength = 216, armor = 216, magic = 216, resist = 216 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 73, honourExp = 146, hp_lim = 4380, strength = 219, armor = 219, magic = 219, resist = 219 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 74, honourExp = 148, hp_lim = 4440, strength = 222, armor = 222, magic = 222, resist = 222 }; data[index++] = tempData;
        // At honour 75 the row gives 150 exp, 4500 hp_lim and 225 per stat, three times row 25.
        tempData = new HeroHonourBasic() { honour = 75, honourExp = 150, hp_lim = 4500, strength = 225, armor = 225, magic = 225, resist = 225 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 76, honourExp = 152, hp_lim = 4560, strength = 228, armor = 228, magic = 228, resist = 228 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 77, honourExp = 154, hp_lim = 4620, strength = 231, armor = 231, magic = 231, resist = 231 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 78, honourExp = 156, hp_lim = 4680, strength = 234, armor = 234, magic = 234, resist = 234 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 79, honourExp = 158, hp_lim = 4740, strength = 237, armor = 237, magic = 237, resist = 237 }; data[index++] = tempData;
        // At honour 80 the row gives 160 exp, 4800 hp_lim and 240 per stat.
        tempData = new HeroHonourBasic() { honour = 80, honourExp = 160, hp_lim = 4800, strength = 240, armor = 240, magic = 240, resist = 240 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 81, honourExp = 162, hp_lim = 4860, strength = 243, armor = 243, magic = 243, resist = 243 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 82, honourExp = 164, hp_lim = 4920, strength = 246, armor = 246, magic = 246, resist = 246 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 83, honourExp = 166, hp_lim = 4980, strength = 249, armor = 249, magic = 249, resist = 249 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 84, honourExp = 168, hp_lim = 5040, strength = 252, armor = 252, magic = 252, resist = 252 }; data[index++] = tempData;
        // At honour 85 the row gives 170 exp, 5100 hp_lim and 255 per stat, and 5100 = 30 × 170.
        tempData = new HeroHonourBasic() { honour = 85, honourExp = 170, hp_lim = 5100, strength = 255, armor = 255, magic = 255, resist = 255 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 86, honourExp = 172, hp_lim = 5160, strength = 258, armor = 258, magic = 258, resist = 258 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 87, honourExp = 174, hp_lim = 5220, strength = 261, armor = 261, magic = 261, resist = 261 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 88, honourExp = 176, hp_lim = 5280, strength = 264, armor = 264, magic = 264, resist = 264 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 89, honourExp = 178, hp_lim = 5340, strength = 267, armor = 267, magic = 267, resist = 267 }; data[index++] = tempData;
        // At honour 90 the row gives 180 exp, 5400 hp_lim and 270 per stat, which is 90 × 3.
        tempData = new HeroHonourBasic() { honour = 90, honourExp = 180, hp_lim = 5400, strength = 270, armor = 270, magic = 270, resist = 270 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 91, honourExp = 182, hp_lim = 5460, strength = 273, armor = 273, magic = 273, resist = 273 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 92, honourExp = 184, hp_lim = 5520, strength = 276, armor = 276, magic = 276, resist = 276 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 93, honourExp = 186, hp_lim = 5580, strength = 279, armor = 279, magic = 279, resist = 279 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 94, honourExp = 188, hp_lim = 5640, strength = 282, armor = 282, magic = 282, resist = 282 }; data[index++] = tempData;
        // At honour 95 the row gives 190 exp, 5700 hp_lim and 285 per stat.
        tempData = new HeroHonourBasic() { honour = 95, honourExp = 190, hp_lim = 5700, strength = 285, armor = 285, magic = 285, resist = 285 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 96, honourExp = 192, hp_lim = 5760, strength = 288, armor = 288, magic = 288, resist = 288 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 97, honourExp = 194, hp_lim = 5820, strength = 291, armor = 291, magic = 291, resist = 291 }; data[index++] = tempData;
        tempData = new HeroHonourBasic() { honour = 98, honourExp = 196, hp_lim = 5880, strength = 294, armor = 294, magic = 294, resist = 294 }; data[index++] = tempData;
        // At honour 99 the row gives 198 exp, 5940 hp_lim and 297 per stat, one step of 2/60/3
        // below the last row.
        tempData = new HeroHonourBasic() { honour = 99, honourExp = 198, hp_lim = 5940, strength = 297, armor = 297, magic = 297, resist = 297 }; data[index++] = tempData;
        // This last filled row, at data[99], gives 200 exp, 6000 hp_lim and 300 per stat; the
        // honourExp values of all 100 rows add up to 100 × 101 = 10100, and Get returns null for
        // any honour above 100.
        tempData = new HeroHonourBasic() { honour = 100, honourExp = 200, hp_lim = 6000, strength = 300, armor = 300, magic = 300, resist = 300 }; data[index++] = tempData;
    }
}
