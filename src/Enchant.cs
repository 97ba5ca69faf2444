/*
 * Enchant turns one rolled enchantment, a type plus a float value, into BasicAtt stats by writing
 * the value only into the field that matches the type. EnchantBasic is a roll template with an
 * integer min to max range and a denominator. EnchantVo records one enchanting job with its state,
 * times, item, potion and the enchantments rolled for it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 附魔属性 以类型为名的属性值
/// </summary>
public class Enchant : BasicAtt
{
    public Enchant_Type type;
    public float value;

    public void Calculate()
    {
        // Clearing first keeps repeated calls from stacking and leaves every other stat at zero; a
        // type without a case leaves all of them zero.
        ResetValue();
        switch (type)
        {
            // Flat stats are rounded, and Mathf.RoundToInt sends halves to the even neighbour, so
            // 2.5 becomes 2.
            case Enchant_Type.hurt: hurt = Mathf.RoundToInt(value); break;
            case Enchant_Type.hp_lim: hp_lim = Mathf.RoundToInt(value); break;
            case Enchant_Type.strength: strength = Mathf.RoundToInt(value); break;
            case Enchant_Type.armor: armor = Mathf.RoundToInt(value); break;
            case Enchant_Type.magic: magic = Mathf.RoundToInt(value); break;
            case Enchant_Type.resist: resist = Mathf.RoundToInt(value); break;
            case Enchant_Type.agility: agility = Mathf.RoundToInt(value); break;
            case Enchant_Type.po_hp_lim: po_hp_lim = value; break;
            case Enchant_Type.po_patk: po_patk = value; break;
            case Enchant_Type.po_matk: po_matk = value; break;
            case Enchant_Type.po_pdef: po_pdef = value; break;
            case Enchant_Type.po_mdef: po_mdef = value; break;
            case Enchant_Type.po_strength: po_strength = value; break;
            case Enchant_Type.po_armor: po_armor = value; break;
            case Enchant_Type.po_magic: po_magic = value; break;
            case Enchant_Type.po_resist: po_resist = value; break;
            case Enchant_Type.po_agility: po_agility = value; break;
            case Enchant_Type.increased: increased = value; break;
            case Enchant_Type.boss_increased: boss_increased = value; break;
            case Enchant_Type.p_reflex: p_reflex = value; break;
            case Enchant_Type.m_reflex: m_reflex = value; break;
            case Enchant_Type.p_recovery: p_recovery = value; break;
            case Enchant_Type.m_recovery: m_recovery = value; break;
            case Enchant_Type.crit_hurt: crit_hurt = value; break;
            case Enchant_Type.crit_hit: crit_hit = value; break;
            case Enchant_Type.dodge: dodge = value; break;
            case Enchant_Type.hit: hit = value; break;
            case Enchant_Type.exp_ex: exp_ex = value; break;
            case Enchant_Type.im_all:
                // Sets all eleven immunities to 1, whatever value holds.
                im_silent = im_frozen = im_palsy = im_confusion = im_sleep = im_weak = im_seal = im_curse = im_poison = im_blind = im_cripple = 1;
                break;
        }
    }
}

public class EnchantBasic
{
    public int level;
    public Enchant_Type type;
    public int min;
    public int max;
    /// <summary>
    /// The rolled integer is divided by this; e.g. min 5, max 10 and denominator 100 give 0.05 to
    /// 0.10.
    /// </summary>
    public float denominator;
    public int weapon;
    public int head;
    public int body;
    public int leg;
    public int hand;
    public int neck;
}

/// <summary>
/// 附魔台
/// </summary>
public class EnchantVo
{
    public FROGE_STATE state;
    public int startTime;
    public int endTime;
    public GoodsVo goods;
    public MaterialVo stoneVo;
    /// <summary>
    /// Rolled when the job starts, but assigned to the item only when the job finishes.
    /// </summary>
    public List<Enchant> list = new List<Enchant>();
}
