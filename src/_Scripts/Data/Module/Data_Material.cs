/*
 * Builds an in-memory catalog of item definitions and answers lookups by numeric id. The
 * constructor calls Init, which creates every MaterialBasic, fills its fields and packs it into
 * the next free slot of a fixed 200-slot array, leaving the remaining slots null. Get and GetName
 * then scan that array from slot 0, skip the null slots and stop at the first entry whose basic_id
 * matches. They return the entry or its name, or null or an empty string when nothing matches.
 * Init has finished by the time the constructor returns, so the table is complete before any
 * lookup can run.
 */
using UnityEngine;

/// <summary>
/// Each instance owns its own array, filled once in its constructor. Nothing in this class sorts,
/// rebuilds or shrinks it afterward, so every lookup is a linear walk that can cost all 200 slots.
/// </summary>
public class Data_Material : Singleton<Data_Material> {

    /// <summary>
    /// Public and mutable: a caller can overwrite slots or replace the whole array, and Get and
    /// GetName will see the change. After Init, filled slots sit contiguously at indices 0 to 91 in
    /// declaration order, and indices 92 to 199 are null.
    /// </summary>
    public MaterialBasic[] data;

    public Data_Material()
    {
        // Runs Init directly, so data is populated before any caller can reach the instance. If
        // Init threw, for example because there were more entries than the 200 slots, the
        // exception would surface from construction itself.
        Init();
    }

    /// <summary>
    /// Returns the MaterialBasic stored in the catalog, not a copy, so any change a caller makes to
    /// the returned object is seen by every later lookup of that id. Example: Get(201101) checks
    /// slots 0 to 5 and returns the object in slot 5. Get(5) matches nothing in any slot and
    /// returns null, because ids 5 and 6 are never defined.
    /// </summary>
    public MaterialBasic Get( int basic_id )
    {
        // The loop runs over the full array length, including the null tail, so with the array
        // built by Init a miss costs 200 iterations.
        for (int i = 0; i < data.Length; i++)
        {
            // The null check is required because only the first 92 slots are filled; without it,
            // the first empty slot would throw a NullReferenceException for any id not found
            // earlier. Matching stops at the first hit, so if two entries ever shared a basic_id,
            // the one declared earlier in Init would hide the later one.
            if (data[i] != null && data[i].basic_id == basic_id)
            {
                return data[i];
            }
        }

        // Null signals an unknown id, so callers must check for it before reading any field.
        return null;
    }

    /// <summary>
    /// Repeats Get's scan instead of calling it, with the same first-match and null-skipping rules,
    /// and returns only the name string. Example: GetName(2) stops at slot 1 and returns that
    /// entry's name.
    /// </summary>
    public string GetName(int id)
    {
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null && data[i].basic_id == id)
            {
                return data[i].name;
            }
        }
        // An unknown id yields an empty string instead of null, so the result can be displayed or
        // concatenated directly. Every entry defined in Init has a non-empty name, so an empty
        // result means the id was not found.
        return "";
    }

    /// <summary>
    /// Fills data in a fixed order, one block per entry. Each block creates a new MaterialBasic,
    /// sets its id, type, name, color, description, optional production text and icon, then stores
    /// it at slot i and advances i. Calling it again would discard the current array, because it
    /// allocates a fresh one.
    /// </summary>
    void Init()
    {
        // Index of the next free slot, advanced after each store, so it ends at 92. It is a local
        // variable, so the filled count is not kept anywhere, and the lookups rely on the null
        // tail instead.
        int i = 0;
        // Fixed capacity of 200, with 108 slots currently spare. A 201st entry would make
        // data[i++] throw IndexOutOfRangeException during construction.
        data = new MaterialBasic[200];
        // Reused for the current entry, but every block assigns it a new instance before setting
        // fields. Dropping one of those new calls would make two slots point at the same object,
        // and the later field writes would overwrite the earlier entry.
        MaterialBasic a;

        //1 金币
        a = new MaterialBasic();
        // The first five entries use small ids (1, 2, 3, 4, 7), color 0 and no production text.
        // Every later entry uses a six-digit id and color 1.
        a.basic_id = 1;
        a.type = MaterialType.other;
        a.name = "金币";
        a.color = 0;
        a.describe = "店铺出售装备、任务奖励、装备订购奖励。";
        // Icon is set to the same number as basic_id for all 92 entries. A new entry that follows
        // the pattern would set both to the same value.
        a.icon = 1;
        // Post-increment stores at the current index and then advances it, so the five small-id
        // entries land in slots 0 to 4.
        data[i++] = a;

        //2 声望
        a = new MaterialBasic();
        a.basic_id = 2;
        a.type = MaterialType.other;
        a.name = "声望";
        a.color = 0;
        a.describe = "任务奖励、装备订购奖励。";
        a.icon = 2;
        data[i++] = a;

        //3 神器水晶
        a = new MaterialBasic();
        a.basic_id = 3;
        a.type = MaterialType.other;
        a.name = "神器水晶";
        a.color = 0;
        a.describe = "店铺出售橙色装备获得。";
        a.icon = 3;
        data[i++] = a;

        //4 钻石
        a = new MaterialBasic();
        a.basic_id = 4;
        a.type = MaterialType.other;
        a.name = "钻石";
        a.color = 0;
        a.describe = "任务奖励获得。";
        a.icon = 4;
        data[i++] = a;

        //7 经验
        a = new MaterialBasic();
        // Id 7 follows 4 directly. No entries are created for 5 or 6, so lookups for them return
        // null or an empty name.
        a.basic_id = 7;
        a.type = MaterialType.other;
        a.name = "经验";
        a.color = 0;
        a.describe = "离线挂机获得。";
        a.icon = 7;
        data[i++] = a;

        //0001 制作材料 金属
        a = new MaterialBasic();
        // From here, crafting materials use six-digit ids whose last two digits count up within a
        // group of four (201101 to 201104, then 201201 onward). The id does not set the type,
        // which is assigned explicitly on the next line.
        a.basic_id = 201101; //魔兽森林、密林深处
        // Every entry from 201101 to 201703 is typed make, and those 27 are the only make entries
        // in the table.
        a.type = MaterialType.make;
        a.name = "钢铁";
        a.color = 1;
        a.describe = "钢铁，用于制造武器。";
        // Production is a display string that lists source places separated by the full-width
        // enumeration comma. Nothing in this class parses it.
        a.production = "魔兽森林、密林深处";
        a.icon = 201101;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201102; //兽骸荒地、荒芜之地
        a.type = MaterialType.make;
        a.name = "秘银";
        a.color = 1;
        a.describe = "秘银，用于制造武器。";
        a.production = "兽骸荒地、荒芜之地";
        a.icon = 201102;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201103; //月光林地、落日森林
        a.type = MaterialType.make;
        a.name = "陨铁";
        a.color = 1;
        a.describe = "陨铁，用于制造武器。";
        a.production = "月光林地、落日森林";
        a.icon = 201103;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201104; //龙之谷、远古秘境
        a.type = MaterialType.make;
        a.name = "玄铁";
        a.color = 1;
        a.describe = "玄铁，用于制造武器。";
        a.production = "龙之谷、远古秘境";
        a.icon = 201104;
        data[i++] = a;
        //0002 制作材料 木
        a = new MaterialBasic();
        // The odd-numbered groups (2011xx, 2013xx, 2015xx) share one set of production pairs. The
        // even-numbered groups (2012xx, 2014xx, 2016xx) share another set, shifted one place
        // along.
        a.basic_id = 201201; //密林深处、兽骸荒地
        a.type = MaterialType.make;
        a.name = "松木";
        a.color = 1;
        a.describe = "松木，用于制造武器。";
        a.production = "密林深处、兽骸荒地";
        a.icon = 201201;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201202; //荒芜之地、月光林地
        a.type = MaterialType.make;
        a.name = "橡木";
        a.color = 1;
        a.describe = "橡木，用于制造武器。";
        a.production = "荒芜之地、月光林地";
        a.icon = 201202;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201203; //落日森林、龙之谷
        a.type = MaterialType.make;
        a.name = "枫木";
        a.color = 1;
        a.describe = "枫木，用于制造武器。";
        a.production = "落日森林、龙之谷";
        a.icon = 201203;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201204; //远古秘境
        a.type = MaterialType.make;
        a.name = "檀木";
        a.color = 1;
        a.describe = "檀木，用于制造武器。";
        // This top-tier entry lists a single source, like 201404 and 201604, where the other
        // entries in its group list two.
        a.production = "远古秘境";
        a.icon = 201204;
        data[i++] = a;
        //0003 制作材料 皮
        a = new MaterialBasic();
        a.basic_id = 201301; //魔兽森林、密林深处
        a.type = MaterialType.make;
        a.name = "小皮革";
        a.color = 1;
        a.describe = "小皮革，用于制造防具。";
        a.production = "魔兽森林、密林深处";
        a.icon = 201301;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201302; //兽骸荒地、荒芜之地
        a.type = MaterialType.make;
        a.name = "软皮革";
        a.color = 1;
        a.describe = "软皮革，用于制造防具。";
        a.production = "兽骸荒地、荒芜之地";
        a.icon = 201302;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201303; //月光林地、落日森林
        a.type = MaterialType.make;
        a.name = "厚皮革";
        a.color = 1;
        a.describe = "厚皮革，用于制造防具。";
        a.production = "月光林地、落日森林";
        a.icon = 201303;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201304; //龙之谷、远古秘境
        a.type = MaterialType.make;
        a.name = "韧皮革";
        a.color = 1;
        a.describe = "韧皮革，用于制造防具。";
        a.production = "龙之谷、远古秘境";
        a.icon = 201304;
        data[i++] = a;
        //0004 制作材料 羽
        a = new MaterialBasic();
        a.basic_id = 201401; //密林深处、兽骸荒地
        a.type = MaterialType.make;
        a.name = "小羽毛";
        a.color = 1;
        a.describe = "小羽毛，用于制造防具。";
        a.production = "密林深处、兽骸荒地";
        a.icon = 201401;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201402; //荒芜之地、月光林地
        a.type = MaterialType.make;
        a.name = "轻羽毛";
        a.color = 1;
        a.describe = "轻羽毛，用于制造防具。";
        a.production = "荒芜之地、月光林地";
        a.icon = 201402;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201403; //落日森林、龙之谷
        a.type = MaterialType.make;
        a.name = "华丽羽毛";
        a.color = 1;
        a.describe = "华丽羽毛，用于制造防具。";
        a.production = "落日森林、龙之谷";
        a.icon = 201403;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201404; //远古秘境
        a.type = MaterialType.make;
        a.name = "凤凰之羽";
        a.color = 1;
        a.describe = "凤凰之羽，用于制造防具。";
        a.production = "远古秘境";
        a.icon = 201404;
        data[i++] = a;
        //0005 制作材料 珠
        a = new MaterialBasic();
        a.basic_id = 201501; //魔兽森林、密林深处
        a.type = MaterialType.make;
        a.name = "小珍珠";
        a.color = 1;
        a.describe = "小珍珠，用于制造饰品。";
        a.production = "魔兽森林、密林深处";
        a.icon = 201501;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201502; //兽骸荒地、荒芜之地
        a.type = MaterialType.make;
        a.name = "珊瑚珠";
        a.color = 1;
        a.describe = "珊瑚珠，用于制造饰品。";
        a.production = "兽骸荒地、荒芜之地";
        a.icon = 201502;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201503; //月光林地、落日森林
        a.type = MaterialType.make;
        a.name = "紫珍珠";
        a.color = 1;
        a.describe = "紫珍珠，用于制造饰品。";
        a.production = "月光林地、落日森林";
        a.icon = 201503;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201504; //龙之谷、远古秘境
        a.type = MaterialType.make;
        a.name = "黑珍珠";
        a.color = 1;
        a.describe = "黑珍珠，用于制造饰品。";
        a.production = "龙之谷、远古秘境";
        a.icon = 201504;
        data[i++] = a;
        //0006 制作材料 结晶
        a = new MaterialBasic();
        a.basic_id = 201601; //密林深处、兽骸荒地
        a.type = MaterialType.make;
        a.name = "魔法结晶";
        a.color = 1;
        a.describe = "魔法结晶，用于制造饰品。";
        a.production = "密林深处、兽骸荒地";
        a.icon = 201601;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201602; //荒芜之地、月光林地
        a.type = MaterialType.make;
        a.name = "魔法源石";
        a.color = 1;
        a.describe = "魔法源石，用于制造饰品。";
        a.production = "荒芜之地、月光林地";
        a.icon = 201602;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201603; //落日森林、龙之谷
        a.type = MaterialType.make;
        a.name = "魔法宝石";
        a.color = 1;
        a.describe = "魔法宝石，用于制造饰品。";
        a.production = "落日森林、龙之谷";
        a.icon = 201603;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201604; //远古秘境
        a.type = MaterialType.make;
        a.name = "魔法水晶";
        a.color = 1;
        a.describe = "魔法水晶，用于制造饰品。";
        a.production = "远古秘境";
        a.icon = 201604;
        data[i++] = a;

        //0007 制作材料 水晶
        a = new MaterialBasic();
        // The 2017xx group has three entries instead of four, and all three share one production
        // string.
        a.basic_id = 201701; //秘境
        a.type = MaterialType.make;
        a.name = "能量水晶";
        a.color = 1;
        a.describe = "能量水晶，用于制造武器。";
        a.production = "秘境";
        a.icon = 201701;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201702; //秘境
        a.type = MaterialType.make;
        a.name = "奥秘水晶";
        a.color = 1;
        a.describe = "奥秘水晶，用于制造防具。";
        a.production = "秘境";
        a.icon = 201702;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 201703; //秘境
        a.type = MaterialType.make;
        a.name = "幸运水晶";
        a.color = 1;
        a.describe = "幸运水晶，用于制造饰品。";
        a.production = "秘境";
        a.icon = 201703;
        data[i++] = a;

        //0011 制作材料 附魔珠
        a = new MaterialBasic();
        a.basic_id = 202001;
        // Although they sit next to the crafting materials, 202001 through 202104 are typed other,
        // not make, so any filter on MaterialType.make leaves them out.
        a.type = MaterialType.other;
        a.name = "黑曜石";
        a.color = 1;
        a.describe = "黑曜石，用于制造附魔药水。";
        a.icon = 202001;
        data[i++] = a;

        //0012 制作材料 附魔素材
        a = new MaterialBasic();
        a.basic_id = 202101;
        a.type = MaterialType.other;
        a.name = "魔力水滴";
        a.color = 1;
        a.describe = "魔力水滴，用于制造附魔药水。";
        // In this group, production is set only on 202101 and 202103. 202001, 202102 and 202104
        // leave it unassigned, so they keep whatever default MaterialBasic gives that field.
        a.production = "兽骸荒地、荒芜之地、月光林地、落日森林";
        a.icon = 202101;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202102;
        a.type = MaterialType.other;
        a.name = "魔物粉末";
        a.color = 1;
        a.describe = "魔物粉末，用于制造附魔药水。";
        a.icon = 202102;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202103;
        a.type = MaterialType.other;
        a.name = "恶魔之泪";
        a.color = 1;
        a.describe = "恶魔之泪，用于制造附魔药水。";
        a.production = "落日森林、龙之谷";
        a.icon = 202103;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202104;
        a.type = MaterialType.other;
        a.name = "恶魔之心";
        a.color = 1;
        a.describe = "恶魔之心，用于制造附魔药水。";
        a.icon = 202104;
        data[i++] = a;

        //0020 制作材料 药水
        a = new MaterialBasic();
        a.basic_id = 202201;
        // The four potion tiers 202201 to 202204 are the only entries typed enchant. Their
        // describe text repeats the name.
        a.type = MaterialType.enchant;
        a.name = "初级附魔药水";
        a.color = 1;
        a.describe = "初级附魔药水";
        a.production = "加工房";
        a.icon = 202201;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202202;
        a.type = MaterialType.enchant;
        a.name = "中级附魔药水";
        a.color = 1;
        a.describe = "中级附魔药水";
        a.production = "加工房";
        a.icon = 202202;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202203;
        a.type = MaterialType.enchant;
        a.name = "高级附魔药水";
        a.color = 1;
        a.describe = "高级附魔药水";
        a.production = "加工房";
        a.icon = 202203;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202204;
        a.type = MaterialType.enchant;
        a.name = "特级附魔药水";
        a.color = 1;
        a.describe = "特级附魔药水";
        a.production = "加工房";
        a.icon = 202204;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202301;
        // 202301 and 202302 follow the potions by id but are typed other, so a filter on enchant
        // skips them.
        a.type = MaterialType.other;
        a.name = "附魔重铸药水";
        a.color = 1;
        a.describe = "用于清除装备的附魔属性。";
        a.production = "魔法宝箱、援助物资";
        a.icon = 202301;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202302;
        a.type = MaterialType.other;
        a.name = "守护神石";
        a.color = 1;
        a.describe = "用于守护神升星。";
        a.production = "魔法宝箱";
        a.icon = 202302;
        data[i++] = a;

        //0021 制作材料 强化石
        a = new MaterialBasic();
        a.basic_id = 202401;
        // The strengthening stones are the only stren entries: ten levels, 202401 to 202410, where
        // the last two id digits equal the level number in the name.
        a.type = MaterialType.stren;
        a.name = "1级强化石";
        a.color = 1;
        a.describe = "用于强化装备。";
        a.production = "魔法宝箱";
        a.icon = 202401;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202402;
        a.type = MaterialType.stren;
        a.name = "2级强化石";
        a.color = 1;
        a.describe = "用于强化装备。";
        // Production shifts by level. Level 1 lists only the first source, levels 2 and 3 list
        // both, and levels 4 to 10 list only the second.
        a.production = "魔法宝箱、加工房";
        a.icon = 202402;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202403;
        a.type = MaterialType.stren;
        a.name = "3级强化石";
        a.color = 1;
        a.describe = "用于强化装备。";
        a.production = "魔法宝箱、加工房";
        a.icon = 202403;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202404;
        a.type = MaterialType.stren;
        a.name = "4级强化石";
        a.color = 1;
        a.describe = "用于强化装备。";
        a.production = "加工房";
        a.icon = 202404;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202405;
        a.type = MaterialType.stren;
        a.name = "5级强化石";
        a.color = 1;
        a.describe = "用于强化装备。";
        a.production = "加工房";
        a.icon = 202405;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202406;
        a.type = MaterialType.stren;
        a.name = "6级强化石";
        a.color = 1;
        a.describe = "用于强化装备。";
        a.production = "加工房";
        a.icon = 202406;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202407;
        a.type = MaterialType.stren;
        a.name = "7级强化石";
        a.color = 1;
        a.describe = "用于强化装备。";
        a.production = "加工房";
        a.icon = 202407;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202408;
        a.type = MaterialType.stren;
        a.name = "8级强化石";
        a.color = 1;
        a.describe = "用于强化装备。";
        a.production = "加工房";
        a.icon = 202408;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202409;
        a.type = MaterialType.stren;
        a.name = "9级强化石";
        a.color = 1;
        a.describe = "用于强化装备。";
        a.production = "加工房";
        a.icon = 202409;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 202410;
        a.type = MaterialType.stren;
        a.name = "10级强化石";
        a.color = 1;
        a.describe = "用于强化装备。";
        a.production = "加工房";
        a.icon = 202410;
        data[i++] = a;

        //0100 宝石
        //110 生命宝石
        a = new MaterialBasic();
        // Gem ids follow the pattern 110GTT, where G is the stat group 1 to 5 from the group
        // comments and TT is the tier 01 to 05, giving 25 gem entries. No field stores the bonus
        // itself, which appears only inside the describe text.
        a.basic_id = 110101;
        a.type = MaterialType.gem;
        a.name = "小块的绿宝石";
        a.color = 1;
        // The bonus doubles at each tier: 750, 1500, 3000, 6000 and 12000 for this group, and 30,
        // 60, 120, 240 and 480 for the other four groups. In this class the number exists only in
        // this string.
        a.describe = "可镶嵌在有凹槽的装备上，生命+750";
        a.icon = 110101;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110102;
        a.type = MaterialType.gem;
        a.name = "方正的绿宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，生命+1500";
        a.icon = 110102;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110103;
        a.type = MaterialType.gem;
        a.name = "精致的绿宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，生命+3000";
        a.icon = 110103;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110104;
        a.type = MaterialType.gem;
        a.name = "完美的绿宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，生命+6000";
        a.icon = 110104;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110105;
        a.type = MaterialType.gem;
        a.name = "璀璨的绿宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，生命+12000";
        a.icon = 110105;
        data[i++] = a;

        //120 力量宝石
        a = new MaterialBasic();
        // Each gem group repeats the same five tier prefixes in the same order, so the tier can be
        // read from the last two id digits.
        a.basic_id = 110201;
        a.type = MaterialType.gem;
        a.name = "小块的红宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，力量+30";
        a.icon = 110201;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110202;
        a.type = MaterialType.gem;
        a.name = "方正的红宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，力量+60";
        a.icon = 110202;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110203;
        a.type = MaterialType.gem;
        a.name = "精致的红宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，力量+120";
        a.icon = 110203;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110204;
        a.type = MaterialType.gem;
        a.name = "完美的红宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，力量+240";
        a.icon = 110204;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110205;
        a.type = MaterialType.gem;
        a.name = "璀璨的红宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，力量+480";
        a.icon = 110205;
        data[i++] = a;

        //130 护甲宝石
        a = new MaterialBasic();
        a.basic_id = 110301;
        a.type = MaterialType.gem;
        a.name = "小块的黄宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，护甲+30";
        a.icon = 110301;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110302;
        a.type = MaterialType.gem;
        a.name = "方正的黄宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，护甲+60";
        a.icon = 110302;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110303;
        a.type = MaterialType.gem;
        a.name = "精致的黄宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，护甲+120";
        a.icon = 110303;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110304;
        a.type = MaterialType.gem;
        a.name = "完美的黄宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，护甲+240";
        a.icon = 110304;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110305;
        a.type = MaterialType.gem;
        a.name = "璀璨的黄宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，护甲+480";
        a.icon = 110305;
        data[i++] = a;

        //140 魔法宝石
        a = new MaterialBasic();
        a.basic_id = 110401;
        a.type = MaterialType.gem;
        a.name = "小块的蓝宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，魔法+30";
        a.icon = 110401;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110402;
        a.type = MaterialType.gem;
        a.name = "方正的蓝宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，魔法+60";
        a.icon = 110402;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110403;
        a.type = MaterialType.gem;
        a.name = "精致的蓝宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，魔法+120";
        a.icon = 110403;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110404;
        a.type = MaterialType.gem;
        a.name = "完美的蓝宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，魔法+240";
        a.icon = 110404;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110405;
        a.type = MaterialType.gem;
        a.name = "璀璨的蓝宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，魔法+480";
        a.icon = 110405;
        data[i++] = a;

        //150 抗性宝石
        a = new MaterialBasic();
        a.basic_id = 110501;
        a.type = MaterialType.gem;
        a.name = "小块的紫宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，抗性+30";
        a.icon = 110501;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110502;
        a.type = MaterialType.gem;
        a.name = "方正的紫宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，抗性+60";
        a.icon = 110502;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110503;
        a.type = MaterialType.gem;
        a.name = "精致的紫宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，抗性+120";
        a.icon = 110503;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110504;
        a.type = MaterialType.gem;
        a.name = "完美的紫宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，抗性+240";
        a.icon = 110504;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 110505;
        a.type = MaterialType.gem;
        a.name = "璀璨的紫宝石";
        a.color = 1;
        a.describe = "可镶嵌在有凹槽的装备上，抗性+480";
        a.icon = 110505;
        data[i++] = a;

        //1200 魂石
        a = new MaterialBasic();
        a.basic_id = 120001;
        // The five drgs entries share one describe string word for word, and only 120001 lists a
        // different production from the other four.
        a.type = MaterialType.drgs;
        a.name = "青龙魂石";
        a.color = 1;
        a.describe = "注入不同部位的装备可获得不同效果属性，装备阶越高增加属性越多。";
        a.production = "魔法宝箱、援助物资";
        a.icon = 120001;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 120002;
        a.type = MaterialType.drgs;
        a.name = "白虎魂石";
        a.color = 1;
        a.describe = "注入不同部位的装备可获得不同效果属性，装备阶越高增加属性越多。";
        a.production = "加工房";
        a.icon = 120002;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 120003;
        a.type = MaterialType.drgs;
        a.name = "朱雀魂石";
        a.color = 1;
        a.describe = "注入不同部位的装备可获得不同效果属性，装备阶越高增加属性越多。";
        a.production = "加工房";
        a.icon = 120003;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 120004;
        a.type = MaterialType.drgs;
        a.name = "玄武魂石";
        a.color = 1;
        a.describe = "注入不同部位的装备可获得不同效果属性，装备阶越高增加属性越多。";
        a.production = "加工房";
        a.icon = 120004;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 120005;
        a.type = MaterialType.drgs;
        a.name = "麒麟魂石";
        a.color = 1;
        a.describe = "注入不同部位的装备可获得不同效果属性，装备阶越高增加属性越多。";
        a.production = "加工房";
        a.icon = 120005;
        data[i++] = a;

        //3010 酒馆
        a = new MaterialBasic();
        a.basic_id = 301001;
        // The six medals 301001 to 301006 each name one hero class in their describe text and
        // share the same production string.
        a.type = MaterialType.soul;
        a.name = "刺客勋章";
        a.color = 1;
        a.describe = "可用于刺客升星";
        a.production = "酒馆、魔法宝箱";
        a.icon = 301001;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 301002;
        a.type = MaterialType.soul;
        a.name = "施法者勋章";
        a.color = 1;
        a.describe = "可用于施法者升星";
        a.production = "酒馆、魔法宝箱";
        a.icon = 301002;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 301003;
        a.type = MaterialType.soul;
        a.name = "卫士勋章";
        a.color = 1;
        a.describe = "可用于卫士升星";
        a.production = "酒馆、魔法宝箱";
        a.icon = 301003;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 301004;
        a.type = MaterialType.soul;
        a.name = "猎人勋章";
        a.color = 1;
        a.describe = "可用于猎人升星";
        a.production = "酒馆、魔法宝箱";
        a.icon = 301004;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 301005;
        a.type = MaterialType.soul;
        a.name = "野蛮人勋章";
        a.color = 1;
        a.describe = "可用于野蛮人升星";
        a.production = "酒馆、魔法宝箱";
        a.icon = 301005;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 301006;
        a.type = MaterialType.soul;
        a.name = "骑士勋章";
        a.color = 1;
        a.describe = "可用于骑士升星";
        a.production = "酒馆、魔法宝箱";
        a.icon = 301006;
        data[i++] = a;

        a = new MaterialBasic();
        // The last three entries are also typed soul, even though their ids start with 4 and their
        // text concerns badges rather than medals; the type is assigned per entry, not derived
        // from the id range.
        a.basic_id = 401001;
        a.type = MaterialType.soul;
        a.name = "徽章碎片";
        a.color = 1;
        a.describe = "用于升级徽章";
        a.icon = 401001;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 402001;
        a.type = MaterialType.soul;
        a.name = "徽章宝箱钥匙";
        a.color = 1;
        a.describe = "用于打开徽章宝箱";
        a.icon = 402001;
        data[i++] = a;

        a = new MaterialBasic();
        a.basic_id = 402002;
        a.type = MaterialType.soul;
        a.name = "高级宝箱钥匙";
        a.color = 1;
        a.describe = "用于打开高级徽章宝箱";
        a.icon = 402002;
        // This is the 92nd and final store: i is 92 when Init returns, and slots 92 to 199 remain
        // null.
        data[i++] = a;
    }
}
