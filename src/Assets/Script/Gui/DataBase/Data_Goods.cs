using UnityEngine;

/// <summary>
/// A catalogue of equipment definitions, built in code when the instance is constructed and looked
/// up by basic_id.
/// </summary>
public class Data_Goods : Singleton<Data_Goods>
{
    /// <summary>
    /// Public and writable. Get and GetName read whatever this array holds; they skip null slots
    /// but expect the array itself to be non-null.
    /// </summary>
    public GoodsBasic[] data;

    /// <summary>
    /// Init runs here, so the table is already full before any Get or GetName call on this
    /// instance.
    /// </summary>
    public Data_Goods()
    {
        Init();
    }

    /// <summary>
    /// Linear search by basic_id over every slot. The first match wins, so basic_id has to stay
    /// unique across the table, because a later entry with the same id could never be returned. A
    /// miss walks all 200 slots and returns null.
    /// </summary>
    public GoodsBasic Get(int id)
    {
        for (int i = 0; i < data.Length; i++)
        {
            // The null test is required because Init fills only the first 128 of the 200 slots.
            // Slots 128 to 199 stay null, and reading basic_id on one of them would throw for any
            // id that is not in the table.
            if (data[i] != null && data[i].basic_id == id)
            {
                // The stored entry itself is not handed out; the caller gets whatever
                // GoodsBasic.Copy returns for it. GetName, by contrast, reads the stored entry
                // directly.
                return GoodsBasic.Copy(data[i]);
            }
        }
        // Callers must handle null for any id the table does not hold.
        return null;
    }

    /// <summary>
    /// Uses the same scan and first-match rule as Get, but returns the stored name without going
    /// through GoodsBasic.Copy.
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
        // A miss returns an empty string rather than null, so unlike Get, a null check cannot
        // detect an unknown id here.
        return "";
    }

    /// <summary>
    /// Fills the table in level order, eight entries per level, from level 1 to level 16. Within
    /// each level the order is three weapons, then head, body, leg, hand and neck. Any field an
    /// entry does not assign keeps the value a new GoodsBasic starts with.
    /// </summary>
    private void Init()
    {
        // Capacity is fixed at 200, and Init writes 128 entries (16 levels of 8), leaving 72 free
        // slots. Adding more than 72 entries makes data[s++] throw IndexOutOfRangeException during
        // construction.
        data = new GoodsBasic[200];
        // s is the next free slot, and once Init returns it is also the count of filled entries,
        // 128. Level L occupies slots 8 × (L − 1) through 8 × L − 1; for example, level 3 sits in
        // slots 16 to 23.
        int s = 0;
        // Each entry gets its own new GoodsBasic before its fields are set. The array stores a
        // reference to the object, so reusing one object for the next entry would overwrite this
        // slot's fields and leave several slots pointing at the same item.
        GoodsBasic goods = new GoodsBasic();
        // In this table the first three digits of basic_id follow the type: 101 weapon, 102 head,
        // 103 body, 104 leg, 105 hand, 106 neck. The fourth digit follows the subtype within the
        // type. The last two digits count that subtype's entries upward by level. For example,
        // daggers run 101101 at level 1, 101102 at level 3, and on up to 101108 at level 15.
        goods.basic_id = 101101; //ID
        goods.name = "匕首"; //名称
        // In every entry, describe repeats name.
        goods.describe = "匕首"; //描述
        // All eight entries of a level share one level value, one stat base and one price.
        goods.level = 1;        //等级
        // In all 128 entries, icon repeats basic_id.
        goods.icon = 101101;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        // Odd levels carry dagger, sword and knife; even levels carry axe, hammer and staff. The
        // three weapons of a level have identical stats and differ only in id, name, icon and
        // subtype.
        goods.subtype = GOODS_SUB_TYPE.dagger; //子类型
        // The level-1 base is 2. Weapons, heads, bodies and legs put the level's base into
        // strength, armor, magic and resist alike. The bases by level are 2, 3, 4, 6, 8, 12, 16,
        // 20, 24, 30, 36, 45, 54, 68, 81, 100.
        goods.strength = 2;     //加力量
        goods.armor = 2;        //加体魄
        goods.magic = 2;        //加魔力
        goods.resist = 2;       //加魔防
        // Weapon attack is ten times the level base and is set equally on patk and matk. That
        // gives 2 × 10 = 20 here and 100 × 10 = 1000 at level 16.
        goods.patk = 20;        //加物攻
        goods.matk = 20;       //加魔攻
        // Price is shared by every entry of a level. Levels 1 to 16 cost 10, 20, 30, 50, 70, 105,
        // 150, 180, 240, 285, 360, 400, 530, 640, 800 and 900.
        goods.basicPrice = 10;  //价格

        // The post-increment writes slot s and then advances it, so this entry lands in slot 0 and
        // s becomes 1.
        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101201; //ID
        goods.name = "短剑"; //名称
        goods.describe = "短剑"; //描述
        goods.level = 1;        //等级
        goods.icon = 101201;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.sword; //子类型
        goods.strength = 2;     //加力量
        goods.armor = 2;        //加体魄
        goods.magic = 2;        //加魔力
        goods.resist = 2;       //加魔防
        goods.patk = 20;        //加物攻
        goods.matk = 20;       //加魔攻
        goods.basicPrice = 10;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101301; //ID
        goods.name = "古铜刀"; //名称
        goods.describe = "古铜刀"; //描述
        goods.level = 1;        //等级
        goods.icon = 101301;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.knife; //子类型
        goods.strength = 2;     //加力量
        goods.armor = 2;        //加体魄
        goods.magic = 2;        //加魔力
        goods.resist = 2;       //加魔防
        goods.patk = 20;        //加物攻
        goods.matk = 20;       //加魔攻
        goods.basicPrice = 10;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102101; //ID
        goods.name = "黑铁战盔"; //名称
        goods.describe = "黑铁战盔"; //描述
        goods.level = 1;        //等级
        goods.icon = 102101;   //图标ID
        // Odd levels put a hat in the head slot; even levels use a helmet.
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.hat; //子类型
        goods.strength = 2;     //加力量
        goods.armor = 2;        //加体魄
        goods.magic = 2;        //加魔力
        goods.resist = 2;       //加魔防
        // The hat HP limit is 375 times the base, and pdef is 5 times the base: 2 × 375 = 750 and
        // 2 × 5 = 10.
        goods.hp_lim = 750;        //加HP上限
        goods.pdef = 10;       //加物防
        goods.basicPrice = 10;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103101; //ID
        goods.name = "轻钢战甲"; //名称
        goods.describe = "轻钢战甲"; //描述
        goods.level = 1;        //等级
        goods.icon = 103101;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        // Odd levels use a robe for the body. Even levels use loricae, which swap the two defence
        // weights.
        goods.subtype = GOODS_SUB_TYPE.robe; //子类型
        goods.strength = 2;     //加力量
        goods.armor = 2;        //加体魄
        goods.magic = 2;        //加魔力
        goods.resist = 2;       //加魔防
        // Robe pdef is 20 times the base and mdef is 10 times: 2 × 20 = 40 and 2 × 10 = 20.
        goods.pdef = 40;       //加物防
        goods.mdef = 20;       //加魔防
        goods.basicPrice = 10;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104101; //ID
        goods.name = "铁皮战靴"; //名称
        goods.describe = "铁皮战靴"; //描述
        goods.level = 1;        //等级
        goods.icon = 104101;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        // Odd levels use shoes for the leg slot; even levels use caliga.
        goods.subtype = GOODS_SUB_TYPE.shoes; //子类型
        goods.strength = 2;     //加力量
        goods.armor = 2;        //加体魄
        goods.magic = 2;        //加魔力
        goods.resist = 2;       //加魔防
        // Both leg subtypes give agility at 15 times the base: 2 × 15 = 30. Shoes add pdef at 5
        // times the base (10 here), while caliga add mdef at the same rate.
        goods.agility = 30;       //加敏捷值
        goods.pdef = 10;       //加物防
        goods.basicPrice = 10;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        // Hand ids use 1 as the fourth digit on odd levels (105101) and 2 on even levels (105201).
        // The subtype is ring in both cases.
        goods.basic_id = 105101; //ID
        goods.name = "玄风指环"; //名称
        goods.describe = "玄风指环"; //描述
        goods.level = 1;        //等级
        goods.icon = 105101;   //图标ID
        // Rings put the base into strength and armor only and set magic and resist to zero.
        // Necklaces do the reverse.
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 2;     //加力量
        goods.armor = 2;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        // Ring and necklace attack is 5 times the base, and the HP limit is 75 times: 2 × 5 = 10
        // and 2 × 75 = 150. On odd levels the attack goes to patk, on even levels to matk, for
        // both rings and necklaces.
        goods.patk = 10;       //加物攻
        goods.hp_lim = 150;        //加HP上限
        // Odd-level rings use the silent and frozen flags; even-level rings use palsy and
        // confusion. Through level 12 exactly one flag of the pair is 1; from level 13 onward both
        // are 1.
        goods.im_silent = 1;        //沉默
        goods.im_frozen = 0;        //冰冻
        goods.basicPrice = 10;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        // Neck ids follow the same odd and even digit rule as hand ids: 106101 here, 106201 at
        // level 2.
        goods.basic_id = 106101; //ID
        goods.name = "玄风护符"; //名称
        goods.describe = "玄风护符"; //描述
        goods.level = 1;        //等级
        goods.icon = 106101;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        // Necklaces set strength and armor to zero and put the base into magic and resist,
        // mirroring the ring.
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 2;        //加魔力
        goods.resist = 2;       //加魔防
        goods.patk = 10;       //加物攻
        goods.hp_lim = 150;        //加HP上限
        // Odd-level necklaces use the sleep and weak flags; even-level ones use seal and curse.
        // One flag of the pair is set through level 12, and both from level 13.
        goods.im_sleep = 1;        //睡眠
        goods.im_weak = 0;        //虚弱
        goods.basicPrice = 10;  //价格

        data[s++] = goods;

        // Level 2 begins at slot 8. Even levels swap in axe, hammer and staff, a helmet, loricae,
        // caliga, and the palsy/confusion and seal/curse flag pairs. With base 3, weapon attack is
        // 30 and the price is 20.
        goods = new GoodsBasic();
        goods.basic_id = 101401; //ID
        goods.name = "开山斧"; //名称
        goods.describe = "开山斧"; //描述
        goods.level = 2;        //等级
        goods.icon = 101401;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.axe; //子类型
        goods.strength = 3;     //加力量
        goods.armor = 3;        //加体魄
        goods.magic = 3;        //加魔力
        goods.resist = 3;       //加魔防
        goods.patk = 30;        //加物攻
        goods.matk = 30;       //加魔攻
        goods.basicPrice = 20;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101501; //ID
        goods.name = "小铁锤"; //名称
        goods.describe = "小铁锤"; //描述
        goods.level = 2;        //等级
        goods.icon = 101501;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.hammer; //子类型
        goods.strength = 3;     //加力量
        goods.armor = 3;        //加体魄
        goods.magic = 3;        //加魔力
        goods.resist = 3;       //加魔防
        goods.patk = 30;        //加物攻
        goods.matk = 30;       //加魔攻
        goods.basicPrice = 20;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101601; //ID
        goods.name = "学徒之杖"; //名称
        goods.describe = "学徒之杖"; //描述
        goods.level = 2;        //等级
        goods.icon = 101601;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.staff; //子类型
        goods.strength = 3;     //加力量
        goods.armor = 3;        //加体魄
        goods.magic = 3;        //加魔力
        goods.resist = 3;       //加魔防
        goods.patk = 30;        //加物攻
        goods.matk = 30;       //加魔攻
        goods.basicPrice = 20;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102201; //ID
        goods.name = "青鸾羽帽"; //名称
        goods.describe = "青鸾羽帽"; //描述
        goods.level = 2;        //等级
        goods.icon = 102201;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        // The helmet HP limit is 375 times the base, as on the hat, but the helmet adds mdef
        // instead of pdef: 3 × 375 = 1125 and 3 × 5 = 15.
        goods.subtype = GOODS_SUB_TYPE.helmet; //子类型
        goods.strength = 3;     //加力量
        goods.armor = 3;        //加体魄
        goods.magic = 3;        //加魔力
        goods.resist = 3;       //加魔防
        goods.hp_lim = 1125;        //加HP上限
        goods.mdef = 15;       //加魔防
        goods.basicPrice = 20;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103201; //ID
        goods.name = "青鸾长袍"; //名称
        goods.describe = "青鸾长袍"; //描述
        goods.level = 2;        //等级
        goods.icon = 103201;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.loricae; //子类型
        goods.strength = 3;     //加力量
        goods.armor = 3;        //加体魄
        goods.magic = 3;        //加魔力
        goods.resist = 3;       //加魔防
        // Loricae reverse the robe's weights, with pdef at 10 times and mdef at 20 times the base:
        // 3 × 10 = 30 and 3 × 20 = 60.
        goods.pdef = 30;       //加物防
        goods.mdef = 60;       //加魔防
        goods.basicPrice = 20;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104201; //ID
        goods.name = "青鸾长靴"; //名称
        goods.describe = "青鸾长靴"; //描述
        goods.level = 2;        //等级
        goods.icon = 104201;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.caliga; //子类型
        goods.strength = 3;     //加力量
        goods.armor = 3;        //加体魄
        goods.magic = 3;        //加魔力
        goods.resist = 3;       //加魔防
        // Caliga add mdef instead of pdef, at 5 times the base. Agility is 3 × 15 = 45 and mdef is
        // 15.
        goods.agility = 45;       //加敏捷值
        goods.mdef = 15;       //加魔防
        goods.basicPrice = 20;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105201; //ID
        goods.name = "黄龙之戒"; //名称
        goods.describe = "黄龙之戒"; //描述
        goods.level = 2;        //等级
        goods.icon = 105201;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 3;     //加力量
        goods.armor = 3;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        // Even-level rings put their attack on matk: 3 × 5 = 15, with an HP limit of 3 × 75 = 225.
        goods.matk = 15;       //加魔攻
        goods.hp_lim = 225;        //加HP上限
        goods.im_palsy = 1;        //麻痹
        goods.im_confusion = 0;        //混乱
        goods.basicPrice = 20;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106201; //ID
        goods.name = "黄龙项链"; //名称
        goods.describe = "黄龙项链"; //描述
        goods.level = 2;        //等级
        goods.icon = 106201;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 3;        //加魔力
        goods.resist = 3;       //加魔防
        // Even-level necklaces also use matk, matching the ring of the same level.
        goods.matk = 15;       //加魔攻
        goods.hp_lim = 225;        //加HP上限
        goods.im_seal = 1;        //封印
        goods.im_curse = 0;        //诅咒
        goods.basicPrice = 20;  //价格

        data[s++] = goods;

        // Level 3 starts at slot 16 with base 4. The dagger id moves from 101101 to 101102,
        // because the last two digits advance by one each time a subtype appears again.
        goods = new GoodsBasic();
        goods.basic_id = 101102; //ID
        goods.name = "寒光"; //名称
        goods.describe = "寒光"; //描述
        goods.level = 3;        //等级
        goods.icon = 101102;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.dagger; //子类型
        goods.strength = 4;     //加力量
        goods.armor = 4;        //加体魄
        goods.magic = 4;        //加魔力
        goods.resist = 4;       //加魔防
        goods.patk = 40;        //加物攻
        goods.matk = 40;       //加魔攻
        goods.basicPrice = 30;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101202; //ID
        goods.name = "玄铁剑"; //名称
        goods.describe = "玄铁剑"; //描述
        goods.level = 3;        //等级
        goods.icon = 101202;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.sword; //子类型
        goods.strength = 4;     //加力量
        goods.armor = 4;        //加体魄
        goods.magic = 4;        //加魔力
        goods.resist = 4;       //加魔防
        goods.patk = 40;        //加物攻
        goods.matk = 40;       //加魔攻
        goods.basicPrice = 30;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101302; //ID
        goods.name = "真空刀"; //名称
        goods.describe = "真空刀"; //描述
        goods.level = 3;        //等级
        goods.icon = 101302;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.knife; //子类型
        goods.strength = 4;     //加力量
        goods.armor = 4;        //加体魄
        goods.magic = 4;        //加魔力
        goods.resist = 4;       //加魔防
        goods.patk = 40;        //加物攻
        goods.matk = 40;       //加魔攻
        goods.basicPrice = 30;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102102; //ID
        goods.name = "赤炎战盔"; //名称
        goods.describe = "赤炎战盔"; //描述
        goods.level = 3;        //等级
        goods.icon = 102102;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.hat; //子类型
        goods.strength = 4;     //加力量
        goods.armor = 4;        //加体魄
        goods.magic = 4;        //加魔力
        goods.resist = 4;       //加魔防
        goods.hp_lim = 1500;        //加HP上限
        goods.pdef = 20;       //加物防
        goods.basicPrice = 30;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103102; //ID
        goods.name = "赤炎战甲"; //名称
        goods.describe = "赤炎战甲"; //描述
        goods.level = 3;        //等级
        goods.icon = 103102;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.robe; //子类型
        goods.strength = 4;     //加力量
        goods.armor = 4;        //加体魄
        goods.magic = 4;        //加魔力
        goods.resist = 4;       //加魔防
        goods.pdef = 80;       //加物防
        goods.mdef = 40;       //加魔防
        goods.basicPrice = 30;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104102; //ID
        goods.name = "赤炎战靴"; //名称
        goods.describe = "赤炎战靴"; //描述
        goods.level = 3;        //等级
        goods.icon = 104102;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.shoes; //子类型
        goods.strength = 4;     //加力量
        goods.armor = 4;        //加体魄
        goods.magic = 4;        //加魔力
        goods.resist = 4;       //加魔防
        goods.agility = 60;       //加敏捷值
        goods.pdef = 20;       //加物防
        goods.basicPrice = 30;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105102; //ID
        goods.name = "寒冰指环"; //名称
        goods.describe = "寒冰指环"; //描述
        goods.level = 3;        //等级
        goods.icon = 105102;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 4;     //加力量
        goods.armor = 4;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        goods.patk = 20;       //加物攻
        goods.hp_lim = 300;        //加HP上限
        goods.im_silent = 0;        //沉默
        goods.im_frozen = 1;        //冰冻
        goods.basicPrice = 30;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106102; //ID
        goods.name = "寒冰护符"; //名称
        goods.describe = "寒冰护符"; //描述
        goods.level = 3;        //等级
        goods.icon = 106102;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 4;        //加魔力
        goods.resist = 4;       //加魔防
        goods.patk = 20;       //加物攻
        goods.hp_lim = 300;        //加HP上限
        goods.im_sleep = 0;        //睡眠
        goods.im_weak = 1;        //虚弱
        goods.basicPrice = 30;  //价格

        data[s++] = goods;

        // Level 4 starts at slot 24 with base 6: weapon attack 60, helmet HP limit 6 × 375 = 2250,
        // price 50.
        goods = new GoodsBasic();
        goods.basic_id = 101402; //ID
        goods.name = "月牙斧"; //名称
        goods.describe = "月牙斧"; //描述
        goods.level = 4;        //等级
        goods.icon = 101402;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.axe; //子类型
        goods.strength = 6;     //加力量
        goods.armor = 6;        //加体魄
        goods.magic = 6;        //加魔力
        goods.resist = 6;       //加魔防
        goods.patk = 60;        //加物攻
        goods.matk = 60;       //加魔攻
        goods.basicPrice = 50;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101502; //ID
        goods.name = "魔锤"; //名称
        goods.describe = "魔锤"; //描述
        goods.level = 4;        //等级
        goods.icon = 101502;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.hammer; //子类型
        goods.strength = 6;     //加力量
        goods.armor = 6;        //加体魄
        goods.magic = 6;        //加魔力
        goods.resist = 6;       //加魔防
        goods.patk = 60;        //加物攻
        goods.matk = 60;       //加魔攻
        goods.basicPrice = 50;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101602; //ID
        goods.name = "法贤之杖"; //名称
        goods.describe = "法贤之杖"; //描述
        goods.level = 4;        //等级
        goods.icon = 101602;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.staff; //子类型
        goods.strength = 6;     //加力量
        goods.armor = 6;        //加体魄
        goods.magic = 6;        //加魔力
        goods.resist = 6;       //加魔防
        goods.patk = 60;        //加物攻
        goods.matk = 60;       //加魔攻
        goods.basicPrice = 50;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102202; //ID
        goods.name = "暗纹羽帽"; //名称
        goods.describe = "暗纹羽帽"; //描述
        goods.level = 4;        //等级
        goods.icon = 102202;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.helmet; //子类型
        goods.strength = 6;     //加力量
        goods.armor = 6;        //加体魄
        goods.magic = 6;        //加魔力
        goods.resist = 6;       //加魔防
        goods.hp_lim = 2250;        //加HP上限
        goods.mdef = 30;       //加魔防
        goods.basicPrice = 50;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103202; //ID
        goods.name = "暗纹长袍"; //名称
        goods.describe = "暗纹长袍"; //描述
        goods.level = 4;        //等级
        goods.icon = 103202;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.loricae; //子类型
        goods.strength = 6;     //加力量
        goods.armor = 6;        //加体魄
        goods.magic = 6;        //加魔力
        goods.resist = 6;       //加魔防
        goods.pdef = 60;       //加物防
        goods.mdef = 120;       //加魔防
        goods.basicPrice = 50;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104202; //ID
        goods.name = "暗纹长靴"; //名称
        goods.describe = "暗纹长靴"; //描述
        goods.level = 4;        //等级
        goods.icon = 104202;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.caliga; //子类型
        goods.strength = 6;     //加力量
        goods.armor = 6;        //加体魄
        goods.magic = 6;        //加魔力
        goods.resist = 6;       //加魔防
        goods.agility = 90;       //加敏捷值
        goods.mdef = 30;       //加魔防
        goods.basicPrice = 50;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105202; //ID
        goods.name = "无尘之戒"; //名称
        goods.describe = "无尘之戒"; //描述
        goods.level = 4;        //等级
        goods.icon = 105202;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 6;     //加力量
        goods.armor = 6;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        goods.matk = 30;       //加魔攻
        goods.hp_lim = 450;        //加HP上限
        goods.im_palsy = 0;        //麻痹
        goods.im_confusion = 1;        //混乱
        goods.basicPrice = 50;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106202; //ID
        goods.name = "无尘项链"; //名称
        goods.describe = "无尘项链"; //描述
        goods.level = 4;        //等级
        goods.icon = 106202;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 6;        //加魔力
        goods.resist = 6;       //加魔防
        goods.matk = 30;       //加魔攻
        goods.hp_lim = 450;        //加HP上限
        goods.im_seal = 0;        //封印
        goods.im_curse = 1;        //诅咒
        goods.basicPrice = 50;  //价格

        data[s++] = goods;

        // Level 5 starts at slot 32 with base 8: attack 80, hat HP limit 3000, robe pdef 160,
        // price 70.
        goods = new GoodsBasic();
        goods.basic_id = 101103; //ID
        goods.name = "碧血"; //名称
        goods.describe = "碧血"; //描述
        goods.level = 5;        //等级
        goods.icon = 101103;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.dagger; //子类型
        goods.strength = 8;     //加力量
        goods.armor = 8;        //加体魄
        goods.magic = 8;        //加魔力
        goods.resist = 8;       //加魔防
        goods.patk = 80;        //加物攻
        goods.matk = 80;       //加魔攻
        goods.basicPrice = 70;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101203; //ID
        goods.name = "青霜剑"; //名称
        goods.describe = "青霜剑"; //描述
        goods.level = 5;        //等级
        goods.icon = 101203;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.sword; //子类型
        goods.strength = 8;     //加力量
        goods.armor = 8;        //加体魄
        goods.magic = 8;        //加魔力
        goods.resist = 8;       //加魔防
        goods.patk = 80;        //加物攻
        goods.matk = 80;       //加魔攻
        goods.basicPrice = 70;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101303; //ID
        goods.name = "扶风刀"; //名称
        goods.describe = "扶风刀"; //描述
        goods.level = 5;        //等级
        goods.icon = 101303;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.knife; //子类型
        goods.strength = 8;     //加力量
        goods.armor = 8;        //加体魄
        goods.magic = 8;        //加魔力
        goods.resist = 8;       //加魔防
        goods.patk = 80;        //加物攻
        goods.matk = 80;       //加魔攻
        goods.basicPrice = 70;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102103; //ID
        goods.name = "魔云战盔"; //名称
        goods.describe = "魔云战盔"; //描述
        goods.level = 5;        //等级
        goods.icon = 102103;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.hat; //子类型
        goods.strength = 8;     //加力量
        goods.armor = 8;        //加体魄
        goods.magic = 8;        //加魔力
        goods.resist = 8;       //加魔防
        goods.hp_lim = 3000;        //加HP上限
        goods.pdef = 40;       //加物防
        goods.basicPrice = 70;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103103; //ID
        goods.name = "魔云战甲"; //名称
        goods.describe = "魔云战甲"; //描述
        goods.level = 5;        //等级
        goods.icon = 103103;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.robe; //子类型
        goods.strength = 8;     //加力量
        goods.armor = 8;        //加体魄
        goods.magic = 8;        //加魔力
        goods.resist = 8;       //加魔防
        goods.pdef = 160;       //加物防
        goods.mdef = 80;       //加魔防
        goods.basicPrice = 70;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104103; //ID
        goods.name = "魔云战靴"; //名称
        goods.describe = "魔云战靴"; //描述
        goods.level = 5;        //等级
        goods.icon = 104103;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.shoes; //子类型
        goods.strength = 8;     //加力量
        goods.armor = 8;        //加体魄
        goods.magic = 8;        //加魔力
        goods.resist = 8;       //加魔防
        goods.agility = 120;       //加敏捷值
        goods.pdef = 40;       //加物防
        goods.basicPrice = 70;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105103; //ID
        goods.name = "灵光指环"; //名称
        goods.describe = "灵光指环"; //描述
        goods.level = 5;        //等级
        goods.icon = 105103;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 8;     //加力量
        goods.armor = 8;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        goods.patk = 40;       //加物攻
        goods.hp_lim = 600;        //加HP上限
        goods.im_silent = 1;        //沉默
        goods.im_frozen = 0;        //冰冻
        goods.basicPrice = 70;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106103; //ID
        goods.name = "灵光护符"; //名称
        goods.describe = "灵光护符"; //描述
        goods.level = 5;        //等级
        goods.icon = 106103;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 8;        //加魔力
        goods.resist = 8;       //加魔防
        goods.patk = 40;       //加物攻
        goods.hp_lim = 600;        //加HP上限
        goods.im_sleep = 1;        //睡眠
        goods.im_weak = 0;        //虚弱
        goods.basicPrice = 70;  //价格

        data[s++] = goods;

        // Level 6 starts at slot 40 with base 12: attack 120, helmet HP limit 4500, loricae mdef
        // 240, price 105.
        goods = new GoodsBasic();
        goods.basic_id = 101403; //ID
        goods.name = "双刃斧"; //名称
        goods.describe = "双刃斧"; //描述
        goods.level = 6;        //等级
        goods.icon = 101403;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.axe; //子类型
        goods.strength = 12;     //加力量
        goods.armor = 12;        //加体魄
        goods.magic = 12;        //加魔力
        goods.resist = 12;       //加魔防
        goods.patk = 120;        //加物攻
        goods.matk = 120;       //加魔攻
        goods.basicPrice = 105;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101503; //ID
        goods.name = "碎魂之锤"; //名称
        goods.describe = "碎魂之锤"; //描述
        goods.level = 6;        //等级
        goods.icon = 101503;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.hammer; //子类型
        goods.strength = 12;     //加力量
        goods.armor = 12;        //加体魄
        goods.magic = 12;        //加魔力
        goods.resist = 12;       //加魔防
        goods.patk = 120;        //加物攻
        goods.matk = 120;       //加魔攻
        goods.basicPrice = 105;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101603; //ID
        goods.name = "落炎魔杖"; //名称
        goods.describe = "落炎魔杖"; //描述
        goods.level = 6;        //等级
        goods.icon = 101603;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.staff; //子类型
        goods.strength = 12;     //加力量
        goods.armor = 12;        //加体魄
        goods.magic = 12;        //加魔力
        goods.resist = 12;       //加魔防
        goods.patk = 120;        //加物攻
        goods.matk = 120;       //加魔攻
        goods.basicPrice = 105;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102203; //ID
        goods.name = "影风羽帽"; //名称
        goods.describe = "影风羽帽"; //描述
        goods.level = 6;        //等级
        goods.icon = 102203;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.helmet; //子类型
        goods.strength = 12;     //加力量
        goods.armor = 12;        //加体魄
        goods.magic = 12;        //加魔力
        goods.resist = 12;       //加魔防
        goods.hp_lim = 4500;        //加HP上限
        goods.mdef = 60;       //加魔防
        goods.basicPrice = 105;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103203; //ID
        goods.name = "影风长袍"; //名称
        goods.describe = "影风长袍"; //描述
        goods.level = 6;        //等级
        goods.icon = 103203;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.loricae; //子类型
        goods.strength = 12;     //加力量
        goods.armor = 12;        //加体魄
        goods.magic = 12;        //加魔力
        goods.resist = 12;       //加魔防
        goods.pdef = 120;       //加物防
        goods.mdef = 240;       //加魔防
        goods.basicPrice = 105;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104203; //ID
        goods.name = "影风长靴"; //名称
        goods.describe = "影风长靴"; //描述
        goods.level = 6;        //等级
        goods.icon = 104203;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.caliga; //子类型
        goods.strength = 12;     //加力量
        goods.armor = 12;        //加体魄
        goods.magic = 12;        //加魔力
        goods.resist = 12;       //加魔防
        goods.agility = 180;       //加敏捷值
        goods.mdef = 60;       //加魔防
        goods.basicPrice = 105;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105203; //ID
        goods.name = "月影之戒"; //名称
        goods.describe = "月影之戒"; //描述
        goods.level = 6;        //等级
        goods.icon = 105203;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 12;     //加力量
        goods.armor = 12;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        goods.matk = 60;       //加魔攻
        goods.hp_lim = 900;        //加HP上限
        goods.im_palsy = 0;        //麻痹
        goods.im_confusion = 1;        //混乱
        goods.basicPrice = 105;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106203; //ID
        goods.name = "月影项链"; //名称
        goods.describe = "月影项链"; //描述
        goods.level = 6;        //等级
        goods.icon = 106203;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 12;        //加魔力
        goods.resist = 12;       //加魔防
        goods.matk = 60;       //加魔攻
        goods.hp_lim = 900;        //加HP上限
        goods.im_seal = 0;        //封印
        goods.im_curse = 1;        //诅咒
        goods.basicPrice = 105;  //价格

        data[s++] = goods;

        // Level 7 starts at slot 48 with base 16: attack 160, hat HP limit 6000, robe pdef 320,
        // price 150.
        goods = new GoodsBasic();
        goods.basic_id = 101104; //ID
        goods.name = "盘龙"; //名称
        goods.describe = "盘龙"; //描述
        goods.level = 7;        //等级
        goods.icon = 101104;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.dagger; //子类型
        goods.strength = 16;     //加力量
        goods.armor = 16;        //加体魄
        goods.magic = 16;        //加魔力
        goods.resist = 16;       //加魔防
        goods.patk = 160;        //加物攻
        goods.matk = 160;       //加魔攻
        goods.basicPrice = 150;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101204; //ID
        goods.name = "龙牙剑"; //名称
        goods.describe = "龙牙剑"; //描述
        goods.level = 7;        //等级
        goods.icon = 101204;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.sword; //子类型
        goods.strength = 16;     //加力量
        goods.armor = 16;        //加体魄
        goods.magic = 16;        //加魔力
        goods.resist = 16;       //加魔防
        goods.patk = 160;        //加物攻
        goods.matk = 160;       //加魔攻
        goods.basicPrice = 150;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101304; //ID
        goods.name = "雁翎刀"; //名称
        goods.describe = "雁翎刀"; //描述
        goods.level = 7;        //等级
        goods.icon = 101304;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.knife; //子类型
        goods.strength = 16;     //加力量
        goods.armor = 16;        //加体魄
        goods.magic = 16;        //加魔力
        goods.resist = 16;       //加魔防
        goods.patk = 160;        //加物攻
        goods.matk = 160;       //加魔攻
        goods.basicPrice = 150;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102104; //ID
        goods.name = "天工战盔"; //名称
        goods.describe = "天工战盔"; //描述
        goods.level = 7;        //等级
        goods.icon = 102104;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.hat; //子类型
        goods.strength = 16;     //加力量
        goods.armor = 16;        //加体魄
        goods.magic = 16;        //加魔力
        goods.resist = 16;       //加魔防
        goods.hp_lim = 6000;        //加HP上限
        goods.pdef = 80;       //加物防
        goods.basicPrice = 150;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103104; //ID
        goods.name = "天工战甲"; //名称
        goods.describe = "天工战甲"; //描述
        goods.level = 7;        //等级
        goods.icon = 103104;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.robe; //子类型
        goods.strength = 16;     //加力量
        goods.armor = 16;        //加体魄
        goods.magic = 16;        //加魔力
        goods.resist = 16;       //加魔防
        goods.pdef = 320;       //加物防
        goods.mdef = 160;       //加魔防
        goods.basicPrice = 150;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104104; //ID
        goods.name = "天工战靴"; //名称
        goods.describe = "天工战靴"; //描述
        goods.level = 7;        //等级
        goods.icon = 104104;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.shoes; //子类型
        goods.strength = 16;     //加力量
        goods.armor = 16;        //加体魄
        goods.magic = 16;        //加魔力
        goods.resist = 16;       //加魔防
        goods.agility = 240;       //加敏捷值
        goods.pdef = 80;       //加物防
        goods.basicPrice = 150;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105104; //ID
        goods.name = "天启指环"; //名称
        goods.describe = "天启指环"; //描述
        goods.level = 7;        //等级
        goods.icon = 105104;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 16;     //加力量
        goods.armor = 16;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        goods.patk = 80;       //加物攻
        goods.hp_lim = 1200;        //加HP上限
        goods.im_silent = 0;        //沉默
        goods.im_frozen = 1;        //冰冻
        goods.basicPrice = 150;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106104; //ID
        goods.name = "天启护符"; //名称
        goods.describe = "天启护符"; //描述
        goods.level = 7;        //等级
        goods.icon = 106104;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 16;        //加魔力
        goods.resist = 16;       //加魔防
        goods.patk = 80;       //加物攻
        goods.hp_lim = 1200;        //加HP上限
        goods.im_sleep = 0;        //睡眠
        goods.im_weak = 1;        //虚弱
        goods.basicPrice = 150;  //价格

        data[s++] = goods;

        // Level 8 starts at slot 56 with base 20: attack 200, helmet HP limit 7500, caliga agility
        // 300, price 180.
        goods = new GoodsBasic();
        goods.basic_id = 101404; //ID
        goods.name = "皇家大斧"; //名称
        goods.describe = "皇家大斧"; //描述
        goods.level = 8;        //等级
        goods.icon = 101404;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.axe; //子类型
        goods.strength = 20;     //加力量
        goods.armor = 20;        //加体魄
        goods.magic = 20;        //加魔力
        goods.resist = 20;       //加魔防
        goods.patk = 200;        //加物攻
        goods.matk = 200;       //加魔攻
        goods.basicPrice = 180;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101504; //ID
        goods.name = "怒火之锤"; //名称
        goods.describe = "怒火之锤"; //描述
        goods.level = 8;        //等级
        goods.icon = 101504;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.hammer; //子类型
        goods.strength = 20;     //加力量
        goods.armor = 20;        //加体魄
        goods.magic = 20;        //加魔力
        goods.resist = 20;       //加魔防
        goods.patk = 200;        //加物攻
        goods.matk = 200;       //加魔攻
        goods.basicPrice = 180;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101604; //ID
        goods.name = "神秘魔杖"; //名称
        goods.describe = "神秘魔杖"; //描述
        goods.level = 8;        //等级
        goods.icon = 101604;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.staff; //子类型
        goods.strength = 20;     //加力量
        goods.armor = 20;        //加体魄
        goods.magic = 20;        //加魔力
        goods.resist = 20;       //加魔防
        goods.patk = 200;        //加物攻
        goods.matk = 200;       //加魔攻
        goods.basicPrice = 180;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102204; //ID
        goods.name = "无暇羽帽"; //名称
        goods.describe = "无暇羽帽"; //描述
        goods.level = 8;        //等级
        goods.icon = 102204;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.helmet; //子类型
        goods.strength = 20;     //加力量
        goods.armor = 20;        //加体魄
        goods.magic = 20;        //加魔力
        goods.resist = 20;       //加魔防
        goods.hp_lim = 7500;        //加HP上限
        goods.mdef = 100;       //加魔防
        goods.basicPrice = 180;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103204; //ID
        goods.name = "无暇长袍"; //名称
        goods.describe = "无暇长袍"; //描述
        goods.level = 8;        //等级
        goods.icon = 103204;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.loricae; //子类型
        goods.strength = 20;     //加力量
        goods.armor = 20;        //加体魄
        goods.magic = 20;        //加魔力
        goods.resist = 20;       //加魔防
        goods.pdef = 200;       //加物防
        goods.mdef = 400;       //加魔防
        goods.basicPrice = 180;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104204; //ID
        goods.name = "无暇长靴"; //名称
        goods.describe = "无暇长靴"; //描述
        goods.level = 8;        //等级
        goods.icon = 104204;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.caliga; //子类型
        goods.strength = 20;     //加力量
        goods.armor = 20;        //加体魄
        goods.magic = 20;        //加魔力
        goods.resist = 20;       //加魔防
        goods.agility = 300;       //加敏捷值
        goods.mdef = 100;       //加魔防
        goods.basicPrice = 180;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105204; //ID
        goods.name = "碧玉之戒"; //名称
        goods.describe = "碧玉之戒"; //描述
        goods.level = 8;        //等级
        goods.icon = 105204;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 20;     //加力量
        goods.armor = 20;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        goods.matk = 100;       //加魔攻
        goods.hp_lim = 1500;        //加HP上限
        goods.im_palsy = 1;        //麻痹
        goods.im_confusion = 0;        //混乱
        goods.basicPrice = 180;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106204; //ID
        goods.name = "碧玉项链"; //名称
        goods.describe = "碧玉项链"; //描述
        goods.level = 8;        //等级
        goods.icon = 106204;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 20;        //加魔力
        goods.resist = 20;       //加魔防
        goods.matk = 100;       //加魔攻
        goods.hp_lim = 1500;        //加HP上限
        goods.im_seal = 1;        //封印
        goods.im_curse = 0;        //诅咒
        goods.basicPrice = 180;  //价格

        data[s++] = goods;

        // Level 9 starts at slot 64 with base 24: attack 240, hat HP limit 9000, shoes agility
        // 360, price 240.
        goods = new GoodsBasic();
        goods.basic_id = 101105; //ID
        goods.name = "远古匕首"; //名称
        goods.describe = "远古匕首"; //描述
        goods.level = 9;        //等级
        goods.icon = 101105;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.dagger; //子类型
        goods.strength = 24;     //加力量
        goods.armor = 24;        //加体魄
        goods.magic = 24;        //加魔力
        goods.resist = 24;       //加魔防
        goods.patk = 240;        //加物攻
        goods.matk = 240;       //加魔攻
        goods.basicPrice = 240;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101205; //ID
        goods.name = "凤鸣剑"; //名称
        goods.describe = "凤鸣剑"; //描述
        goods.level = 9;        //等级
        goods.icon = 101205;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.sword; //子类型
        goods.strength = 24;     //加力量
        goods.armor = 24;        //加体魄
        goods.magic = 24;        //加魔力
        goods.resist = 24;       //加魔防
        goods.patk = 240;        //加物攻
        goods.matk = 240;       //加魔攻
        goods.basicPrice = 240;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101305; //ID
        goods.name = "雪澜刀"; //名称
        goods.describe = "雪澜刀"; //描述
        goods.level = 9;        //等级
        goods.icon = 101305;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.knife; //子类型
        goods.strength = 24;     //加力量
        goods.armor = 24;        //加体魄
        goods.magic = 24;        //加魔力
        goods.resist = 24;       //加魔防
        goods.patk = 240;        //加物攻
        goods.matk = 240;       //加魔攻
        goods.basicPrice = 240;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102105; //ID
        goods.name = "金鳞战盔"; //名称
        goods.describe = "金鳞战盔"; //描述
        goods.level = 9;        //等级
        goods.icon = 102105;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.hat; //子类型
        goods.strength = 24;     //加力量
        goods.armor = 24;        //加体魄
        goods.magic = 24;        //加魔力
        goods.resist = 24;       //加魔防
        goods.hp_lim = 9000;        //加HP上限
        goods.pdef = 120;       //加物防
        goods.basicPrice = 240;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103105; //ID
        goods.name = "金鳞战甲"; //名称
        goods.describe = "金鳞战甲"; //描述
        goods.level = 9;        //等级
        goods.icon = 103105;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.robe; //子类型
        goods.strength = 24;     //加力量
        goods.armor = 24;        //加体魄
        goods.magic = 24;        //加魔力
        goods.resist = 24;       //加魔防
        goods.pdef = 480;       //加物防
        goods.mdef = 240;       //加魔防
        goods.basicPrice = 240;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104105; //ID
        goods.name = "金鳞战靴"; //名称
        goods.describe = "金鳞战靴"; //描述
        goods.level = 9;        //等级
        goods.icon = 104105;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.shoes; //子类型
        goods.strength = 24;     //加力量
        goods.armor = 24;        //加体魄
        goods.magic = 24;        //加魔力
        goods.resist = 24;       //加魔防
        goods.agility = 360;       //加敏捷值
        goods.pdef = 120;       //加物防
        goods.basicPrice = 240;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105105; //ID
        goods.name = "紫霞指环"; //名称
        goods.describe = "紫霞指环"; //描述
        goods.level = 9;        //等级
        goods.icon = 105105;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 24;     //加力量
        goods.armor = 24;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        goods.patk = 120;       //加物攻
        goods.hp_lim = 1800;        //加HP上限
        goods.im_silent = 0;        //沉默
        goods.im_frozen = 1;        //冰冻
        goods.basicPrice = 240;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106105; //ID
        goods.name = "紫霞护符"; //名称
        goods.describe = "紫霞护符"; //描述
        goods.level = 9;        //等级
        goods.icon = 106105;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 24;        //加魔力
        goods.resist = 24;       //加魔防
        goods.patk = 120;       //加物攻
        goods.hp_lim = 1800;        //加HP上限
        goods.im_sleep = 1;        //睡眠
        goods.im_weak = 0;        //虚弱
        goods.basicPrice = 240;  //价格

        data[s++] = goods;

        // Level 10 starts at slot 72 with base 30: attack 300, helmet HP limit 11250, ring HP
        // limit 2250, price 285.
        goods = new GoodsBasic();
        goods.basic_id = 101405; //ID
        goods.name = "嗜血者"; //名称
        goods.describe = "嗜血者"; //描述
        goods.level = 10;        //等级
        goods.icon = 101405;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.axe; //子类型
        goods.strength = 30;     //加力量
        goods.armor = 30;        //加体魄
        goods.magic = 30;        //加魔力
        goods.resist = 30;       //加魔防
        goods.patk = 300;        //加物攻
        goods.matk = 300;       //加魔攻
        goods.basicPrice = 285;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101505; //ID
        goods.name = "破坏之锤"; //名称
        goods.describe = "破坏之锤"; //描述
        goods.level = 10;        //等级
        goods.icon = 101505;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.hammer; //子类型
        goods.strength = 30;     //加力量
        goods.armor = 30;        //加体魄
        goods.magic = 30;        //加魔力
        goods.resist = 30;       //加魔防
        goods.patk = 300;        //加物攻
        goods.matk = 300;       //加魔攻
        goods.basicPrice = 285;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101605; //ID
        goods.name = "幽冥法杖"; //名称
        goods.describe = "幽冥法杖"; //描述
        goods.level = 10;        //等级
        goods.icon = 101605;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.staff; //子类型
        goods.strength = 30;     //加力量
        goods.armor = 30;        //加体魄
        goods.magic = 30;        //加魔力
        goods.resist = 30;       //加魔防
        goods.patk = 300;        //加物攻
        goods.matk = 300;       //加魔攻
        goods.basicPrice = 285;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102205; //ID
        goods.name = "皓月羽帽"; //名称
        goods.describe = "皓月羽帽"; //描述
        goods.level = 10;        //等级
        goods.icon = 102205;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.helmet; //子类型
        goods.strength = 30;     //加力量
        goods.armor = 30;        //加体魄
        goods.magic = 30;        //加魔力
        goods.resist = 30;       //加魔防
        goods.hp_lim = 11250;        //加HP上限
        goods.mdef = 150;       //加魔防
        goods.basicPrice = 285;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103205; //ID
        goods.name = "皓月长袍"; //名称
        goods.describe = "皓月长袍"; //描述
        goods.level = 10;        //等级
        goods.icon = 103205;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.loricae; //子类型
        goods.strength = 30;     //加力量
        goods.armor = 30;        //加体魄
        goods.magic = 30;        //加魔力
        goods.resist = 30;       //加魔防
        goods.pdef = 300;       //加物防
        goods.mdef = 600;       //加魔防
        goods.basicPrice = 285;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104205; //ID
        goods.name = "皓月长靴"; //名称
        goods.describe = "皓月长靴"; //描述
        goods.level = 10;        //等级
        goods.icon = 104205;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.caliga; //子类型
        goods.strength = 30;     //加力量
        goods.armor = 30;        //加体魄
        goods.magic = 30;        //加魔力
        goods.resist = 30;       //加魔防
        goods.agility = 450;       //加敏捷值
        goods.mdef = 150;       //加魔防
        goods.basicPrice = 285;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105205; //ID
        goods.name = "雪影之戒"; //名称
        goods.describe = "雪影之戒"; //描述
        goods.level = 10;        //等级
        goods.icon = 105205;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 30;     //加力量
        goods.armor = 30;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        goods.matk = 150;       //加魔攻
        goods.hp_lim = 2250;        //加HP上限
        goods.im_palsy = 0;        //麻痹
        goods.im_confusion = 1;        //混乱
        goods.basicPrice = 285;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106205; //ID
        goods.name = "雪影项链"; //名称
        goods.describe = "雪影项链"; //描述
        goods.level = 10;        //等级
        goods.icon = 106205;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 30;        //加魔力
        goods.resist = 30;       //加魔防
        goods.matk = 150;       //加魔攻
        goods.hp_lim = 2250;        //加HP上限
        goods.im_seal = 1;        //封印
        goods.im_curse = 0;        //诅咒
        goods.basicPrice = 285;  //价格

        data[s++] = goods;

        // Level 11 starts at slot 80 with base 36: attack 360, hat HP limit 13500, robe pdef 720,
        // price 360.
        goods = new GoodsBasic();
        goods.basic_id = 101106; //ID
        goods.name = "紫电"; //名称
        goods.describe = "紫电"; //描述
        goods.level = 11;        //等级
        goods.icon = 101106;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.dagger; //子类型
        goods.strength = 36;     //加力量
        goods.armor = 36;        //加体魄
        goods.magic = 36;        //加魔力
        goods.resist = 36;       //加魔防
        goods.patk = 360;        //加物攻
        goods.matk = 360;       //加魔攻
        goods.basicPrice = 360;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101206; //ID
        goods.name = "碧水剑"; //名称
        goods.describe = "碧水剑"; //描述
        goods.level = 11;        //等级
        goods.icon = 101206;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.sword; //子类型
        goods.strength = 36;     //加力量
        goods.armor = 36;        //加体魄
        goods.magic = 36;        //加魔力
        goods.resist = 36;       //加魔防
        goods.patk = 360;        //加物攻
        goods.matk = 360;       //加魔攻
        goods.basicPrice = 360;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101306; //ID
        goods.name = "饮血刀"; //名称
        goods.describe = "饮血刀"; //描述
        goods.level = 11;        //等级
        goods.icon = 101306;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.knife; //子类型
        goods.strength = 36;     //加力量
        goods.armor = 36;        //加体魄
        goods.magic = 36;        //加魔力
        goods.resist = 36;       //加魔防
        goods.patk = 360;        //加物攻
        goods.matk = 360;       //加魔攻
        goods.basicPrice = 360;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102106; //ID
        goods.name = "神威战盔"; //名称
        goods.describe = "神威战盔"; //描述
        goods.level = 11;        //等级
        goods.icon = 102106;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.hat; //子类型
        goods.strength = 36;     //加力量
        goods.armor = 36;        //加体魄
        goods.magic = 36;        //加魔力
        goods.resist = 36;       //加魔防
        goods.hp_lim = 13500;        //加HP上限
        goods.pdef = 180;       //加物防
        goods.basicPrice = 360;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103106; //ID
        goods.name = "神威战甲"; //名称
        goods.describe = "神威战甲"; //描述
        goods.level = 11;        //等级
        goods.icon = 103106;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.robe; //子类型
        goods.strength = 36;     //加力量
        goods.armor = 36;        //加体魄
        goods.magic = 36;        //加魔力
        goods.resist = 36;       //加魔防
        goods.pdef = 720;       //加物防
        goods.mdef = 360;       //加魔防
        goods.basicPrice = 360;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104106; //ID
        goods.name = "神威战靴"; //名称
        goods.describe = "神威战靴"; //描述
        goods.level = 11;        //等级
        goods.icon = 104106;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.shoes; //子类型
        goods.strength = 36;     //加力量
        goods.armor = 36;        //加体魄
        goods.magic = 36;        //加魔力
        goods.resist = 36;       //加魔防
        goods.agility = 540;       //加敏捷值
        goods.pdef = 180;       //加物防
        goods.basicPrice = 360;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105106; //ID
        goods.name = "纤云指环"; //名称
        goods.describe = "纤云指环"; //描述
        goods.level = 11;        //等级
        goods.icon = 105106;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 36;     //加力量
        goods.armor = 36;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        goods.patk = 180;       //加物攻
        goods.hp_lim = 2700;        //加HP上限
        goods.im_silent = 1;        //沉默
        goods.im_frozen = 0;        //冰冻
        goods.basicPrice = 360;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106106; //ID
        goods.name = "纤云护符"; //名称
        goods.describe = "纤云护符"; //描述
        goods.level = 11;        //等级
        goods.icon = 106106;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 36;        //加魔力
        goods.resist = 36;       //加魔防
        goods.patk = 180;       //加物攻
        goods.hp_lim = 2700;        //加HP上限
        goods.im_sleep = 0;        //睡眠
        goods.im_weak = 1;        //虚弱
        goods.basicPrice = 360;  //价格

        data[s++] = goods;

        // Level 12 starts at slot 88 with base 45: attack 450, helmet HP limit 45 × 375 = 16875,
        // price 400. This is the last level where rings and necklaces set only one flag of their
        // pair.
        goods = new GoodsBasic();
        goods.basic_id = 101406; //ID
        goods.name = "暗灵之斧"; //名称
        goods.describe = "暗灵之斧"; //描述
        goods.level = 12;        //等级
        goods.icon = 101406;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.axe; //子类型
        goods.strength = 45;     //加力量
        goods.armor = 45;        //加体魄
        goods.magic = 45;        //加魔力
        goods.resist = 45;       //加魔防
        goods.patk = 450;        //加物攻
        goods.matk = 450;       //加魔攻
        goods.basicPrice = 400;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101506; //ID
        goods.name = "雷神之锤"; //名称
        goods.describe = "雷神之锤"; //描述
        goods.level = 12;        //等级
        goods.icon = 101506;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.hammer; //子类型
        goods.strength = 45;     //加力量
        goods.armor = 45;        //加体魄
        goods.magic = 45;        //加魔力
        goods.resist = 45;       //加魔防
        goods.patk = 450;        //加物攻
        goods.matk = 450;       //加魔攻
        goods.basicPrice = 400;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101606; //ID
        goods.name = "双灵法杖"; //名称
        goods.describe = "双灵法杖"; //描述
        goods.level = 12;        //等级
        goods.icon = 101606;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.staff; //子类型
        goods.strength = 45;     //加力量
        goods.armor = 45;        //加体魄
        goods.magic = 45;        //加魔力
        goods.resist = 45;       //加魔防
        goods.patk = 450;        //加物攻
        goods.matk = 450;       //加魔攻
        goods.basicPrice = 400;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102206; //ID
        goods.name = "龙虚羽帽"; //名称
        goods.describe = "龙虚羽帽"; //描述
        goods.level = 12;        //等级
        goods.icon = 102206;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.helmet; //子类型
        goods.strength = 45;     //加力量
        goods.armor = 45;        //加体魄
        goods.magic = 45;        //加魔力
        goods.resist = 45;       //加魔防
        goods.hp_lim = 16875;        //加HP上限
        goods.mdef = 225;       //加魔防
        goods.basicPrice = 400;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103206; //ID
        goods.name = "龙虚长袍"; //名称
        goods.describe = "龙虚长袍"; //描述
        goods.level = 12;        //等级
        goods.icon = 103206;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.loricae; //子类型
        goods.strength = 45;     //加力量
        goods.armor = 45;        //加体魄
        goods.magic = 45;        //加魔力
        goods.resist = 45;       //加魔防
        goods.pdef = 450;       //加物防
        goods.mdef = 900;       //加魔防
        goods.basicPrice = 400;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104206; //ID
        goods.name = "龙虚长靴"; //名称
        goods.describe = "龙虚长靴"; //描述
        goods.level = 12;        //等级
        goods.icon = 104206;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.caliga; //子类型
        goods.strength = 45;     //加力量
        goods.armor = 45;        //加体魄
        goods.magic = 45;        //加魔力
        goods.resist = 45;       //加魔防
        goods.agility = 675;       //加敏捷值
        goods.mdef = 225;       //加魔防
        goods.basicPrice = 400;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105206; //ID
        goods.name = "驱天之戒"; //名称
        goods.describe = "驱天之戒"; //描述
        goods.level = 12;        //等级
        goods.icon = 105206;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 45;     //加力量
        goods.armor = 45;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        goods.matk = 225;       //加魔攻
        goods.hp_lim = 3375;        //加HP上限
        goods.im_palsy = 1;        //麻痹
        goods.im_confusion = 0;        //混乱
        goods.basicPrice = 400;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106206; //ID
        goods.name = "驱天项链"; //名称
        goods.describe = "驱天项链"; //描述
        goods.level = 12;        //等级
        goods.icon = 106206;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 45;        //加魔力
        goods.resist = 45;       //加魔防
        goods.matk = 225;       //加魔攻
        goods.hp_lim = 3375;        //加HP上限
        goods.im_seal = 0;        //封印
        goods.im_curse = 1;        //诅咒
        goods.basicPrice = 400;  //价格

        data[s++] = goods;

        // Level 13 starts at slot 96 with base 54: attack 540, hat HP limit 20250, price 530. From
        // this level on, rings and necklaces set both flags of their pair.
        goods = new GoodsBasic();
        goods.basic_id = 101107; //ID
        goods.name = "乾坤"; //名称
        goods.describe = "乾坤"; //描述
        goods.level = 13;        //等级
        goods.icon = 101107;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.dagger; //子类型
        goods.strength = 54;     //加力量
        goods.armor = 54;        //加体魄
        goods.magic = 54;        //加魔力
        goods.resist = 54;       //加魔防
        goods.patk = 540;        //加物攻
        goods.matk = 540;       //加魔攻
        goods.basicPrice = 530;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101207; //ID
        goods.name = "圣剑"; //名称
        goods.describe = "圣剑"; //描述
        goods.level = 13;        //等级
        goods.icon = 101207;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.sword; //子类型
        goods.strength = 54;     //加力量
        goods.armor = 54;        //加体魄
        goods.magic = 54;        //加魔力
        goods.resist = 54;       //加魔防
        goods.patk = 540;        //加物攻
        goods.matk = 540;       //加魔攻
        goods.basicPrice = 530;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101307; //ID
        goods.name = "七星刀"; //名称
        goods.describe = "七星刀"; //描述
        goods.level = 13;        //等级
        goods.icon = 101307;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.knife; //子类型
        goods.strength = 54;     //加力量
        goods.armor = 54;        //加体魄
        goods.magic = 54;        //加魔力
        goods.resist = 54;       //加魔防
        goods.patk = 540;        //加物攻
        goods.matk = 540;       //加魔攻
        goods.basicPrice = 530;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102107; //ID
        goods.name = "冥魔战盔"; //名称
        goods.describe = "冥魔战盔"; //描述
        goods.level = 13;        //等级
        goods.icon = 102107;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.hat; //子类型
        goods.strength = 54;     //加力量
        goods.armor = 54;        //加体魄
        goods.magic = 54;        //加魔力
        goods.resist = 54;       //加魔防
        goods.hp_lim = 20250;        //加HP上限
        goods.pdef = 270;       //加物防
        goods.basicPrice = 530;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103107; //ID
        goods.name = "冥魔战甲"; //名称
        goods.describe = "冥魔战甲"; //描述
        goods.level = 13;        //等级
        goods.icon = 103107;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.robe; //子类型
        goods.strength = 54;     //加力量
        goods.armor = 54;        //加体魄
        goods.magic = 54;        //加魔力
        goods.resist = 54;       //加魔防
        goods.pdef = 1080;       //加物防
        goods.mdef = 540;       //加魔防
        goods.basicPrice = 530;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104107; //ID
        goods.name = "冥魔战靴"; //名称
        goods.describe = "冥魔战靴"; //描述
        goods.level = 13;        //等级
        goods.icon = 104107;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.shoes; //子类型
        goods.strength = 54;     //加力量
        goods.armor = 54;        //加体魄
        goods.magic = 54;        //加魔力
        goods.resist = 54;       //加魔防
        goods.agility = 810;       //加敏捷值
        goods.pdef = 270;       //加物防
        goods.basicPrice = 530;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105107; //ID
        goods.name = "神纹指环"; //名称
        goods.describe = "神纹指环"; //描述
        goods.level = 13;        //等级
        goods.icon = 105107;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 54;     //加力量
        goods.armor = 54;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        goods.patk = 270;       //加物攻
        goods.hp_lim = 4050;        //加HP上限
        // Both ring flags are 1 here, and they stay that way on every later ring.
        goods.im_silent = 1;        //沉默
        goods.im_frozen = 1;        //冰冻
        goods.basicPrice = 530;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106107; //ID
        goods.name = "神纹护符"; //名称
        goods.describe = "神纹护符"; //描述
        goods.level = 13;        //等级
        goods.icon = 106107;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 54;        //加魔力
        goods.resist = 54;       //加魔防
        goods.patk = 270;       //加物攻
        goods.hp_lim = 4050;        //加HP上限
        // Both necklace flags are 1 here, and they stay that way on every later necklace.
        goods.im_sleep = 1;        //睡眠
        goods.im_weak = 1;        //虚弱
        goods.basicPrice = 530;  //价格

        data[s++] = goods;

        // Level 14 starts at slot 104 with a listed base of 68. Its derived numbers come out a
        // little under 68 times their factor, close to 67.5 times: weapon attack is 675, not 68 ×
        // 10 = 680.
        goods = new GoodsBasic();
        goods.basic_id = 101407; //ID
        goods.name = "混沌之斧"; //名称
        goods.describe = "混沌之斧"; //描述
        goods.level = 14;        //等级
        goods.icon = 101407;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.axe; //子类型
        goods.strength = 68;     //加力量
        goods.armor = 68;        //加体魄
        goods.magic = 68;        //加魔力
        goods.resist = 68;       //加魔防
        goods.patk = 675;        //加物攻
        goods.matk = 675;       //加魔攻
        goods.basicPrice = 640;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101507; //ID
        goods.name = "审判之锤"; //名称
        goods.describe = "审判之锤"; //描述
        goods.level = 14;        //等级
        goods.icon = 101507;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.hammer; //子类型
        goods.strength = 68;     //加力量
        goods.armor = 68;        //加体魄
        goods.magic = 68;        //加魔力
        goods.resist = 68;       //加魔防
        goods.patk = 675;        //加物攻
        goods.matk = 675;       //加魔攻
        goods.basicPrice = 640;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101607; //ID
        goods.name = "天神法杖"; //名称
        goods.describe = "天神法杖"; //描述
        goods.level = 14;        //等级
        goods.icon = 101607;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.staff; //子类型
        goods.strength = 68;     //加力量
        goods.armor = 68;        //加体魄
        goods.magic = 68;        //加魔力
        goods.resist = 68;       //加魔防
        goods.patk = 675;        //加物攻
        goods.matk = 675;       //加魔攻
        goods.basicPrice = 640;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102207; //ID
        goods.name = "九凰羽帽"; //名称
        goods.describe = "九凰羽帽"; //描述
        goods.level = 14;        //等级
        goods.icon = 102207;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.helmet; //子类型
        goods.strength = 68;     //加力量
        goods.armor = 68;        //加体魄
        goods.magic = 68;        //加魔力
        goods.resist = 68;       //加魔防
        // The helmet HP limit of 25300 is below 68 × 375 = 25500, and mdef 338 is below 68 × 5 =
        // 340. Both match the other level-14 entries.
        goods.hp_lim = 25300;        //加HP上限
        goods.mdef = 338;       //加魔防
        goods.basicPrice = 640;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103207; //ID
        goods.name = "九凰长袍"; //名称
        goods.describe = "九凰长袍"; //描述
        goods.level = 14;        //等级
        goods.icon = 103207;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.loricae; //子类型
        goods.strength = 68;     //加力量
        goods.armor = 68;        //加体魄
        goods.magic = 68;        //加魔力
        goods.resist = 68;       //加魔防
        // Here 675 and 1350 are 67.5 times 10 and 20, where 68 would give 680 and 1360.
        goods.pdef = 675;       //加物防
        goods.mdef = 1350;       //加魔防
        goods.basicPrice = 640;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104207; //ID
        goods.name = "九凰长靴"; //名称
        goods.describe = "九凰长靴"; //描述
        goods.level = 14;        //等级
        goods.icon = 104207;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.caliga; //子类型
        goods.strength = 68;     //加力量
        goods.armor = 68;        //加体魄
        goods.magic = 68;        //加魔力
        goods.resist = 68;       //加魔防
        // Agility 1013 is close to 67.5 × 15 = 1012.5; with 68 the result would be 1020.
        goods.agility = 1013;       //加敏捷值
        goods.mdef = 338;       //加魔防
        goods.basicPrice = 640;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105207; //ID
        goods.name = "浮光之戒"; //名称
        goods.describe = "浮光之戒"; //描述
        goods.level = 14;        //等级
        goods.icon = 105207;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 68;     //加力量
        goods.armor = 68;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        goods.matk = 338;       //加魔攻
        // The HP limit of 5060 compares with 68 × 75 = 5100, and matk 338 with 68 × 5 = 340.
        goods.hp_lim = 5060;        //加HP上限
        goods.im_palsy = 1;        //麻痹
        goods.im_confusion = 1;        //混乱
        goods.basicPrice = 640;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106207; //ID
        goods.name = "浮光项链"; //名称
        goods.describe = "浮光项链"; //描述
        goods.level = 14;        //等级
        goods.icon = 106207;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 68;        //加魔力
        goods.resist = 68;       //加魔防
        goods.matk = 338;       //加魔攻
        goods.hp_lim = 5060;        //加HP上限
        goods.im_seal = 1;        //封印
        goods.im_curse = 1;        //诅咒
        goods.basicPrice = 640;  //价格

        data[s++] = goods;

        // Level 15 starts at slot 112 with base 81: attack 810, hat HP limit 81 × 375 = 30375,
        // shoes agility 1215, price 800.
        goods = new GoodsBasic();
        goods.basic_id = 101108; //ID
        goods.name = "裁云"; //名称
        goods.describe = "裁云"; //描述
        goods.level = 15;        //等级
        goods.icon = 101108;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.dagger; //子类型
        goods.strength = 81;     //加力量
        goods.armor = 81;        //加体魄
        goods.magic = 81;        //加魔力
        goods.resist = 81;       //加魔防
        goods.patk = 810;        //加物攻
        goods.matk = 810;       //加魔攻
        goods.basicPrice = 800;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101208; //ID
        goods.name = "复仇之剑"; //名称
        goods.describe = "复仇之剑"; //描述
        goods.level = 15;        //等级
        goods.icon = 101208;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.sword; //子类型
        goods.strength = 81;     //加力量
        goods.armor = 81;        //加体魄
        goods.magic = 81;        //加魔力
        goods.resist = 81;       //加魔防
        goods.patk = 810;        //加物攻
        goods.matk = 810;       //加魔攻
        goods.basicPrice = 800;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101308; //ID
        goods.name = "冷月宝刀"; //名称
        goods.describe = "冷月宝刀"; //描述
        goods.level = 15;        //等级
        goods.icon = 101308;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.knife; //子类型
        goods.strength = 81;     //加力量
        goods.armor = 81;        //加体魄
        goods.magic = 81;        //加魔力
        goods.resist = 81;       //加魔防
        goods.patk = 810;        //加物攻
        goods.matk = 810;       //加魔攻
        goods.basicPrice = 800;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102108; //ID
        goods.name = "诸神战盔"; //名称
        goods.describe = "诸神战盔"; //描述
        goods.level = 15;        //等级
        goods.icon = 102108;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.hat; //子类型
        goods.strength = 81;     //加力量
        goods.armor = 81;        //加体魄
        goods.magic = 81;        //加魔力
        goods.resist = 81;       //加魔防
        goods.hp_lim = 30375;        //加HP上限
        goods.pdef = 405;       //加物防
        goods.basicPrice = 800;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103108; //ID
        goods.name = "诸神战甲"; //名称
        goods.describe = "诸神战甲"; //描述
        goods.level = 15;        //等级
        goods.icon = 103108;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.robe; //子类型
        goods.strength = 81;     //加力量
        goods.armor = 81;        //加体魄
        goods.magic = 81;        //加魔力
        goods.resist = 81;       //加魔防
        goods.pdef = 1620;       //加物防
        goods.mdef = 810;       //加魔防
        goods.basicPrice = 800;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104108; //ID
        goods.name = "诸神战靴"; //名称
        goods.describe = "诸神战靴"; //描述
        goods.level = 15;        //等级
        goods.icon = 104108;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.shoes; //子类型
        goods.strength = 81;     //加力量
        goods.armor = 81;        //加体魄
        goods.magic = 81;        //加魔力
        goods.resist = 81;       //加魔防
        goods.agility = 1215;       //加敏捷值
        goods.pdef = 405;       //加物防
        goods.basicPrice = 800;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105108; //ID
        goods.name = "擎天指环"; //名称
        goods.describe = "擎天指环"; //描述
        goods.level = 15;        //等级
        goods.icon = 105108;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 81;     //加力量
        goods.armor = 81;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        goods.patk = 405;       //加物攻
        goods.hp_lim = 6075;        //加HP上限
        goods.im_silent = 1;        //沉默
        goods.im_frozen = 1;        //冰冻
        goods.basicPrice = 800;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106108; //ID
        goods.name = "擎天护符"; //名称
        goods.describe = "擎天护符"; //描述
        goods.level = 15;        //等级
        goods.icon = 106108;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 81;        //加魔力
        goods.resist = 81;       //加魔防
        goods.patk = 405;       //加物攻
        goods.hp_lim = 6075;        //加HP上限
        goods.im_sleep = 1;        //睡眠
        goods.im_weak = 1;        //虚弱
        goods.basicPrice = 800;  //价格

        data[s++] = goods;

        // Level 16 starts at slot 120 with base 100 and is the last level: attack 1000, helmet HP
        // limit 37500, loricae mdef 2000, price 900.
        goods = new GoodsBasic();
        goods.basic_id = 101408; //ID
        goods.name = "撕裂者"; //名称
        goods.describe = "撕裂者"; //描述
        goods.level = 16;        //等级
        goods.icon = 101408;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.axe; //子类型
        goods.strength = 100;     //加力量
        goods.armor = 100;        //加体魄
        goods.magic = 100;        //加魔力
        goods.resist = 100;       //加魔防
        goods.patk = 1000;        //加物攻
        goods.matk = 1000;       //加魔攻
        goods.basicPrice = 900;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101508; //ID
        goods.name = "灭世之锤"; //名称
        goods.describe = "灭世之锤"; //描述
        goods.level = 16;        //等级
        goods.icon = 101508;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.hammer; //子类型
        goods.strength = 100;     //加力量
        goods.armor = 100;        //加体魄
        goods.magic = 100;        //加魔力
        goods.resist = 100;       //加魔防
        goods.patk = 1000;        //加物攻
        goods.matk = 1000;       //加魔攻
        goods.basicPrice = 900;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 101608; //ID
        goods.name = "精灵之语"; //名称
        goods.describe = "精灵之语"; //描述
        goods.level = 16;        //等级
        goods.icon = 101608;   //图标ID
        goods.type = GOODS_TYPE.weapon;    //类型
        goods.subtype = GOODS_SUB_TYPE.staff; //子类型
        goods.strength = 100;     //加力量
        goods.armor = 100;        //加体魄
        goods.magic = 100;        //加魔力
        goods.resist = 100;       //加魔防
        goods.patk = 1000;        //加物攻
        goods.matk = 1000;       //加魔攻
        goods.basicPrice = 900;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 102208; //ID
        goods.name = "玄宵羽帽"; //名称
        goods.describe = "玄宵羽帽"; //描述
        goods.level = 16;        //等级
        goods.icon = 102208;   //图标ID
        goods.type = GOODS_TYPE.head;    //类型
        goods.subtype = GOODS_SUB_TYPE.helmet; //子类型
        goods.strength = 100;     //加力量
        goods.armor = 100;        //加体魄
        goods.magic = 100;        //加魔力
        goods.resist = 100;       //加魔防
        goods.hp_lim = 37500;        //加HP上限
        goods.mdef = 500;       //加魔防
        goods.basicPrice = 900;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 103208; //ID
        goods.name = "玄宵长袍"; //名称
        goods.describe = "玄宵长袍"; //描述
        goods.level = 16;        //等级
        goods.icon = 103208;   //图标ID
        goods.type = GOODS_TYPE.body;    //类型
        goods.subtype = GOODS_SUB_TYPE.loricae; //子类型
        goods.strength = 100;     //加力量
        goods.armor = 100;        //加体魄
        goods.magic = 100;        //加魔力
        goods.resist = 100;       //加魔防
        goods.pdef = 1000;       //加物防
        goods.mdef = 2000;       //加魔防
        goods.basicPrice = 900;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 104208; //ID
        goods.name = "玄宵长靴"; //名称
        goods.describe = "玄宵长靴"; //描述
        goods.level = 16;        //等级
        goods.icon = 104208;   //图标ID
        goods.type = GOODS_TYPE.leg;    //类型
        goods.subtype = GOODS_SUB_TYPE.caliga; //子类型
        goods.strength = 100;     //加力量
        goods.armor = 100;        //加体魄
        goods.magic = 100;        //加魔力
        goods.resist = 100;       //加魔防
        goods.agility = 1500;       //加敏捷值
        goods.mdef = 500;       //加魔防
        goods.basicPrice = 900;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 105208; //ID
        goods.name = "轮回之戒"; //名称
        goods.describe = "轮回之戒"; //描述
        goods.level = 16;        //等级
        goods.icon = 105208;   //图标ID
        goods.type = GOODS_TYPE.hand;    //类型
        goods.subtype = GOODS_SUB_TYPE.ring; //子类型
        goods.strength = 100;     //加力量
        goods.armor = 100;        //加体魄
        goods.magic = 0;        //加魔力
        goods.resist = 0;       //加魔防
        goods.matk = 500;       //加魔攻
        goods.hp_lim = 7500;        //加HP上限
        goods.im_palsy = 1;        //麻痹
        goods.im_confusion = 1;        //混乱
        goods.basicPrice = 900;  //价格

        data[s++] = goods;

        goods = new GoodsBasic();
        goods.basic_id = 106208; //ID
        goods.name = "轮回项链"; //名称
        goods.describe = "轮回项链"; //描述
        goods.level = 16;        //等级
        goods.icon = 106208;   //图标ID
        goods.type = GOODS_TYPE.neck;    //类型
        goods.subtype = GOODS_SUB_TYPE.necklace; //子类型
        goods.strength = 0;     //加力量
        goods.armor = 0;        //加体魄
        goods.magic = 100;        //加魔力
        goods.resist = 100;       //加魔防
        goods.matk = 500;       //加魔攻
        goods.hp_lim = 7500;        //加HP上限
        goods.im_seal = 1;        //封印
        goods.im_curse = 1;        //诅咒
        goods.basicPrice = 900;  //价格

        // The last write uses slot 127, which leaves s at 128 and slots 128 to 199 null.
        data[s++] = goods;
    }
}
