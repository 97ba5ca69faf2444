/*
 * Builds a fixed in-memory table of enchant definitions and answers queries for the ones that fit
 * a given level and equipment slot. The constructor calls Init, which creates a 200-slot array and
 * fills its front with 77 hand-written EnchantBasic entries: 8 at level 1, 16 at level 2, 26 at
 * level 3 and 27 at level 4, in that order. GetList then scans the whole array, skips the unused
 * null tail, and keeps each entry whose level matches and whose per-slot flag for the requested
 * GOODS_TYPE equals 1. The table is only written in Init, so every later query reads the same
 * data.
 */
using System.Collections.Generic;


public class Data_Enchant : Singleton<Data_Enchant>
{
    /// <summary>
    /// Backing table for GetList; Init leaves indices 0 to 76 filled and 77 to 199 null, and it is
    /// public, so any code that writes into it changes what later GetList calls return.
    /// </summary>
    public EnchantBasic[] data;


    /// <summary>
    /// Init must run here, before any GetList call, because GetList reads data.Length and would
    /// throw on a null array.
    /// </summary>
    public Data_Enchant()
    {
        Init();
    }

    /// <summary> 以level和type為條件，得到附魔列表
    /// </summary>
    public List<EnchantBasic> GetList(int level, GOODS_TYPE type)
    {
        // Builds a new list on each call, so callers may change the result without touching the
        // table. Entries come back in array order, which groups them by level and then by
        // definition order within that level.
        var list = new List<EnchantBasic>();
        for (int i = 0; i < data.Length; i++)
        {
            // Needed because only the first 77 of the 200 slots are filled; without this check the
            // loop would dereference the null tail.
            if (data[i] == null)
                continue;
            // A level with no entries, such as 0 or 5, passes no entry here, so the method returns
            // an empty list rather than failing.
            if (data[i].level != level)
                continue;
            // Each slot has its own int flag on the entry. For example, GetList(2, GOODS_TYPE.leg)
            // keeps 15 of the 16 level-2 entries, because only the hit entry has leg = 0.
            // GetList(4, GOODS_TYPE.neck) keeps 24 of 27, dropping po_matk, po_mdef and hit.
            switch (type)
            {
                case GOODS_TYPE.weapon:
                    // A flag counts only when it is exactly 1; a 0, or any other value, leaves the
                    // entry out for this slot.
                    if(data[i].weapon == 1)
                        list.Add(data[i]);
                    break;
                case GOODS_TYPE.head:
                    if (data[i].head == 1)
                        list.Add(data[i]);
                    break;
                case GOODS_TYPE.body:
                    if (data[i].body == 1)
                        list.Add(data[i]);
                    break;
                case GOODS_TYPE.leg:
                    if (data[i].leg == 1)
                        list.Add(data[i]);
                    break;
                case GOODS_TYPE.hand:
                    if (data[i].hand == 1)
                        list.Add(data[i]);
                    break;
                case GOODS_TYPE.neck:
                    if (data[i].neck == 1)
                        list.Add(data[i]);
                    break;
                // Any GOODS_TYPE other than the six listed slots matches nothing, so the result is
                // an empty list.
                default:
                    break;
            }
        }
        // The list is never null; it is empty when nothing matched.
        return list;
    }
    

    void Init()
    {
        // The capacity is fixed at 200. Init fills entries with data[i++], so if more than 200
        // entries were added, the write past the end would throw IndexOutOfRangeException during
        // construction.
        data = new EnchantBasic[200];
        // Running write index. Post-increment stores each entry at the current value and then
        // advances, so after the four blocks i ends at 77.
        var i = 0;
        // Level 1 holds 8 entries, all allowed on every slot. The flat-stat entries use
        // denominator 1f and a min/max span, for example hurt 60 to 120.
        EnchantBasic test = new EnchantBasic{ level = 1, type = Enchant_Type.hurt, min = 60, max = 120, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic test2 = new EnchantBasic{ level = 1, type = Enchant_Type.hp_lim, min = 400, max = 750, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic test3 = new EnchantBasic{ level = 1, type = Enchant_Type.strength, min = 30, max = 60, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic test4 = new EnchantBasic{ level = 1, type = Enchant_Type.armor, min = 30, max = 60, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic test5 = new EnchantBasic{ level = 1, type = Enchant_Type.magic, min = 30, max = 60, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic test6 = new EnchantBasic{ level = 1, type = Enchant_Type.resist, min = 30, max = 60, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic test7 = new EnchantBasic{ level = 1, type = Enchant_Type.agility, min = 30, max = 60, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        // exp_ex uses denominator 100f and sets min equal to max (20), so it has no spread. It is
        // the only level-1 entry with a denominator other than 1f.
        EnchantBasic test8 = new EnchantBasic{ level = 1, type = Enchant_Type.exp_ex, min = 20, max = 20, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        // Stored in the order the entries are declared, which fixes their order inside GetList
        // results for level 1 (indices 0 to 7).
        data[i++] = test;
        data[i++] = test2;
        data[i++] = test3;
        data[i++] = test4;
        data[i++] = test5;
        data[i++] = test6;
        data[i++] = test7;
        data[i++] = test8;
        // Level 2 holds 16 entries. The seven flat stats keep denominator 1f, with ranges that
        // start just above the level-1 maximum for hurt (122 after 120) and for the five 30-to-60
        // stats (62 after 60).
        EnchantBasic qq = new EnchantBasic{ level = 2, type = Enchant_Type.hurt, min = 122, max = 200, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic qq2 = new EnchantBasic{ level = 2, type = Enchant_Type.hp_lim, min = 750, max = 1250, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic qq3 = new EnchantBasic{ level = 2, type = Enchant_Type.strength, min = 62, max = 100, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic qq4 = new EnchantBasic{ level = 2, type = Enchant_Type.armor, min = 62, max = 100, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic qq5 = new EnchantBasic{ level = 2, type = Enchant_Type.magic, min = 62, max = 100, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic qq6 = new EnchantBasic{ level = 2, type = Enchant_Type.resist, min = 62, max = 100, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic qq7 = new EnchantBasic{ level = 2, type = Enchant_Type.agility, min = 62, max = 100, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        // The po_ entries use denominator 100f with min 5 and max 9. Nothing in this class divides
        // by the denominator, so reading it as a scale is up to whatever consumes EnchantBasic.
        EnchantBasic qq8 = new EnchantBasic{ level = 2, type = Enchant_Type.po_hp_lim, min = 5, max = 9, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic qq9 = new EnchantBasic{ level = 2, type = Enchant_Type.po_strength, min = 5, max = 9, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic qq10 = new EnchantBasic{ level = 2, type = Enchant_Type.po_armor, min = 5, max = 9, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic qq11 = new EnchantBasic{ level = 2, type = Enchant_Type.po_magic, min = 5, max = 9, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic qq12 = new EnchantBasic{ level = 2, type = Enchant_Type.po_resist, min = 5, max = 9, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic qq13 = new EnchantBasic{ level = 2, type = Enchant_Type.po_agility, min = 5, max = 9, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        // dodge is the first slot-restricted entry. It is allowed only on leg and neck, with a
        // fixed value of 5.
        EnchantBasic qq14 = new EnchantBasic{ level = 2, type = Enchant_Type.dodge, min = 5, max = 5, denominator = 100f, weapon = 0, head = 0, body = 0, leg = 1, hand = 0, neck = 1 };
        // hit mirrors dodge on the other slots: it is allowed only on weapon and hand, so a leg
        // query at level 2 returns one fewer entry than the level's total.
        EnchantBasic qq15 = new EnchantBasic{ level = 2, type = Enchant_Type.hit, min = 5, max = 5, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 0 };
        EnchantBasic qq16 = new EnchantBasic{ level = 2, type = Enchant_Type.exp_ex, min = 30, max = 30, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        // Level-2 entries take indices 8 to 23, in declaration order.
        data[i++] = qq;
        data[i++] = qq2;
        data[i++] = qq3;
        data[i++] = qq4;
        data[i++] = qq5;
        data[i++] = qq6;
        data[i++] = qq7;
        data[i++] = qq8;
        data[i++] = qq9;
        data[i++] = qq10;
        data[i++] = qq11;
        data[i++] = qq12;
        data[i++] = qq13;
        data[i++] = qq14;
        data[i++] = qq15;
        data[i++] = qq16;
        // Level 3 holds 26 entries. It adds new kinds not seen at lower levels: po_patk, po_pdef,
        // po_matk, po_mdef, increased, boss_increased, p_recovery, m_recovery, crit_hurt and
        // crit_hit.
        EnchantBasic w = new EnchantBasic{ level = 3, type = Enchant_Type.hurt, min = 220, max = 300, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic w2 = new EnchantBasic{ level = 3, type = Enchant_Type.hp_lim, min = 1500, max = 2000, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic w3 = new EnchantBasic{ level = 3, type = Enchant_Type.strength, min = 110, max = 150, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic w4 = new EnchantBasic{ level = 3, type = Enchant_Type.armor, min = 110, max = 150, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic w5 = new EnchantBasic{ level = 3, type = Enchant_Type.magic, min = 110, max = 150, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic w6 = new EnchantBasic{ level = 3, type = Enchant_Type.resist, min = 110, max = 150, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic w7 = new EnchantBasic{ level = 3, type = Enchant_Type.agility, min = 110, max = 150, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        // po_patk and po_pdef are allowed on weapon, hand and neck. po_matk and po_mdef, a few
        // lines below, are allowed on weapon, head, body and leg. The two pairs overlap only on
        // weapon.
        EnchantBasic w8 = new EnchantBasic{ level = 3, type = Enchant_Type.po_patk, min = 9, max = 15, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        EnchantBasic w9 = new EnchantBasic{ level = 3, type = Enchant_Type.po_pdef, min = 9, max = 15, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        // Because of this split, a head query at level 3 gets po_matk and po_mdef but not po_patk
        // or po_pdef, while a hand query gets the reverse.
        EnchantBasic w10 = new EnchantBasic{ level = 3, type = Enchant_Type.po_matk, min = 9, max = 15, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 0, neck = 0 };
        EnchantBasic w11 = new EnchantBasic{ level = 3, type = Enchant_Type.po_mdef, min = 9, max = 15, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 0, neck = 0 };
        EnchantBasic w12 = new EnchantBasic{ level = 3, type = Enchant_Type.po_hp_lim, min = 10, max = 17, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic w13 = new EnchantBasic{ level = 3, type = Enchant_Type.po_strength, min = 10, max = 17, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic w14 = new EnchantBasic{ level = 3, type = Enchant_Type.po_armor, min = 10, max = 17, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic w15 = new EnchantBasic{ level = 3, type = Enchant_Type.po_magic, min = 10, max = 17, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic w16 = new EnchantBasic{ level = 3, type = Enchant_Type.po_resist, min = 10, max = 17, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic w17 = new EnchantBasic{ level = 3, type = Enchant_Type.po_agility, min = 10, max = 17, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        // From increased through crit_hit, every entry has the same slot pattern: weapon, hand and
        // neck only. Head, body and leg queries therefore never see these six.
        EnchantBasic w18 = new EnchantBasic{ level = 3, type = Enchant_Type.increased, min = 10, max = 17, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        EnchantBasic w19 = new EnchantBasic{ level = 3, type = Enchant_Type.boss_increased, min = 21, max = 44, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        EnchantBasic w20 = new EnchantBasic{ level = 3, type = Enchant_Type.p_recovery, min = 16, max = 30, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        EnchantBasic w21 = new EnchantBasic{ level = 3, type = Enchant_Type.m_recovery, min = 16, max = 30, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        EnchantBasic w22 = new EnchantBasic{ level = 3, type = Enchant_Type.crit_hurt, min = 21, max = 35, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        EnchantBasic w23 = new EnchantBasic{ level = 3, type = Enchant_Type.crit_hit, min = 9, max = 11, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        // dodge and hit keep their level-2 slot limits here and rise to a fixed 7.
        EnchantBasic w24 = new EnchantBasic{ level = 3, type = Enchant_Type.dodge, min = 7, max = 7, denominator = 100f, weapon = 0, head = 0, body = 0, leg = 1, hand = 0, neck = 1 };
        EnchantBasic w25 = new EnchantBasic{ level = 3, type = Enchant_Type.hit, min = 7, max = 7, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 0 };
        EnchantBasic w26 = new EnchantBasic{ level = 3, type = Enchant_Type.exp_ex, min = 40, max = 40, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        // Level-3 entries take indices 24 to 49. Adding or removing one here shifts the indices of
        // every later entry.
        data[i++] = w;
        data[i++] = w2;
        data[i++] = w3;
        data[i++] = w4;
        data[i++] = w5;
        data[i++] = w6;
        data[i++] = w7;
        data[i++] = w8;
        data[i++] = w9;
        data[i++] = w10;
        data[i++] = w11;
        data[i++] = w12;
        data[i++] = w13;
        data[i++] = w14;
        data[i++] = w15;
        data[i++] = w16;
        data[i++] = w17;
        data[i++] = w18;
        data[i++] = w19;
        data[i++] = w20;
        data[i++] = w21;
        data[i++] = w22;
        data[i++] = w23;
        data[i++] = w24;
        data[i++] = w25;
        data[i++] = w26;
        // Level 4 repeats the level-3 kinds and slot patterns with higher ranges, for example hurt
        // 320 to 400 and the po_ stats 16 to 20. It then appends one extra kind at the end.
        EnchantBasic ww = new EnchantBasic{ level = 4, type = Enchant_Type.hurt, min = 320, max = 400, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic ww2 = new EnchantBasic{ level = 4, type = Enchant_Type.hp_lim, min = 2000, max = 2500, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic ww3 = new EnchantBasic{ level = 4, type = Enchant_Type.strength, min = 160, max = 200, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic ww4 = new EnchantBasic{ level = 4, type = Enchant_Type.armor, min = 160, max = 200, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic ww5 = new EnchantBasic{ level = 4, type = Enchant_Type.magic, min = 160, max = 200, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic ww6 = new EnchantBasic{ level = 4, type = Enchant_Type.resist, min = 160, max = 200, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic ww7 = new EnchantBasic{ level = 4, type = Enchant_Type.agility, min = 160, max = 200, denominator = 1f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic ww8 = new EnchantBasic{ level = 4, type = Enchant_Type.po_patk, min = 18, max = 25, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        EnchantBasic ww9 = new EnchantBasic{ level = 4, type = Enchant_Type.po_pdef, min = 18, max = 25, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        EnchantBasic ww10 = new EnchantBasic{ level = 4, type = Enchant_Type.po_matk, min = 18, max = 25, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 0, neck = 0 };
        EnchantBasic ww11 = new EnchantBasic{ level = 4, type = Enchant_Type.po_mdef, min = 18, max = 25, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 0, neck = 0 };
        EnchantBasic ww12 = new EnchantBasic{ level = 4, type = Enchant_Type.po_hp_lim, min = 16, max = 20, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic ww13 = new EnchantBasic{ level = 4, type = Enchant_Type.po_strength, min = 16, max = 20, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic ww14 = new EnchantBasic{ level = 4, type = Enchant_Type.po_armor, min = 16, max = 20, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic ww15 = new EnchantBasic{ level = 4, type = Enchant_Type.po_magic, min = 16, max = 20, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic ww16 = new EnchantBasic{ level = 4, type = Enchant_Type.po_resist, min = 16, max = 20, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic ww17 = new EnchantBasic{ level = 4, type = Enchant_Type.po_agility, min = 16, max = 20, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        EnchantBasic ww18 = new EnchantBasic{ level = 4, type = Enchant_Type.increased, min = 16, max = 20, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        EnchantBasic ww19 = new EnchantBasic{ level = 4, type = Enchant_Type.boss_increased, min = 45, max = 60, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        EnchantBasic ww20 = new EnchantBasic{ level = 4, type = Enchant_Type.p_recovery, min = 31, max = 40, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        EnchantBasic ww21 = new EnchantBasic{ level = 4, type = Enchant_Type.m_recovery, min = 31, max = 40, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        EnchantBasic ww22 = new EnchantBasic{ level = 4, type = Enchant_Type.crit_hurt, min = 36, max = 50, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        EnchantBasic ww23 = new EnchantBasic{ level = 4, type = Enchant_Type.crit_hit, min = 12, max = 15, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 1 };
        EnchantBasic ww24 = new EnchantBasic{ level = 4, type = Enchant_Type.dodge, min = 10, max = 10, denominator = 100f, weapon = 0, head = 0, body = 0, leg = 1, hand = 0, neck = 1 };
        EnchantBasic ww25 = new EnchantBasic{ level = 4, type = Enchant_Type.hit, min = 10, max = 10, denominator = 100f, weapon = 1, head = 0, body = 0, leg = 0, hand = 1, neck = 0 };
        EnchantBasic ww26 = new EnchantBasic{ level = 4, type = Enchant_Type.exp_ex, min = 60, max = 60, denominator = 100f, weapon = 1, head = 1, body = 1, leg = 1, hand = 1, neck = 1 };
        // im_all appears only at level 4 and only on the neck slot. It uses a fixed value of 1
        // with denominator 1f, so no other slot or level ever returns it.
        EnchantBasic ww27 = new EnchantBasic{ level = 4, type = Enchant_Type.im_all, min = 1, max = 1, denominator = 1f, weapon = 0, head = 0, body = 0, leg = 0, hand = 0, neck = 1 };
        // Level-4 entries take indices 50 to 76, in declaration order.
        data[i++] = ww;
        data[i++] = ww2;
        data[i++] = ww3;
        data[i++] = ww4;
        data[i++] = ww5;
        data[i++] = ww6;
        data[i++] = ww7;
        data[i++] = ww8;
        data[i++] = ww9;
        data[i++] = ww10;
        data[i++] = ww11;
        data[i++] = ww12;
        data[i++] = ww13;
        data[i++] = ww14;
        data[i++] = ww15;
        data[i++] = ww16;
        data[i++] = ww17;
        data[i++] = ww18;
        data[i++] = ww19;
        data[i++] = ww20;
        data[i++] = ww21;
        data[i++] = ww22;
        data[i++] = ww23;
        data[i++] = ww24;
        data[i++] = ww25;
        data[i++] = ww26;
        // After this store, i is 77 and indices 77 to 199 stay null. GetList skips those slots, so
        // they cost only the loop iterations.
        data[i++] = ww27;
    }

    

    
}
