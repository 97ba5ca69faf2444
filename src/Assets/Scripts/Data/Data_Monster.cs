/*
 * Builds an in-memory table of monster definitions and answers lookups by id. Construction runs
 * Init, which allocates a fixed 500-slot array and writes 82 MonsterBasic objects into it in
 * declaration order with a running index, leaving every later slot null. Get and GetName both scan
 * that array from slot 0, skip null slots and return data from the first entry whose id matches,
 * falling back to null or an empty string when nothing matches. Every stat, skill list and drop
 * list is a literal inside Init, so nothing is read from files and no value is computed from
 * another.
 */
using UnityEngine;
/// <summary>
/// Holds the table in the public data field and offers id lookups over it. It derives from the
/// generic Singleton base with itself as the type argument. The constructor fills the table before
/// returning, so an instance can be queried as soon as it exists.
/// </summary>
public class Data_Monster:Singleton<Data_Monster>
{
    /// <summary>
    /// After construction this has 500 slots: indices 0 through 81 hold the entries in the order
    /// Init creates them, and 82 through 499 stay null, which is why both lookups test for null.
    /// The field is public and writable, so other code can swap the array or edit entries, and Get
    /// and GetName read whatever it holds at call time.
    /// </summary>
    public MonsterBasic[] data;
    
    /// <summary>
    /// 初始化一个较小的monster数据文件
    /// </summary>
    public Data_Monster()
    {
        // Init is the only code in this class that assigns data, so without this call data stays
        // null and the first Get or GetName throws NullReferenceException on data.Length. Each
        // call builds a new array of new objects, so nothing from an earlier table survives it.
        Init();
    }
    
    /// <summary>
    /// 通过id检索一个怪物数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public MonsterBasic Get(int id)
    {
        // Linear scan over all 500 slots, trailing null ones included, so a miss always costs the
        // full length. A hit returns at the first match, so if two entries ever shared an id, the
        // one created earlier in Init would always win. The ids Init writes are all distinct, so
        // entry order does not change any result today.
        for(int i=0; i<data.Length; i++)
        {
            // The null test must come first: && short-circuits, so data[i].id is never read on an
            // empty slot. Example: Get(99999) compares slots 0 through 81 without a match, then
            // finds null in slots 82 to 499 and skips each one before falling through.
            if (data[i] != null && data[i].id == id)
            {
                // MonsterBasic is compared with null and returned as null, so it is a reference
                // type: this hands back the stored object itself. A caller that changes a field on
                // the result changes the table entry every later Get returns.
                return data[i];
            }
        }
        // Any id that is not in the table, such as 0, a negative number or a gap like 10019, gives
        // null instead of an exception, so callers must check the result before reading its
        // fields.
        return null;
    }
    /// <summary>
    /// 通过id检索一个怪物名字
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public string GetName(int id)
    {
        // Uses the same scan, null rule and first-match order as Get, but returns only the name.
        // Names are not unique: 10005 and 11005 carry the same name, as do the other 10xxx and
        // 11xxx pairs, so a name alone cannot tell those entries apart and the id is needed to
        // distinguish them.
        for(int i=0; i<data.Length; i++)
        {
            // Same short-circuit guard as in Get; reordering the two conditions would throw on the
            // first empty slot for any id not in the table.
            if (data[i] != null && data[i].id == id)
            {
                // Returns the name field as stored. For each entry name equals describe, except in
                // the 13xxx and 14xxx groups, where describe holds one text shared by the whole
                // group and name is the distinguishing value.
                return data[i].name;
            }
        }
        // A miss gives an empty string, not null, unlike Get, so string methods can be called on
        // the result directly. A caller that must know whether the id exists should use Get
        // instead.
        return "";
    }
    
    /// <summary>
    /// Builds the table in one pass: each block creates a fresh MonsterBasic with an object
    /// initializer, stores it at data[index] and advances index by one. An object initializer sets
    /// only the members it lists, and the rest keep whatever MonsterBasic itself gives them. So the
    /// world boss, the box entries and the 13xxx to 15xxx entries, which list no potentials or base
    /// attributes, rely on those defaults. The trailing comma after the last DropVo in each array
    /// is legal C# and adds no element.
    /// </summary>
    void Init()
    {
        // 500 is a fixed capacity, not the entry count. 82 entries are written, leaving slots 82
        // to 499 null. Adding more than 418 further blocks would make data[index++] throw
        // IndexOutOfRangeException partway through construction, leaving data holding a partly
        // filled array.
        data = new MonsterBasic[500];
        // Next free slot. The post-increment in data[index++] stores at the current value and then
        // advances it, so after the last block index equals 82, the number of entries written.
        int index = 0;
        // Reused holder for each new object. It is overwritten before every store, so its initial
        // null is never written into data. Because every block builds a new MonsterBasic, no two
        // array slots share an object, and editing one entry cannot change another.
        MonsterBasic tempData = null;
        
        //普通
        tempData = new MonsterBasic(){ 
            id = 1, type = MonsterType.normal, name = "测试怪物", describe = "测试怪物", bodyid = "Mon1", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 10, armor = 10, magic = 10, resist = 10, agility = 10, hp_lim = 100, patk = 10, matk = 10, pdef = 10, mdef = 10, dodge = 0.1f, crit_hit = 0.1f, exp = 10, skill_list = new int[]{}, 
            dropProb = new DropVo[]{ new DropVo(100,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // In the normal entries from 10001 on, all four potentials are 100.0f, strength, armor,
        // magic and resist share one value per entry, and stats climb with the id. Here patk,
        // matk, pdef and mdef are all 0, and skill_list holds a single id. This three-item drop
        // list is repeated unchanged for 10002 and 10003.
        tempData = new MonsterBasic(){ 
            id = 10001, type = MonsterType.normal, name = "蘑菇怪", describe = "蘑菇怪", bodyid = "Mon1", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 1, armor = 1, magic = 1, resist = 1, agility = 6, hp_lim = 50, patk = 0, matk = 0, pdef = 0, mdef = 0, dodge = 0.05f, crit_hit = 0.05f, exp = 2, skill_list = new int[]{1101}, 
            dropProb = new DropVo[]{ new DropVo(100,201101,1,3)
                ,new DropVo(100,201301,1,3)
                ,new DropVo(100,201501,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // hp_lim doubles from 10001's 50 to 100, with the same base attributes of 1. skill_list
        // has two ids; the normal entries from 10003 on each carry three.
        tempData = new MonsterBasic(){ 
            id = 10002, type = MonsterType.normal, name = "史莱姆", describe = "史莱姆", bodyid = "Mon2", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 1, armor = 1, magic = 1, resist = 1, agility = 15, hp_lim = 100, patk = 30, matk = 10, pdef = 30, mdef = 10, dodge = 0.05f, crit_hit = 0.05f, exp = 4, skill_list = new int[]{1102,2109}, 
            dropProb = new DropVo[]{ new DropVo(100,201101,1,3)
                ,new DropVo(100,201301,1,3)
                ,new DropVo(100,201501,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // hp_lim jumps to 375 while patk, matk, pdef and mdef stay as in 10002. None of these is
        // derived from strength or agility anywhere in this class, so each must be edited by hand.
        tempData = new MonsterBasic(){ 
            id = 10003, type = MonsterType.normal, name = "兽人", describe = "兽人", bodyid = "Mon3", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 1, armor = 1, magic = 1, resist = 1, agility = 15, hp_lim = 375, patk = 30, matk = 10, pdef = 30, mdef = 10, dodge = 0.05f, crit_hit = 0.05f, exp = 6, skill_list = new int[]{1104,2104,1107}, 
            dropProb = new DropVo[]{ new DropVo(100,201101,1,3)
                ,new DropVo(100,201301,1,3)
                ,new DropVo(100,201501,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // Starts the second drop list, shared by 10004 through 10006. Here matk and mdef (45) are
        // three times patk and pdef (15), the reverse of 10003's layout.
        tempData = new MonsterBasic(){ 
            id = 10004, type = MonsterType.normal, name = "血月魔狼", describe = "血月魔狼", bodyid = "Mon4", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 2, armor = 2, magic = 2, resist = 2, agility = 23, hp_lim = 563, patk = 15, matk = 45, pdef = 15, mdef = 45, dodge = 0.05f, crit_hit = 0.05f, exp = 8, skill_list = new int[]{1103,2103,2107}, 
            dropProb = new DropVo[]{ new DropVo(100,201201,1,3)
                ,new DropVo(100,201401,1,3)
                ,new DropVo(100,201601,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // Entry 11005 later reuses this name and bodyid with other stats (hp_lim 600 there, 1200
        // here). Both stay in the table under their own ids, and Get returns whichever id is asked
        // for.
        tempData = new MonsterBasic(){ 
            id = 10005, type = MonsterType.normal, name = "骷髅海盗", describe = "骷髅海盗", bodyid = "Mon5", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 3, armor = 3, magic = 3, resist = 3, agility = 48, hp_lim = 1200, patk = 96, matk = 32, pdef = 96, mdef = 32, dodge = 0.05f, crit_hit = 0.05f, exp = 10, skill_list = new int[]{1106,2106,1108}, 
            dropProb = new DropVo[]{ new DropVo(100,201201,1,3)
                ,new DropVo(100,201401,1,3)
                ,new DropVo(100,201601,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // Matches 11006 in every stat, skill and drop; the two differ only in id and exp (12 here,
        // 18 there). hp_lim 1800 is 25 × agility 72.
        tempData = new MonsterBasic(){ 
            id = 10006, type = MonsterType.normal, name = "暗影骷髅", describe = "暗影骷髅", bodyid = "Mon6", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 5, armor = 5, magic = 5, resist = 5, agility = 72, hp_lim = 1800, patk = 48, matk = 144, pdef = 48, mdef = 144, dodge = 0.1f, crit_hit = 0.1f, exp = 12, skill_list = new int[]{1105,2105,2108}, 
            dropProb = new DropVo[]{ new DropVo(100,201201,1,3)
                ,new DropVo(100,201401,1,3)
                ,new DropVo(100,201601,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // From here the normal drop lists gain a fourth DropVo whose first argument is 50 instead
        // of 100 and whose last argument is 0. Its first three DropVo start a new item group that
        // 10008 shares.
        tempData = new MonsterBasic(){ 
            id = 10007, type = MonsterType.normal, name = "泥石妖", describe = "泥石妖", bodyid = "Mon7", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 8, armor = 8, magic = 8, resist = 8, agility = 120, hp_lim = 3000, patk = 240, matk = 80, pdef = 240, mdef = 80, dodge = 0.1f, crit_hit = 0.1f, exp = 14, skill_list = new int[]{1201,1202,1203}, 
            dropProb = new DropVo[]{ new DropVo(100,201102,1,3)
                ,new DropVo(100,201302,1,3)
                ,new DropVo(100,201502,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Same drop list as 10007. hp_lim 4500 is 1.5 × 10007's 3000, and agility follows the same
        // ratio (180 against 120).
        tempData = new MonsterBasic(){ 
            id = 10008, type = MonsterType.normal, name = "金刚蜂", describe = "金刚蜂", bodyid = "Mon8", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 12, armor = 12, magic = 12, resist = 12, agility = 180, hp_lim = 4500, patk = 120, matk = 360, pdef = 120, mdef = 360, dodge = 0.1f, crit_hit = 0.1f, exp = 16, skill_list = new int[]{2201,2202,2203}, 
            dropProb = new DropVo[]{ new DropVo(100,201102,1,3)
                ,new DropVo(100,201302,1,3)
                ,new DropVo(100,201502,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Opens a drop group shared with 10010. hp_lim 9900 is 25 × agility 396, the same 25:1
        // ratio as 10008 (4500 / 180) and 10007 (3000 / 120).
        tempData = new MonsterBasic(){ 
            id = 10009, type = MonsterType.normal, name = "树妖", describe = "树妖", bodyid = "Mon9", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 26, armor = 26, magic = 26, resist = 26, agility = 396, hp_lim = 9900, patk = 264, matk = 792, pdef = 264, mdef = 792, dodge = 0.1f, crit_hit = 0.1f, exp = 18, skill_list = new int[]{2204,2205,2206}, 
            dropProb = new DropVo[]{ new DropVo(100,201202,1,3)
                ,new DropVo(100,201402,1,3)
                ,new DropVo(100,201602,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // hp_lim 13200 = 25 × agility 528. patk and pdef (1056) are exactly three times matk and
        // mdef (352). Because all of these are literals, a ratio like this holds only if every
        // affected value is edited together.
        tempData = new MonsterBasic(){ 
            id = 10010, type = MonsterType.normal, name = "三头妖蟒", describe = "三头妖蟒", bodyid = "Mon10", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 35, armor = 35, magic = 35, resist = 35, agility = 528, hp_lim = 13200, patk = 1056, matk = 352, pdef = 1056, mdef = 352, dodge = 0.1f, crit_hit = 0.1f, exp = 20, skill_list = new int[]{1204,1205,1206}, 
            dropProb = new DropVo[]{ new DropVo(100,201202,1,3)
                ,new DropVo(100,201402,1,3)
                ,new DropVo(100,201602,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Opens the drop group shared with 10012. patk and pdef (1728) are again three times matk
        // and mdef (576), and hp_lim 21600 = 25 × 864.
        tempData = new MonsterBasic(){ 
            id = 10011, type = MonsterType.normal, name = "啸月天狼", describe = "啸月天狼", bodyid = "Mon11", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 58, armor = 58, magic = 58, resist = 58, agility = 864, hp_lim = 21600, patk = 1728, matk = 576, pdef = 1728, mdef = 576, dodge = 0.1f, crit_hit = 0.1f, exp = 22, skill_list = new int[]{1207,1208,1209}, 
            dropProb = new DropVo[]{ new DropVo(100,201103,1,3)
                ,new DropVo(100,201303,1,3)
                ,new DropVo(100,201503,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // dodge and crit_hit rise to 0.15f here and stay at 0.15f for every later normal entry
        // through 10018.
        tempData = new MonsterBasic(){ 
            id = 10012, type = MonsterType.normal, name = "土甲龙", describe = "土甲龙", bodyid = "Mon12", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 72, armor = 72, magic = 72, resist = 72, agility = 1080, hp_lim = 27000, patk = 720, matk = 2592, pdef = 720, mdef = 2592, dodge = 0.15f, crit_hit = 0.15f, exp = 24, skill_list = new int[]{2207,2208,2209}, 
            dropProb = new DropVo[]{ new DropVo(100,201103,1,3)
                ,new DropVo(100,201303,1,3)
                ,new DropVo(100,201503,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // The hp_lim multiplier grows to 100 × agility (1404 × 100 = 140400). pdef and mdef no
        // longer equal the attacks: pdef 2808 is two thirds of patk 4212, and mdef 936 is half of
        // matk 1872. For 10013 through 10018 the fourth DropVo uses a different item id than in
        // 10007 through 10012.
        tempData = new MonsterBasic(){ 
            id = 10013, type = MonsterType.normal, name = "嗜血狼人", describe = "嗜血狼人", bodyid = "Mon13", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 94, armor = 94, magic = 94, resist = 94, agility = 1404, hp_lim = 140400, patk = 4212, matk = 1872, pdef = 2808, mdef = 936, dodge = 0.15f, crit_hit = 0.15f, exp = 26, skill_list = new int[]{1301,1302,1303}, 
            dropProb = new DropVo[]{ new DropVo(100,201203,1,3)
                ,new DropVo(100,201403,1,3)
                ,new DropVo(100,201603,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Same 100:1 hp-to-agility ratio as 10013 (1755 × 100 = 175500). Elite 10605 copies these
        // attack and defence values exactly.
        tempData = new MonsterBasic(){ 
            id = 10014, type = MonsterType.normal, name = "沙漠幻妖", describe = "沙漠幻妖", bodyid = "Mon14", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 117, armor = 117, magic = 117, resist = 117, agility = 1755, hp_lim = 175500, patk = 1755, matk = 8424, pdef = 1170, mdef = 4212, dodge = 0.15f, crit_hit = 0.15f, exp = 28, skill_list = new int[]{2301,2302,2303}, 
            dropProb = new DropVo[]{ new DropVo(100,201203,1,3)
                ,new DropVo(100,201403,1,3)
                ,new DropVo(100,201603,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // 11015 keeps these attack and defence values but triples hp_lim (3 × 226800 = 680400) and
        // adds rec_po_hp.
        tempData = new MonsterBasic(){ 
            id = 10015, type = MonsterType.normal, name = "骷髅射手", describe = "骷髅射手", bodyid = "Mon15", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 151, armor = 151, magic = 151, resist = 151, agility = 2268, hp_lim = 226800, patk = 9072, matk = 3024, pdef = 4536, mdef = 1512, dodge = 0.15f, crit_hit = 0.15f, exp = 30, skill_list = new int[]{1304,1305,1306}, 
            dropProb = new DropVo[]{ new DropVo(100,201104,1,3)
                ,new DropVo(100,201304,1,3)
                ,new DropVo(100,201504,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // 11016 repeats this entry's stats and drops exactly, with a different exp (48 against 32)
        // and skill_list. Elite 10705 doubles its strength and agility.
        tempData = new MonsterBasic(){ 
            id = 10016, type = MonsterType.normal, name = "骷髅战士", describe = "骷髅战士", bodyid = "Mon16", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 190, armor = 190, magic = 190, resist = 190, agility = 2836, hp_lim = 283504, patk = 3780, matk = 13608, pdef = 1890, mdef = 6804, dodge = 0.15f, crit_hit = 0.15f, exp = 32, skill_list = new int[]{2304,2305,2306}, 
            dropProb = new DropVo[]{ new DropVo(100,201104,1,3)
                ,new DropVo(100,201304,1,3)
                ,new DropVo(100,201504,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // hp_lim here is 125 × agility (3645 × 125 = 455625), and 10018 follows the same rule
        // (4500 × 125 = 562500).
        tempData = new MonsterBasic(){ 
            id = 10017, type = MonsterType.normal, name = "骷髅战将", describe = "骷髅战将", bodyid = "Mon17", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 243, armor = 243, magic = 243, resist = 243, agility = 3645, hp_lim = 455625, patk = 14580, matk = 4860, pdef = 7290, mdef = 2430, dodge = 0.15f, crit_hit = 0.15f, exp = 34, skill_list = new int[]{1307,1308,1309}, 
            dropProb = new DropVo[]{ new DropVo(100,201204,1,3)
                ,new DropVo(100,201404,1,3)
                ,new DropVo(100,201604,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Last of the first normal block. The world boss block after it sets only id, type, name,
        // describe, bodyid, hp_lim and hurt, so its skill_list, dropProb and combat stats are left
        // at MonsterBasic's defaults.
        tempData = new MonsterBasic(){ 
            id = 10018, type = MonsterType.normal, name = "骷髅法师", describe = "骷髅法师", bodyid = "Mon18", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 300, armor = 300, magic = 300, resist = 300, agility = 4500, hp_lim = 562500, patk = 6000, matk = 18000, pdef = 3000, mdef = 9000, dodge = 0.15f, crit_hit = 0.15f, exp = 36, skill_list = new int[]{2307,2308,2309}, 
            dropProb = new DropVo[]{ new DropVo(100,201204,1,3)
                ,new DropVo(100,201404,1,3)
                ,new DropVo(100,201604,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        //World Boss
        tempData = new MonsterBasic(){ 
            id = 11001, type = MonsterType.skillboss, name = "太虚古龙", describe = "太虚古龙", bodyid = "Mon101", hp_lim = 1000, hurt = 50
        }; data[index++] = tempData;
        
        //Elite
        tempData = new MonsterBasic(){ 
            id = 10105, type = MonsterType.elite, name = "精英史莱姆", describe = "精英史莱姆", bodyid = "Mon2", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 4, armor = 4, magic = 4, resist = 4, agility = 46, hp_lim = 400, patk = 23, matk = 23, pdef = 15, mdef = 45, dodge = 0.05f, crit_hit = 0.05f, exp = 0, skill_list = new int[]{}, 
            dropProb = new DropVo[]{ new DropVo(100,201101,1,3)
                ,new DropVo(100,201301,1,3)
                ,new DropVo(100,201501,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // Each elite 10x05 pairs with boss 10x08 for the same x. Each pair shares strength, armor,
        // magic, resist, agility and skill_list, and the boss's hp_lim is exactly twice the
        // elite's (2700 here, 5400 for 10208). 10105 and 10205 give exp 0.
        tempData = new MonsterBasic(){ 
            id = 10205, type = MonsterType.elite, name = "精英血月魔狼", describe = "精英血月魔狼", bodyid = "Mon4", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 10, armor = 10, magic = 10, resist = 10, agility = 144, hp_lim = 2700, patk = 48, matk = 144, pdef = 48, mdef = 144, dodge = 0.1f, crit_hit = 0.1f, exp = 0, skill_list = new int[]{2107,2108,2109}, 
            dropProb = new DropVo[]{ new DropVo(100,201201,1,3)
                ,new DropVo(100,201401,1,3)
                ,new DropVo(100,201601,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // hp_lim 9000 doubles to 18000 in 10308. Unlike 10105 and 10205, this drop list adds the
        // DropVo whose first argument is 50.
        tempData = new MonsterBasic(){ 
            id = 10305, type = MonsterType.elite, name = "精英泥石妖", describe = "精英泥石妖", bodyid = "Mon7", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 24, armor = 24, magic = 24, resist = 24, agility = 360, hp_lim = 9000, patk = 120, matk = 360, pdef = 120, mdef = 360, dodge = 0.1f, crit_hit = 0.1f, exp = 20, skill_list = new int[]{2106,2108,2110}, 
            dropProb = new DropVo[]{ new DropVo(100,201102,1,3)
                ,new DropVo(100,201302,1,3)
                ,new DropVo(100,201502,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Attack and defence copy 10010 (1056 and 352), while hp_lim 26400 is twice 10010's 13200
        // and strength and agility are doubled too (35 to 70, 528 to 1056).
        tempData = new MonsterBasic(){ 
            id = 10405, type = MonsterType.elite, name = "精英三头妖蟒", describe = "精英三头妖蟒", bodyid = "Mon10", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 70, armor = 70, magic = 70, resist = 70, agility = 1056, hp_lim = 26400, patk = 1056, matk = 352, pdef = 1056, mdef = 352, dodge = 0.1f, crit_hit = 0.1f, exp = 4, skill_list = new int[]{1107,1108,1110}, 
            dropProb = new DropVo[]{ new DropVo(100,201202,1,3)
                ,new DropVo(100,201402,1,3)
                ,new DropVo(100,201602,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Attack and defence are those of 10012 (720 and 2592). hp_lim 67500 is 2.5 × 10012's
        // 27000, and agility doubles from 1080 to 2160.
        tempData = new MonsterBasic(){ 
            id = 10505, type = MonsterType.elite, name = "精英土甲龙", describe = "精英土甲龙", bodyid = "Mon12", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 144, armor = 144, magic = 144, resist = 144, agility = 2160, hp_lim = 67500, patk = 720, matk = 2592, pdef = 720, mdef = 2592, dodge = 0.15f, crit_hit = 0.15f, exp = 12, skill_list = new int[]{2204,2207,2211}, 
            dropProb = new DropVo[]{ new DropVo(100,201103,1,3)
                ,new DropVo(100,201303,1,3)
                ,new DropVo(100,201503,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Attack and defence match 10014 exactly. Strength and agility double (117 to 234, 1755 to
        // 3510), and hp_lim 438750 is 2.5 × 175500.
        tempData = new MonsterBasic(){ 
            id = 10605, type = MonsterType.elite, name = "精英沙漠幻妖", describe = "精英沙漠幻妖", bodyid = "Mon14", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 234, armor = 234, magic = 234, resist = 234, agility = 3510, hp_lim = 438750, patk = 1755, matk = 8424, pdef = 1170, mdef = 4212, dodge = 0.15f, crit_hit = 0.15f, exp = 20, skill_list = new int[]{2206,2210,2211}, 
            dropProb = new DropVo[]{ new DropVo(100,201203,1,3)
                ,new DropVo(100,201403,1,3)
                ,new DropVo(100,201603,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Mirrors 10016 with strength and agility doubled (190 to 380, 2836 to 5672) and hp_lim
        // tripled (3 × 283504 = 850512).
        tempData = new MonsterBasic(){ 
            id = 10705, type = MonsterType.elite, name = "精英骷髅战士", describe = "精英骷髅战士", bodyid = "Mon16", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 380, armor = 380, magic = 380, resist = 380, agility = 5672, hp_lim = 850512, patk = 3780, matk = 13608, pdef = 1890, mdef = 6804, dodge = 0.15f, crit_hit = 0.15f, exp = 28, skill_list = new int[]{2301,2310,2308}, 
            dropProb = new DropVo[]{ new DropVo(100,201104,1,3)
                ,new DropVo(100,201304,1,3)
                ,new DropVo(100,201504,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Doubles 10018's strength (300 to 600) and agility (4500 to 9000). hp_lim 1687500 is 3 ×
        // 562500. patk rises to 9000, while matk, pdef and mdef stay as in 10018.
        tempData = new MonsterBasic(){ 
            id = 10805, type = MonsterType.elite, name = "精英骷髅战将", describe = "精英骷髅战将", bodyid = "Mon17", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 600, armor = 600, magic = 600, resist = 600, agility = 9000, hp_lim = 1687500, patk = 9000, matk = 18000, pdef = 3000, mdef = 9000, dodge = 0.15f, crit_hit = 0.15f, exp = 36, skill_list = new int[]{1311,2311,2304}, 
            dropProb = new DropVo[]{ new DropVo(100,201204,1,3)
                ,new DropVo(100,201404,1,3)
                ,new DropVo(100,201604,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        //BOSS
        tempData = new MonsterBasic(){ 
            id = 10108, type = MonsterType.boss, name = "BOSS蘑菇怪", describe = "BOSS蘑菇怪", bodyid = "Mon101", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 4, armor = 4, magic = 4, resist = 4, agility = 46, hp_lim = 800, patk = 45, matk = 45, pdef = 30, mdef = 90, dodge = 0.05f, crit_hit = 0.05f, exp = 16, skill_list = new int[]{}, 
            dropProb = new DropVo[]{ new DropVo(100,110101,1,1)
                ,new DropVo(100,110201,1,1)
                ,new DropVo(100,110301,1,1)
                ,new DropVo(100,110401,1,1)
                ,new DropVo(100,110501,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // The bosses use bodyid Mon101 through Mon108 in id order, and 10108 shares Mon101 with
        // world boss 11001. 10108, 10208 and 10308 drop the same five DropVo, whose fourth
        // arguments run 1, 1, 1, 1, 0.
        tempData = new MonsterBasic(){ 
            id = 10208, type = MonsterType.boss, name = "BOSS兽人将军", describe = "BOSS兽人将军", bodyid = "Mon102", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 10, armor = 10, magic = 10, resist = 10, agility = 144, hp_lim = 5400, patk = 96, matk = 288, pdef = 96, mdef = 288, dodge = 0.1f, crit_hit = 0.1f, exp = 24, skill_list = new int[]{2107,2108,2109}, 
            dropProb = new DropVo[]{ new DropVo(100,110101,1,1)
                ,new DropVo(100,110201,1,1)
                ,new DropVo(100,110301,1,1)
                ,new DropVo(100,110401,1,1)
                ,new DropVo(100,110501,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Attack and defence are double 10305's (240 and 720 against 120 and 360), matching hp_lim
        // 18000 = 2 × 9000.
        tempData = new MonsterBasic(){ 
            id = 10308, type = MonsterType.boss, name = "BOSS大地暴熊", describe = "BOSS大地暴熊", bodyid = "Mon103", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 24, armor = 24, magic = 24, resist = 24, agility = 360, hp_lim = 18000, patk = 240, matk = 720, pdef = 240, mdef = 720, dodge = 0.1f, crit_hit = 0.1f, exp = 32, skill_list = new int[]{2106,2108,2110}, 
            dropProb = new DropVo[]{ new DropVo(100,110101,1,1)
                ,new DropVo(100,110201,1,1)
                ,new DropVo(100,110301,1,1)
                ,new DropVo(100,110401,1,1)
                ,new DropVo(100,110501,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // The drop list grows to ten: five new item ids first, then the same five that 10108
        // through 10308 drop. The first argument is 100 on all ten.
        tempData = new MonsterBasic(){ 
            id = 10408, type = MonsterType.boss, name = "BOSS沙漠幻龙", describe = "BOSS沙漠幻龙", bodyid = "Mon104", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 70, armor = 70, magic = 70, resist = 70, agility = 1056, hp_lim = 52800, patk = 2112, matk = 704, pdef = 2112, mdef = 704, dodge = 0.1f, crit_hit = 0.1f, exp = 40, skill_list = new int[]{1107,1108,1110}, 
            dropProb = new DropVo[]{ new DropVo(100,110102,1,1)
                ,new DropVo(100,110202,1,1)
                ,new DropVo(100,110302,1,1)
                ,new DropVo(100,110402,1,1)
                ,new DropVo(100,110502,1,0)
                ,new DropVo(100,110101,1,1)
                ,new DropVo(100,110201,1,1)
                ,new DropVo(100,110301,1,1)
                ,new DropVo(100,110401,1,1)
                ,new DropVo(100,110501,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Drop list identical to 10408's. patk and pdef 1440 and matk and mdef 5184 are exactly
        // double those of elite 10505 (720 and 2592).
        tempData = new MonsterBasic(){ 
            id = 10508, type = MonsterType.boss, name = "BOSS冰霜巨兽", describe = "BOSS冰霜巨兽", bodyid = "Mon105", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 144, armor = 144, magic = 144, resist = 144, agility = 2160, hp_lim = 135000, patk = 1440, matk = 5184, pdef = 1440, mdef = 5184, dodge = 0.15f, crit_hit = 0.15f, exp = 48, skill_list = new int[]{2204,2207,2211}, 
            dropProb = new DropVo[]{ new DropVo(100,110102,1,1)
                ,new DropVo(100,110202,1,1)
                ,new DropVo(100,110302,1,1)
                ,new DropVo(100,110402,1,1)
                ,new DropVo(100,110502,1,0)
                ,new DropVo(100,110101,1,1)
                ,new DropVo(100,110201,1,1)
                ,new DropVo(100,110301,1,1)
                ,new DropVo(100,110401,1,1)
                ,new DropVo(100,110501,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Everything combat-related doubles 10605: patk 1755 to 3510, matk 8424 to 16848, pdef
        // 1170 to 2340 and mdef 4212 to 8424.
        tempData = new MonsterBasic(){ 
            id = 10608, type = MonsterType.boss, name = "BOSS恶梦魇魔", describe = "BOSS恶梦魇魔", bodyid = "Mon106", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 234, armor = 234, magic = 234, resist = 234, agility = 3510, hp_lim = 877500, patk = 3510, matk = 16848, pdef = 2340, mdef = 8424, dodge = 0.15f, crit_hit = 0.15f, exp = 56, skill_list = new int[]{2206,2210,2211}, 
            dropProb = new DropVo[]{ new DropVo(100,110102,1,1)
                ,new DropVo(100,110202,1,1)
                ,new DropVo(100,110302,1,1)
                ,new DropVo(100,110402,1,1)
                ,new DropVo(100,110502,1,0)
                ,new DropVo(100,110101,1,1)
                ,new DropVo(100,110201,1,1)
                ,new DropVo(100,110301,1,1)
                ,new DropVo(100,110401,1,1)
                ,new DropVo(100,110501,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Fifteen DropVo: five new ids with first argument 100, then the two earlier five-item
        // sets repeated with first argument 50. Attack and defence values are double 10705's.
        tempData = new MonsterBasic(){ 
            id = 10708, type = MonsterType.boss, name = "BOSS炽烈饕餮", describe = "BOSS炽烈饕餮", bodyid = "Mon107", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 380, armor = 380, magic = 380, resist = 380, agility = 5672, hp_lim = 1701024, patk = 7560, matk = 27216, pdef = 3780, mdef = 13608, dodge = 0.15f, crit_hit = 0.15f, exp = 64, skill_list = new int[]{2301,2310,2308}, 
            dropProb = new DropVo[]{ new DropVo(100,110103,1,1)
                ,new DropVo(100,110203,1,1)
                ,new DropVo(100,110303,1,1)
                ,new DropVo(100,110403,1,1)
                ,new DropVo(100,110503,1,0)
                ,new DropVo(50,110101,1,1)
                ,new DropVo(50,110201,1,1)
                ,new DropVo(50,110301,1,1)
                ,new DropVo(50,110401,1,1)
                ,new DropVo(50,110501,1,0)
                ,new DropVo(50,110102,1,1)
                ,new DropVo(50,110202,1,1)
                ,new DropVo(50,110302,1,1)
                ,new DropVo(50,110402,1,1)
                ,new DropVo(50,110502,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Same fifteen-item drop list as 10708. patk 18000 is double 10805's 9000, and matk 36000
        // is double 18000. 13006 and 15006 later reuse this bodyid, Mon108.
        tempData = new MonsterBasic(){ 
            id = 10808, type = MonsterType.boss, name = "BOSS骷髅元帅", describe = "BOSS骷髅元帅", bodyid = "Mon108", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 600, armor = 600, magic = 600, resist = 600, agility = 9000, hp_lim = 3375000, patk = 18000, matk = 36000, pdef = 6000, mdef = 18000, dodge = 0.15f, crit_hit = 0.15f, exp = 72, skill_list = new int[]{1311,2311,2304}, 
            dropProb = new DropVo[]{ new DropVo(100,110103,1,1)
                ,new DropVo(100,110203,1,1)
                ,new DropVo(100,110303,1,1)
                ,new DropVo(100,110403,1,1)
                ,new DropVo(100,110503,1,0)
                ,new DropVo(50,110101,1,1)
                ,new DropVo(50,110201,1,1)
                ,new DropVo(50,110301,1,1)
                ,new DropVo(50,110401,1,1)
                ,new DropVo(50,110501,1,0)
                ,new DropVo(50,110102,1,1)
                ,new DropVo(50,110202,1,1)
                ,new DropVo(50,110302,1,1)
                ,new DropVo(50,110402,1,1)
                ,new DropVo(50,110502,1,0)
                , 
            }        }; data[index++] = tempData;
            
        //V0.03怪物修改 + 技能池扩充
        //普通
        tempData = new MonsterBasic(){ 
            id = 11005, type = MonsterType.normal, name = "骷髅海盗", describe = "骷髅海盗", bodyid = "Mon5", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 3, armor = 3, magic = 3, resist = 3, agility = 48, hp_lim = 600, patk = 96, matk = 288, pdef = 96, mdef = 32, dodge = 0.05f, crit_hit = 0.05f, exp = 15, skill_list = new int[]{2104,2105,3110}, 
            dropProb = new DropVo[]{ new DropVo(100,201201,1,3)
                ,new DropVo(100,201401,1,3)
                ,new DropVo(100,201601,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // The 11xxx normal block revisits the monsters of 10005 through 10018 under new ids, with
        // the same names and bodyids. The 10xxx entries stay in the table, so both sets can be
        // looked up, each by its own id.
        tempData = new MonsterBasic(){ 
            id = 11006, type = MonsterType.normal, name = "暗影骷髅", describe = "暗影骷髅", bodyid = "Mon6", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 5, armor = 5, magic = 5, resist = 5, agility = 72, hp_lim = 1800, patk = 48, matk = 144, pdef = 48, mdef = 144, dodge = 0.1f, crit_hit = 0.1f, exp = 18, skill_list = new int[]{1105,2105,2108}, 
            dropProb = new DropVo[]{ new DropVo(100,201201,1,3)
                ,new DropVo(100,201401,1,3)
                ,new DropVo(100,201601,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // Triples 10007's hp_lim (9000 against 3000) and leaves every other stat, the skills and
        // the drops unchanged; only exp (21) also differs.
        tempData = new MonsterBasic(){ 
            id = 11007, type = MonsterType.normal, name = "泥石妖", describe = "泥石妖", bodyid = "Mon7", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 8, armor = 8, magic = 8, resist = 8, agility = 120, hp_lim = 9000, patk = 240, matk = 80, pdef = 240, mdef = 80, dodge = 0.1f, crit_hit = 0.1f, exp = 21, skill_list = new int[]{1201,1202,1203}, 
            dropProb = new DropVo[]{ new DropVo(100,201102,1,3)
                ,new DropVo(100,201302,1,3)
                ,new DropVo(100,201502,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Compared with 10008, hp_lim halves to 2250, matk doubles to 720, and pdef and mdef fall
        // to 60 and 90. These are literal values written fresh, not adjustments applied to 10008's
        // numbers.
        tempData = new MonsterBasic(){ 
            id = 11008, type = MonsterType.normal, name = "金刚蜂", describe = "金刚蜂", bodyid = "Mon8", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 12, armor = 12, magic = 12, resist = 12, agility = 180, hp_lim = 2250, patk = 120, matk = 720, pdef = 60, mdef = 90, dodge = 0.1f, crit_hit = 0.1f, exp = 24, skill_list = new int[]{2204,2205,3109}, 
            dropProb = new DropVo[]{ new DropVo(100,201102,1,3)
                ,new DropVo(100,201302,1,3)
                ,new DropVo(100,201502,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Reuses 11007's skill_list, not 10009's. patk 3168 is 12 × the 264 in 10009, and hp_lim
        // doubles to 19800.
        tempData = new MonsterBasic(){ 
            id = 11009, type = MonsterType.normal, name = "树妖", describe = "树妖", bodyid = "Mon9", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 26, armor = 26, magic = 26, resist = 26, agility = 396, hp_lim = 19800, patk = 3168, matk = 792, pdef = 132, mdef = 198, dodge = 0.1f, crit_hit = 0.1f, exp = 27, skill_list = new int[]{1201,1202,1203}, 
            dropProb = new DropVo[]{ new DropVo(100,201202,1,3)
                ,new DropVo(100,201402,1,3)
                ,new DropVo(100,201602,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Same stats and drops as 10010, differing only in exp (30 against 20) and skill_list.
        // 14004 later copies this skill list.
        tempData = new MonsterBasic(){ 
            id = 11010, type = MonsterType.normal, name = "三头妖蟒", describe = "三头妖蟒", bodyid = "Mon10", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 35, armor = 35, magic = 35, resist = 35, agility = 528, hp_lim = 13200, patk = 1056, matk = 352, pdef = 1056, mdef = 352, dodge = 0.1f, crit_hit = 0.1f, exp = 30, skill_list = new int[]{1206,3206,3214}, 
            dropProb = new DropVo[]{ new DropVo(100,201202,1,3)
                ,new DropVo(100,201402,1,3)
                ,new DropVo(100,201602,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // First entry in the table to set p_recovery. hp_lim 43200 doubles 10011's 21600. Entries
        // that do not list p_recovery keep MonsterBasic's default for it.
        tempData = new MonsterBasic(){ 
            id = 11011, type = MonsterType.normal, name = "啸月天狼", describe = "啸月天狼", bodyid = "Mon11", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 58, armor = 58, magic = 58, resist = 58, agility = 864, hp_lim = 43200, patk = 1728, matk = 576, pdef = 1728, mdef = 576, dodge = 0.1f, crit_hit = 0.1f, exp = 33, p_recovery = 1.0f, skill_list = new int[]{1207,1208,3211}, 
            dropProb = new DropVo[]{ new DropVo(100,201103,1,3)
                ,new DropVo(100,201303,1,3)
                ,new DropVo(100,201503,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Stats and drops copy 10012 unchanged; only exp (36) and skill_list differ.
        tempData = new MonsterBasic(){ 
            id = 11012, type = MonsterType.normal, name = "土甲龙", describe = "土甲龙", bodyid = "Mon12", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 72, armor = 72, magic = 72, resist = 72, agility = 1080, hp_lim = 27000, patk = 720, matk = 2592, pdef = 720, mdef = 2592, dodge = 0.15f, crit_hit = 0.15f, exp = 36, skill_list = new int[]{2202,3203,3205}, 
            dropProb = new DropVo[]{ new DropVo(100,201103,1,3)
                ,new DropVo(100,201303,1,3)
                ,new DropVo(100,201503,1,3)
                ,new DropVo(50,202101,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Drops and most stats copy 10013. exp is 39, and the first skill id changes from 1301 to
        // 3202.
        tempData = new MonsterBasic(){ 
            id = 11013, type = MonsterType.normal, name = "嗜血狼人", describe = "嗜血狼人", bodyid = "Mon13", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 94, armor = 94, magic = 94, resist = 94, agility = 1404, hp_lim = 140400, patk = 4212, matk = 1872, pdef = 2808, mdef = 936, dodge = 0.5f, crit_hit = 0.15f, exp = 39, skill_list = new int[]{3202,1302,1303}, 
            dropProb = new DropVo[]{ new DropVo(100,201203,1,3)
                ,new DropVo(100,201403,1,3)
                ,new DropVo(100,201603,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Same stats as 10014. skill_list pairs 2205 with 3209 and 3203, and 14008 reuses it.
        tempData = new MonsterBasic(){ 
            id = 11014, type = MonsterType.normal, name = "沙漠幻妖", describe = "沙漠幻妖", bodyid = "Mon14", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 117, armor = 117, magic = 117, resist = 117, agility = 1755, hp_lim = 175500, patk = 1755, matk = 8424, pdef = 1170, mdef = 4212, dodge = 0.15f, crit_hit = 0.15f, exp = 42, skill_list = new int[]{2205,3209,3203}, 
            dropProb = new DropVo[]{ new DropVo(100,201203,1,3)
                ,new DropVo(100,201403,1,3)
                ,new DropVo(100,201603,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Adds rec_po_hp = 0.05f, a field no 10xxx entry sets, and 14009 later carries the same
        // value. hp_lim 680400 is 3 × 10015's 226800.
        tempData = new MonsterBasic(){ 
            id = 11015, type = MonsterType.normal, name = "骷髅射手", describe = "骷髅射手", bodyid = "Mon15", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 151, armor = 151, magic = 151, resist = 151, agility = 2268, hp_lim = 680400, patk = 9072, matk = 3024, pdef = 4536, mdef = 1512, dodge = 0.15f, crit_hit = 0.15f, exp = 45, rec_po_hp = 0.05f, skill_list = new int[]{1304,1305,3310}, 
            dropProb = new DropVo[]{ new DropVo(100,201104,1,3)
                ,new DropVo(100,201304,1,3)
                ,new DropVo(100,201504,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Identical stats and drops to 10016, with exp 48 and a new skill_list.
        tempData = new MonsterBasic(){ 
            id = 11016, type = MonsterType.normal, name = "骷髅战士", describe = "骷髅战士", bodyid = "Mon16", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 190, armor = 190, magic = 190, resist = 190, agility = 2836, hp_lim = 283504, patk = 3780, matk = 13608, pdef = 1890, mdef = 6804, dodge = 0.15f, crit_hit = 0.15f, exp = 48, skill_list = new int[]{2304,3213,3305}, 
            dropProb = new DropVo[]{ new DropVo(100,201104,1,3)
                ,new DropVo(100,201304,1,3)
                ,new DropVo(100,201504,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Adds m_reflex = 0.5f, also repeated in 14011. hp_lim is triple 10017's (3 × 455625 =
        // 1366875).
        tempData = new MonsterBasic(){ 
            id = 11017, type = MonsterType.normal, name = "骷髅战将", describe = "骷髅战将", bodyid = "Mon17", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 243, armor = 243, magic = 243, resist = 243, agility = 3645, hp_lim = 1366875, patk = 14580, matk = 4860, pdef = 7290, mdef = 2430, dodge = 0.15f, crit_hit = 0.15f, exp = 51, m_reflex = 0.5f, skill_list = new int[]{1307,1308,3212}, 
            dropProb = new DropVo[]{ new DropVo(100,201204,1,3)
                ,new DropVo(100,201404,1,3)
                ,new DropVo(100,201604,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // hp_lim 1125000 is twice 10018's 562500, and other stats match 10018. This is the
        // fiftieth entry, so index is 50 once it is stored.
        tempData = new MonsterBasic(){ 
            id = 11018, type = MonsterType.normal, name = "骷髅法师", describe = "骷髅法师", bodyid = "Mon18", strength_potential = 100.0f, armor_potential = 100.0f, magic_potential = 100.0f, resist_potential = 100.0f, strength = 300, armor = 300, magic = 300, resist = 300, agility = 4500, hp_lim = 1125000, patk = 6000, matk = 18000, pdef = 3000, mdef = 9000, dodge = 0.15f, crit_hit = 0.15f, exp = 54, skill_list = new int[]{2304,3301,3304}, 
            dropProb = new DropVo[]{ new DropVo(100,201204,1,3)
                ,new DropVo(100,201404,1,3)
                ,new DropVo(100,201604,1,3)
                ,new DropVo(50,202103,1,0)
                , 
            }        }; data[index++] = tempData;
            
        //Box
        tempData = new MonsterBasic(){ 
            id = 12001, type = MonsterType.box, name = "宝箱怪1", describe = "宝箱怪1", bodyid = "Box", hp_lim = 1, 
            dropProb = new DropVo[]{ new DropVo(100,1,50,100)
                ,new DropVo(100,3,1,5)
                ,new DropVo(100,401001,1,5)
                ,new DropVo(100,110101,1,1)
                ,new DropVo(100,110201,1,1)
                ,new DropVo(100,110301,1,1)
                ,new DropVo(100,110401,1,1)
                ,new DropVo(100,110501,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // The box entries 12001 through 12008 set hp_lim to 1 and bodyid "Box", with no skill_list
        // or combat stats, and each of their DropVo has first argument 100. From 12002 on a DropVo
        // for 402001 is added, so box 1 lists eight DropVo and boxes 2 through 8 list nine.
        tempData = new MonsterBasic(){ 
            id = 12002, type = MonsterType.box, name = "宝箱怪2", describe = "宝箱怪2", bodyid = "Box", hp_lim = 1, 
            dropProb = new DropVo[]{ new DropVo(100,1,150,250)
                ,new DropVo(100,3,5,10)
                ,new DropVo(100,401001,5,10)
                ,new DropVo(100,402001,1,1)
                ,new DropVo(100,110101,1,1)
                ,new DropVo(100,110201,1,1)
                ,new DropVo(100,110301,1,1)
                ,new DropVo(100,110401,1,1)
                ,new DropVo(100,110501,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Same items as 12002, in the same order. Only the third and fourth DropVo arguments grow,
        // e.g. the first line goes from (150, 250) to (400, 650).
        tempData = new MonsterBasic(){ 
            id = 12003, type = MonsterType.box, name = "宝箱怪3", describe = "宝箱怪3", bodyid = "Box", hp_lim = 1, 
            dropProb = new DropVo[]{ new DropVo(100,1,400,650)
                ,new DropVo(100,3,10,20)
                ,new DropVo(100,401001,10,15)
                ,new DropVo(100,402001,2,3)
                ,new DropVo(100,110101,1,1)
                ,new DropVo(100,110201,1,1)
                ,new DropVo(100,110301,1,1)
                ,new DropVo(100,110401,1,1)
                ,new DropVo(100,110501,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // The third and fourth arguments keep rising (1000 and 1200 on the first line). The last
        // five lines are unchanged from 12001 through 12003.
        tempData = new MonsterBasic(){ 
            id = 12004, type = MonsterType.box, name = "宝箱怪4", describe = "宝箱怪4", bodyid = "Box", hp_lim = 1, 
            dropProb = new DropVo[]{ new DropVo(100,1,1000,1200)
                ,new DropVo(100,3,20,40)
                ,new DropVo(100,401001,15,20)
                ,new DropVo(100,402001,2,4)
                ,new DropVo(100,110101,1,1)
                ,new DropVo(100,110201,1,1)
                ,new DropVo(100,110301,1,1)
                ,new DropVo(100,110401,1,1)
                ,new DropVo(100,110501,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // From here the last five DropVo switch to the same item ids that bosses 10408 onward list
        // first, while the first four lines keep their ids.
        tempData = new MonsterBasic(){ 
            id = 12005, type = MonsterType.box, name = "宝箱怪5", describe = "宝箱怪5", bodyid = "Box", hp_lim = 1, 
            dropProb = new DropVo[]{ new DropVo(100,1,2000,2500)
                ,new DropVo(100,3,50,100)
                ,new DropVo(100,401001,20,25)
                ,new DropVo(100,402001,3,5)
                ,new DropVo(100,110102,1,1)
                ,new DropVo(100,110202,1,1)
                ,new DropVo(100,110302,1,1)
                ,new DropVo(100,110402,1,1)
                ,new DropVo(100,110502,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Only the numeric ranges differ from 12005; item ids and their order are the same.
        tempData = new MonsterBasic(){ 
            id = 12006, type = MonsterType.box, name = "宝箱怪6", describe = "宝箱怪6", bodyid = "Box", hp_lim = 1, 
            dropProb = new DropVo[]{ new DropVo(100,1,3600,4000)
                ,new DropVo(100,3,100,200)
                ,new DropVo(100,401001,25,30)
                ,new DropVo(100,402001,4,6)
                ,new DropVo(100,110102,1,1)
                ,new DropVo(100,110202,1,1)
                ,new DropVo(100,110302,1,1)
                ,new DropVo(100,110402,1,1)
                ,new DropVo(100,110502,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // The first line rises to (6800, 8800) and the second to (200, 400); the layout stays that
        // of 12005.
        tempData = new MonsterBasic(){ 
            id = 12007, type = MonsterType.box, name = "宝箱怪7", describe = "宝箱怪7", bodyid = "Box", hp_lim = 1, 
            dropProb = new DropVo[]{ new DropVo(100,1,6800,8800)
                ,new DropVo(100,3,200,400)
                ,new DropVo(100,401001,35,40)
                ,new DropVo(100,402001,5,8)
                ,new DropVo(100,110102,1,1)
                ,new DropVo(100,110202,1,1)
                ,new DropVo(100,110302,1,1)
                ,new DropVo(100,110402,1,1)
                ,new DropVo(100,110502,1,0)
                , 
            }        }; data[index++] = tempData;
            
        // Last box, with the largest ranges: (12800, 14400) on the first line and (400, 800) on
        // the second.
        tempData = new MonsterBasic(){ 
            id = 12008, type = MonsterType.box, name = "宝箱怪8", describe = "宝箱怪8", bodyid = "Box", hp_lim = 1, 
            dropProb = new DropVo[]{ new DropVo(100,1,12800,14400)
                ,new DropVo(100,3,400,800)
                ,new DropVo(100,401001,40,50)
                ,new DropVo(100,402001,6,10)
                ,new DropVo(100,110102,1,1)
                ,new DropVo(100,110202,1,1)
                ,new DropVo(100,110302,1,1)
                ,new DropVo(100,110402,1,1)
                ,new DropVo(100,110502,1,0)
                , 
            }        }; data[index++] = tempData;
            
        //Lab
        tempData = new MonsterBasic(){ 
            id = 13001, type = MonsterType.boss, name = "深渊大地暴熊", describe = "恶魔深渊", bodyid = "Mon103", agility = 9000, hp_lim = 1500000, patk = 50000, matk = 50000, pdef = 100000, mdef = 100000, dodge = 0.15f, crit_hit = 0.15f, exp = 100, skill_list = new int[]{2106,2108,2110}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // 13001 through 13006 share every numeric stat (agility 9000, hp_lim 1500000, patk and
        // matk 50000, pdef and mdef 100000) and one describe text. Each takes its skill_list and
        // bodyid from a boss: 13002 uses 10408's list and Mon104. They are typed boss but set no
        // potentials or base attributes.
        tempData = new MonsterBasic(){ 
            id = 13002, type = MonsterType.boss, name = "深渊沙漠幻龙", describe = "恶魔深渊", bodyid = "Mon104", agility = 9000, hp_lim = 1500000, patk = 50000, matk = 50000, pdef = 100000, mdef = 100000, dodge = 0.15f, crit_hit = 0.15f, exp = 100, skill_list = new int[]{1107,1108,1110}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // Uses 10508's skill_list and bodyid Mon105.
        tempData = new MonsterBasic(){ 
            id = 13003, type = MonsterType.boss, name = "深渊冰霜巨兽", describe = "恶魔深渊", bodyid = "Mon105", agility = 9000, hp_lim = 1500000, patk = 50000, matk = 50000, pdef = 100000, mdef = 100000, dodge = 0.15f, crit_hit = 0.15f, exp = 100, skill_list = new int[]{2204,2207,2211}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // Uses 10608's skill_list and bodyid Mon106.
        tempData = new MonsterBasic(){ 
            id = 13004, type = MonsterType.boss, name = "深渊恶梦魇魔", describe = "恶魔深渊", bodyid = "Mon106", agility = 9000, hp_lim = 1500000, patk = 50000, matk = 50000, pdef = 100000, mdef = 100000, dodge = 0.15f, crit_hit = 0.15f, exp = 100, skill_list = new int[]{2206,2210,2211}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // Uses 10708's skill_list and bodyid Mon107.
        tempData = new MonsterBasic(){ 
            id = 13005, type = MonsterType.boss, name = "深渊炽烈饕餮", describe = "恶魔深渊", bodyid = "Mon107", agility = 9000, hp_lim = 1500000, patk = 50000, matk = 50000, pdef = 100000, mdef = 100000, dodge = 0.15f, crit_hit = 0.15f, exp = 100, skill_list = new int[]{2301,2310,2308}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,3)
                , 
            }        }; data[index++] = tempData;
            
        // Last of this group. It uses 10808's skill_list and Mon108 and, like the others, has a
        // single DropVo.
        tempData = new MonsterBasic(){ 
            id = 13006, type = MonsterType.boss, name = "深渊骷髅元帅", describe = "恶魔深渊", bodyid = "Mon108", agility = 9000, hp_lim = 1500000, patk = 50000, matk = 50000, pdef = 100000, mdef = 100000, dodge = 0.15f, crit_hit = 0.15f, exp = 100, skill_list = new int[]{1311,2311,2304}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,3)
                , 
            }        }; data[index++] = tempData;
            
        //Labnormal
        tempData = new MonsterBasic(){ 
            id = 14001, type = MonsterType.normal, name = "深渊泥石妖", describe = "恶魔深渊", bodyid = "Mon7", agility = 4500, hp_lim = 1000000, patk = 20000, matk = 20000, pdef = 40000, mdef = 40000, dodge = 0.1f, crit_hit = 0.1f, exp = 50, skill_list = new int[]{1201,1202,1203}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,1)
                , 
            }        }; data[index++] = tempData;
            
        // 14001 through 14012 pair with 11007 through 11018 in order, taking each one's bodyid,
        // skill_list and any p_recovery, rec_po_hp or m_reflex. Odd ids use agility 4500, hp_lim
        // 1000000, attacks 20000 and defences 40000; even ids, like this one, use 6000, 500000,
        // 30000 and 60000.
        tempData = new MonsterBasic(){ 
            id = 14002, type = MonsterType.normal, name = "深渊金刚蜂", describe = "恶魔深渊", bodyid = "Mon8", agility = 6000, hp_lim = 500000, patk = 30000, matk = 30000, pdef = 60000, mdef = 60000, dodge = 0.1f, crit_hit = 0.1f, exp = 50, skill_list = new int[]{2204,2205,3109}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,1)
                , 
            }        }; data[index++] = tempData;
            
        // Odd id, so the 4500 / 1000000 / 20000 / 40000 profile. Its skill list copies 11009,
        // which itself copies 11007, so it equals 14001's.
        tempData = new MonsterBasic(){ 
            id = 14003, type = MonsterType.normal, name = "深渊树妖", describe = "恶魔深渊", bodyid = "Mon9", agility = 4500, hp_lim = 1000000, patk = 20000, matk = 20000, pdef = 40000, mdef = 40000, dodge = 0.1f, crit_hit = 0.1f, exp = 50, skill_list = new int[]{1201,1202,1203}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,1)
                , 
            }        }; data[index++] = tempData;
            
        // Even-id profile with 11010's skill list.
        tempData = new MonsterBasic(){ 
            id = 14004, type = MonsterType.normal, name = "深渊三头妖蟒", describe = "恶魔深渊", bodyid = "Mon10", agility = 6000, hp_lim = 500000, patk = 30000, matk = 30000, pdef = 60000, mdef = 60000, dodge = 0.1f, crit_hit = 0.1f, exp = 50, skill_list = new int[]{1206,3206,3214}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,1)
                , 
            }        }; data[index++] = tempData;
            
        // Carries p_recovery = 1.0f from 11011 along with its skill list.
        tempData = new MonsterBasic(){ 
            id = 14005, type = MonsterType.normal, name = "深渊啸月天狼", describe = "恶魔深渊", bodyid = "Mon11", agility = 4500, hp_lim = 1000000, patk = 20000, matk = 20000, pdef = 40000, mdef = 40000, dodge = 0.1f, crit_hit = 0.1f, exp = 50, p_recovery = 1.0f, skill_list = new int[]{1207,1208,3211}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,1)
                , 
            }        }; data[index++] = tempData;
            
        // Even-id profile with 11012's skill list.
        tempData = new MonsterBasic(){ 
            id = 14006, type = MonsterType.normal, name = "深渊土甲龙", describe = "恶魔深渊", bodyid = "Mon12", agility = 6000, hp_lim = 500000, patk = 30000, matk = 30000, pdef = 60000, mdef = 60000, dodge = 0.1f, crit_hit = 0.1f, exp = 50, skill_list = new int[]{2202,3203,3205}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,1)
                , 
            }        }; data[index++] = tempData;
            
        // Odd-id profile with 11013's skill list.
        tempData = new MonsterBasic(){ 
            id = 14007, type = MonsterType.normal, name = "深渊嗜血狼人", describe = "恶魔深渊", bodyid = "Mon13", agility = 4500, hp_lim = 1000000, patk = 20000, matk = 20000, pdef = 40000, mdef = 40000, dodge = 0.1f, crit_hit = 0.1f, exp = 50, skill_list = new int[]{3202,1302,1303}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,1)
                , 
            }        }; data[index++] = tempData;
            
        // Even-id profile with 11014's skill list.
        tempData = new MonsterBasic(){ 
            id = 14008, type = MonsterType.normal, name = "深渊沙漠幻妖", describe = "恶魔深渊", bodyid = "Mon14", agility = 6000, hp_lim = 500000, patk = 30000, matk = 30000, pdef = 60000, mdef = 60000, dodge = 0.1f, crit_hit = 0.1f, exp = 50, skill_list = new int[]{2205,3209,3203}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,1)
                , 
            }        }; data[index++] = tempData;
            
        // Keeps rec_po_hp = 0.05f from 11015 along with its skill list.
        tempData = new MonsterBasic(){ 
            id = 14009, type = MonsterType.normal, name = "深渊骷髅射手", describe = "恶魔深渊", bodyid = "Mon15", agility = 4500, hp_lim = 1000000, patk = 20000, matk = 20000, pdef = 40000, mdef = 40000, dodge = 0.1f, crit_hit = 0.1f, exp = 50, rec_po_hp = 0.05f, skill_list = new int[]{1304,1305,3310}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,1)
                , 
            }        }; data[index++] = tempData;
            
        // Even-id profile with 11016's skill list.
        tempData = new MonsterBasic(){ 
            id = 14010, type = MonsterType.normal, name = "深渊骷髅战士", describe = "恶魔深渊", bodyid = "Mon16", agility = 6000, hp_lim = 500000, patk = 30000, matk = 30000, pdef = 60000, mdef = 60000, dodge = 0.1f, crit_hit = 0.1f, exp = 50, skill_list = new int[]{2304,3213,3305}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,1)
                , 
            }        }; data[index++] = tempData;
            
        // Keeps m_reflex = 0.5f from 11017 along with its skill list.
        tempData = new MonsterBasic(){ 
            id = 14011, type = MonsterType.normal, name = "深渊骷髅战将", describe = "恶魔深渊", bodyid = "Mon17", agility = 4500, hp_lim = 1000000, patk = 20000, matk = 20000, pdef = 40000, mdef = 40000, dodge = 0.1f, crit_hit = 0.1f, exp = 50, m_reflex = 0.5f, skill_list = new int[]{1307,1308,3212}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,1)
                , 
            }        }; data[index++] = tempData;
            
        // Last of the 14xxx group, with 11018's skill list. Each 14xxx entry drops one DropVo with
        // arguments (100, 202104, 1, 1), while the 13xxx bosses end that DropVo in 3 instead of 1.
        tempData = new MonsterBasic(){ 
            id = 14012, type = MonsterType.normal, name = "深渊骷髅法师", describe = "恶魔深渊", bodyid = "Mon18", agility = 6000, hp_lim = 500000, patk = 30000, matk = 30000, pdef = 60000, mdef = 60000, dodge = 0.1f, crit_hit = 0.1f, exp = 50, skill_list = new int[]{2304,3301,3304}, 
            dropProb = new DropVo[]{ new DropVo(100,202104,1,1)
                , 
            }        }; data[index++] = tempData;
            
        //Secret
        tempData = new MonsterBasic(){ 
            id = 15001, type = MonsterType.boss, name = "秘境暴熊", describe = "秘境暴熊", bodyid = "Mon103", agility = 9000, hp_lim = 1500000, patk = 50000, matk = 50000, pdef = 100000, mdef = 100000, dodge = 0.35f, crit_hit = 0.25f, exp = 100, skill_list = new int[]{2306,2308,2310}, 
                dropProb = new DropVo[]{
                    new DropVo(100,201701,5,10),
                    new DropVo(100,201702,5,10),
                    new DropVo(100,201703,5,10),
                }
            }; data[index++] = tempData;
            
        // 15001 through 15006 reuse the 13xxx stat block but raise dodge to 0.35f and crit_hit to
        // 0.25f. Each has three DropVo over the same three item ids, and their third and fourth
        // arguments climb per entry: 5 and 10, 10 and 12, 12 and 14, 14 and 16, 16 and 18, 18 and
        // 20.
        tempData = new MonsterBasic(){ 
            id = 15002, type = MonsterType.boss, name = "秘境幻龙", describe = "秘境幻龙", bodyid = "Mon104", agility = 9000, hp_lim = 1500000, patk = 50000, matk = 50000, pdef = 100000, mdef = 100000, dodge = 0.35f, crit_hit = 0.25f, exp = 100, skill_list = new int[]{1307,1308,1310},
                dropProb = new DropVo[]{
                    new DropVo(100,201701,10,12),
                    new DropVo(100,201702,10,12),
                    new DropVo(100,201703,10,12),
                }
        }; data[index++] = tempData;
            
        // Third and fourth arguments 12 and 14 on all three lines; bodyid Mon105, as in 10508 and
        // 13003.
        tempData = new MonsterBasic(){ 
            id = 15003, type = MonsterType.boss, name = "秘境巨兽", describe = "秘境巨兽", bodyid = "Mon105", agility = 9000, hp_lim = 1500000, patk = 50000, matk = 50000, pdef = 100000, mdef = 100000, dodge = 0.35f, crit_hit = 0.25f, exp = 100, skill_list = new int[]{2304,2307,2311},
                dropProb = new DropVo[]{
                    new DropVo(100,201701,12,14),
                    new DropVo(100,201702,12,14),
                    new DropVo(100,201703,12,14),
                }
        }; data[index++] = tempData;
            
        // Third and fourth arguments 14 and 16. Unlike the 13xxx group, this skill_list is not
        // 10608's.
        tempData = new MonsterBasic(){ 
            id = 15004, type = MonsterType.boss, name = "秘境魇魔", describe = "秘境魇魔", bodyid = "Mon106", agility = 9000, hp_lim = 1500000, patk = 50000, matk = 50000, pdef = 100000, mdef = 100000, dodge = 0.35f, crit_hit = 0.25f, exp = 100, skill_list = new int[]{2306,2310,2311},
                dropProb = new DropVo[]{
                    new DropVo(100,201701,14,16),
                    new DropVo(100,201702,14,16),
                    new DropVo(100,201703,14,16),
                }
        }; data[index++] = tempData;
            
        // Third and fourth arguments 16 and 18. skill_list equals that of 10708 and 13005.
        tempData = new MonsterBasic(){ 
            id = 15005, type = MonsterType.boss, name = "秘境饕餮", describe = "秘境饕餮", bodyid = "Mon107", agility = 9000, hp_lim = 1500000, patk = 50000, matk = 50000, pdef = 100000, mdef = 100000, dodge = 0.35f, crit_hit = 0.25f, exp = 100, skill_list = new int[]{2301,2310,2308},
                dropProb = new DropVo[]{
                    new DropVo(100,201701,16,18),
                    new DropVo(100,201702,16,18),
                    new DropVo(100,201703,16,18),
                }
        }; data[index++] = tempData;
            
        // Final entry, stored at slot 81. Afterwards index is 82 and slots 82 through 499 stay
        // null. skill_list equals that of 10808 and 13006.
        tempData = new MonsterBasic(){ 
            id = 15006, type = MonsterType.boss, name = "秘境骷髅", describe = "秘境骷髅", bodyid = "Mon108", agility = 9000, hp_lim = 1500000, patk = 50000, matk = 50000, pdef = 100000, mdef = 100000, dodge = 0.35f, crit_hit = 0.25f, exp = 100, skill_list = new int[]{1311,2311,2304},
                dropProb = new DropVo[]{
                    new DropVo(100,201701,18,20),
                    new DropVo(100,201702,18,20),
                    new DropVo(100,201703,18,20),
                }
        }; data[index++] = tempData;
    }
}
