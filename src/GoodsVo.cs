/*
 * Represents one equipment item instance: a unique id, the table row it comes from, and its own
 * upgrades (aptitude, quality, strengthen level, enchants, dragon soul, gems, skill stone).
 * Calculate rebuilds the inherited attribute fields and the price from those inputs, so any direct
 * change to the public upgrade fields needs a later Calculate call, as CopyData does. The
 * constructor and SetStren both end in Calculate. The display methods read basicData together with
 * the forgeAdd and strenBs cached by the last Calculate or SetStren. Static helpers turn type
 * enums into display names.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoodsVo : BasicAtt
{
    /// <summary>
    /// Taken from AutoIncrement.GoodsId in the constructor, so every new instance, copies included,
    /// gets a fresh id.
    /// </summary>
    public int id;    
    public GoodsBasic basicData;//物品基础数据    
    public int price;//售价
    public int locked;    //0.未锁定 1.锁定  
    public int aptitude;    //资质
    public int color;    //道具颜色 0:none 1:绿色 2:蓝色 3:紫色 5:金色 6:橘色 7:神器
    public int quality;    //品质    
    public int stren;    //强化值   
    /// <summary>
    /// When above zero, Calculate adds DragonModel.DragonValue for this item's type, level and this
    /// value.
    /// </summary>
    public int dragonSoul;
    /// <summary>
    /// Copied by CopyData but not read by Calculate or any display method here.
    /// </summary>
    public int holes;    //槽位
    /// <summary>
    /// Gem table ids; zero or less means the slot is empty and Calculate skips it.
    /// </summary>
    public int gem1;    //宝石
    public int gem2;
    public int gem3;
    /// <summary>
    /// CopyData assigns this same list to the copy, so both items share one list and an edit to
    /// either shows in both.
    /// </summary>
    public List<Enchant> enchatList = new List<Enchant>();    //附魔
    public EskVo esk;    //属性石

    /// <summary>
    /// Multiplier cached by the last Calculate and reused by GetAttrString, so display text matches
    /// the stats Calculate produced.
    /// </summary>
    float forgeAdd = 1.0f;
    /// <summary>
    /// Row for the current strengthen level. A fresh instance stands in at level zero or when the
    /// lookup fails, so per and ba can be read without a null check.
    /// </summary>
    StrenBasic strenBs = new StrenBasic();

    /// <summary>
    /// A positive stren goes through SetStren, which itself calls Calculate, so either branch
    /// calculates exactly once. Aptitude, quality and the other upgrades are still zero here and
    /// must be set later, followed by Calculate.
    /// </summary>
    public GoodsVo(int basic_id, int stren = 0)
    {
        id = AutoIncrement.GoodsId++;
        basicData = Singleton<Data_Goods>.Instance.Get(basic_id);
        if (stren > 0) SetStren(stren);
        else Calculate();
    }

    /// <summary>
    /// A level missing from Data_Stren falls back to an empty StrenBasic rather than null.
    /// </summary>
    public void SetStren(int lv)
    {
        stren = lv;
        strenBs = Singleton<Data_Stren>.Instance.Get(stren);
        if (strenBs == null)
            strenBs = new StrenBasic();
        Calculate();
    }

    /// <summary>
    /// Looks up by the base item's level and this instance's aptitude.
    /// </summary>
    public int PiecesNum()
    {
        return Singleton<Data_EquipPieces>.Instance.Get(basicData.level, aptitude);
    }

    //计算装备
    public void Calculate()
    {
        // Stats start from zero and are then rebuilt. The price below uses only basicPrice and
        // aptitude, so 200 at aptitude 3 gives round(200 × 1.3) = 260.
        ResetValue();
        // AddValue adds the base row first. The ten stats below are then reassigned, so only
        // fields left untouched keep the raw added value.
        AddValue(basicData);
        // Aptitude and quality bonuses compound. For example, returns of 0.2 and 0.1 give 1.2 ×
        // 1.1 = 1.32.
        forgeAdd = (1 + Data_Forge.Aptitude_Value(aptitude)) * (1 + Data_Forge.Quality_Value(quality));
        // Each stat is base × forgeAdd × (1 + strengthen percent), rounded once. For example, patk
        // 100, forgeAdd 1.32 and per 0.5 give round(198) = 198.
        patk = Mathf.RoundToInt(basicData.patk * forgeAdd * (1.0f + strenBs.per));
        matk = Mathf.RoundToInt(basicData.matk * forgeAdd * (1.0f + strenBs.per));
        pdef = Mathf.RoundToInt(basicData.pdef * forgeAdd * (1.0f + strenBs.per));
        mdef = Mathf.RoundToInt(basicData.mdef * forgeAdd * (1.0f + strenBs.per));
        hp_lim = Mathf.RoundToInt(basicData.hp_lim * forgeAdd * (1.0f + strenBs.per));
        strength = Mathf.RoundToInt(basicData.strength * forgeAdd * (1.0f + strenBs.per));
        armor = Mathf.RoundToInt(basicData.armor * forgeAdd * (1.0f + strenBs.per));
        magic = Mathf.RoundToInt(basicData.magic * forgeAdd * (1.0f + strenBs.per));
        resist = Mathf.RoundToInt(basicData.resist * forgeAdd * (1.0f + strenBs.per));
        agility = Mathf.RoundToInt(basicData.agility * forgeAdd * (1.0f + strenBs.per));
        // The flat strengthen bonus goes only to the five primary stats, and only when the scaled
        // value is positive, so strengthening never adds a stat the item lacks.
        strength += strength > 0 ? strenBs.ba : 0;
        armor += armor > 0 ? strenBs.ba : 0;
        magic += magic > 0 ? strenBs.ba : 0;
        resist += resist > 0 ? strenBs.ba : 0;
        agility += agility > 0 ? strenBs.ba : 0;

        // Enchants are added after scaling, so forge and strengthen multipliers never grow them.
        if (enchatList != null && enchatList.Count > 0)
        {
            foreach (var e in enchatList)
            {
                AddValue(e);
            }
        }

        if (dragonSoul > 0)
            AddValue(DragonModel.DragonValue(basicData.type, basicData.level, dragonSoul));

        // Each filled slot is applied separately, so the same gem in two slots counts twice.
        if (gem1 > 0) AddGemValue(gem1);
        if (gem2 > 0) AddGemValue(gem2);
        if (gem3 > 0) AddGemValue(gem3);

        //计算售价
        price = Mathf.RoundToInt(basicData.basicPrice * (1 + aptitude * 0.1f));
    }
    /// <summary>
    /// Adds hp_lim and four primary stats but not agility or the attack and defence fields. An
    /// unknown id adds nothing.
    /// </summary>
    void AddGemValue(int gemid)
    {
        GemBasic gb = Singleton<Data_Gem>.Instance.Get(gemid);
        if (gb != null)
        {
            hp_lim += gb.hp_lim;
            strength += gb.strength;
            armor += gb.armor;
            magic += gb.magic;
            resist += gb.resist;
        }
    }

    /// <summary>
    /// val should already include forgeAdd. The green part is val × per plus ba when flat is true.
    /// For example, val 132, per 0.5 and ba 10 give "132" + space + "+76".
    /// </summary>
    public string GetStrenString(float val, string space = "    ", bool flat = true)
    {
        if (stren > 0)
        {
            return Mathf.RoundToInt(val).ToString() + space + "<color=#00ff00>+" + Mathf.RoundToInt(val * strenBs.per + (flat ? strenBs.ba : 0)) + "</color>";
        }
        else
        {
            return Mathf.RoundToInt(val).ToString();
        }
    }
    //子物品基础属性显示
    public string GetAttrString()
    {
        // Same text with no indent before each line.
        return GetAttrString("");
    }
    public string GetAttrString(string space)
    {
        string info = "";
        // Reads basicData rather than the computed fields, so enchant, gem and dragon soul bonuses
        // are not shown here. Combat stats pass flat: false to match Calculate, which adds ba only
        // to primary stats.
        if (basicData.hp_lim > 0)
            info += space + "生命+" + GetStrenString(basicData.hp_lim * forgeAdd, flat: false) + "\n";
        if (basicData.patk > 0)
            info += space + "物理攻击+" + GetStrenString(basicData.patk * forgeAdd, flat: false) + "\n";
        if (basicData.matk > 0)
            info += space + "魔法攻击+" + GetStrenString(basicData.matk * forgeAdd, flat: false) + "\n";
        if (basicData.pdef > 0)
            info += space + "物理防御+" + GetStrenString(basicData.pdef * forgeAdd, flat: false) + "\n";
        if (basicData.mdef > 0)
            info += space + "魔法防御+" + GetStrenString(basicData.mdef * forgeAdd, flat: false) + "\n";
        if (basicData.strength > 0)
            info += space + "力量+" + GetStrenString(basicData.strength * forgeAdd) + "\n";
        if (basicData.armor > 0)
            info += space + "护甲+" + GetStrenString(basicData.armor * forgeAdd) + "\n";
        if (basicData.magic > 0)
            info += space + "魔法+" + GetStrenString(basicData.magic * forgeAdd) + "\n";
        if (basicData.resist > 0)
            info += space + "抗性+" + GetStrenString(basicData.resist * forgeAdd) + "\n";
        if (basicData.agility > 0)
            info += space + "敏捷+" + GetStrenString(basicData.agility * forgeAdd) + "\n";
        if (basicData.im_silent > 0)
            info += space + "沉默免疫\n";
        if (basicData.im_frozen > 0)
            info += space + "冰冻免疫\n";
        if (basicData.im_palsy > 0)
            info += space + "麻痹免疫\n";
        if (basicData.im_confusion > 0)
            info += space + "混乱免疫\n";
        if (basicData.im_sleep > 0)
            info += space + "睡眠免疫\n";
        if (basicData.im_weak > 0)
            info += space + "虚弱免疫\n";
        if (basicData.im_seal > 0)
            info += space + "封印免疫\n";
        if (basicData.im_curse > 0)
            info += space + "诅咒免疫\n";
        if (basicData.im_poison > 0)
            info += space + "中毒免疫\n";
        if (basicData.im_blind > 0)
            info += space + "致盲免疫\n";
        if (basicData.im_cripple > 0)
            info += space + "残废免疫\n";

        // Drops the final newline. The result is empty when no listed field is positive.
        info = info.TrimEnd('\n');
        return info;
    }
    //附魔属性显示
    public string GetEnchantString(string space)
    {
        string info = "";
        // One line per enchant, in list order.
        for (int i = 0; i < enchatList.Count; i++)
        {
            Enchant e = enchatList[i];
            switch (e.type)
            {
                case Enchant_Type.hurt:
                    info += space + "伤害 + " + e.value;
                    break;
                case Enchant_Type.hp_lim:
                    info += space + "生命 + " + e.value;
                    break;
                case Enchant_Type.strength:
                    info += space + "力量 + " + e.value;
                    break;
                case Enchant_Type.armor:
                    info += space + "护甲 + " + e.value;
                    break;
                case Enchant_Type.magic:
                    info += space + "魔法 + " + e.value;
                    break;
                case Enchant_Type.resist:
                    info += space + "抗性 + " + e.value;
                    break;
                case Enchant_Type.agility:
                    info += space + "敏捷 + " + e.value;
                    break;
                case Enchant_Type.po_hp_lim:
                    // Fields prefixed po_ and the other percentage cases hold fractions shown ×
                    // 100, so 0.15 displays as "15%".
                    info += space + "生命 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.po_patk:
                    info += space + "物理攻击 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.po_matk:
                    info += space + "魔法攻击 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.po_pdef:
                    info += space + "物理防御 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.po_mdef:
                    info += space + "魔法防御 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.po_strength:
                    info += space + "力量 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.po_armor:
                    info += space + "护甲 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.po_magic:
                    info += space + "魔法 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.po_resist:
                    info += space + "抗性 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.po_agility:
                    info += space + "敏捷 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.increased:
                    info += space + "伤害 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.boss_increased:
                    info += space + "对BOSS伤害 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.p_reflex:
                    info += space + "受到物理攻击反射伤害 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.m_reflex:
                    info += space + "受到魔法攻击反射伤害 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.p_recovery:
                    info += space + "物理攻击回复 + " + e.value * 100 + "%物理攻击力的生命";
                    break;
                case Enchant_Type.m_recovery:
                    info += space + "魔法攻击回复 + " + e.value * 100 + "%魔法攻击力的生命";
                    break;
                case Enchant_Type.crit_hurt:
                    info += space + "暴击伤害 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.crit_hit:
                    info += space + "暴击概率 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.dodge:
                    info += space + "闪避概率 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.hit:
                    info += space + "追加命中 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.exp_ex:
                    info += space + "探险经验 + " + e.value * 100 + "%";
                    break;
                case Enchant_Type.im_all:
                    info += space + "免疫所有异常状态";
                    break;
                default:
                    // Unlisted types append the enum name with no indent, and continue skips the
                    // newline below, so the next entry follows on the same line.
                    info += e.type;
                    continue;
            }
            info += "\n";
        }

        info = info.TrimEnd('\n');
        return info;
    }
    //专精属性显示
    public string GetEskString(string space)
    {
        string info = "";
        if (esk != null)
        {
            // Empty when no skill stone is set. The value is a fraction shown as a percentage.
            info = string.Format("{0}技能伤害加强{1}%", esk.basic.name, esk.value * 100);
        }
        return info;
    }
    /// <summary>
    /// Returns esk.value when skillid appears in the stone's id list, otherwise 0, including when
    /// no stone is set.
    /// </summary>
    public float GetEskAdd(int skillid)
    {
        if (esk != null)
        {
            for (int i = 0; i < esk.basic.ids.Length; i++)
            {
                if (esk.basic.ids[i] == skillid)
                    return esk.value;
            }
        }
        return 0;
    }

    /// <summary>
    /// Any type not listed falls to the generic label.
    /// </summary>
    public static string TypeName(GOODS_TYPE type)
    {
        switch (type)
        {
            case GOODS_TYPE.weapon: return "武器";
            case GOODS_TYPE.deputy: return "副手";
            case GOODS_TYPE.head: return "帽子";
            case GOODS_TYPE.body: return "衣服";
            case GOODS_TYPE.leg: return "鞋子";
            case GOODS_TYPE.hand: return "指环";
            case GOODS_TYPE.neck: return "护符";
            default: return "通用";
        }
    }

    /// <summary>
    /// Any subtype not listed maps to the unknown label.
    /// </summary>
    public static string SubTypeName(GOODS_SUB_TYPE subtype)
    {
        switch (subtype)
        {
            case GOODS_SUB_TYPE.dagger: return "匕首";
            case GOODS_SUB_TYPE.sword: return "长剑";
            case GOODS_SUB_TYPE.knife: return "大刀";
            case GOODS_SUB_TYPE.axe: return "斧头";
            case GOODS_SUB_TYPE.hammer: return "锤子";
            case GOODS_SUB_TYPE.staff: return "法杖";
            case GOODS_SUB_TYPE.hat: return "帽子";
            case GOODS_SUB_TYPE.helmet: return "头盔";
            case GOODS_SUB_TYPE.robe: return "衣服";
            case GOODS_SUB_TYPE.loricae: return "铠甲";
            case GOODS_SUB_TYPE.shoes: return "鞋子";
            case GOODS_SUB_TYPE.caliga: return "战靴";
            case GOODS_SUB_TYPE.ring: return "指环";
            case GOODS_SUB_TYPE.necklace: return "护符";
            default: return "未知";
        }
    }

    /// <summary>
    /// The copy gets a new id from the constructor. Upgrade fields are copied and Calculate runs
    /// again, so the copied price is overwritten by the recomputed one. enchatList and esk are
    /// shared references, not duplicates.
    /// </summary>
    public static GoodsVo CopyData(GoodsVo vo)
    {
        GoodsVo copy = new GoodsVo(vo.basicData.basic_id, vo.stren);
        copy.price = vo.price;
        copy.locked = vo.locked;
        copy.aptitude = vo.aptitude;
        copy.color = vo.color;
        copy.quality = vo.quality;
        copy.holes = vo.holes;
        copy.gem1 = vo.gem1;
        copy.gem2 = vo.gem2;
        copy.gem3 = vo.gem3;
        copy.enchatList = vo.enchatList;
        copy.esk = vo.esk;
        copy.dragonSoul = vo.dragonSoul;
        copy.Calculate();
        return copy;
    }
}
