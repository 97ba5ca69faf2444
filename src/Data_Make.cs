/*
 * Builds a fixed, in-memory table of forge recipes and answers lookups on it. The constructor
 * calls Init, which writes 144 ForgeEquipVo records into the first slots of a 200-slot array and
 * leaves the rest null. Get and GetList then scan that same array from start to end, skipping null
 * slots. Get finds one record by id, while GetList gathers every record of one GOODS_TYPE whose
 * required level is at or below a given level, in table order. Init runs inside the constructor,
 * so the table is filled before either lookup can run on an instance, and no method here writes to
 * it after Init.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lookups read the public data array directly rather than a copy, so any caller that writes into
/// data or replaces it changes what Get and GetList return from then on.
/// </summary>
public class Data_Make : Singleton<Data_Make>
{
    /// <summary>
    /// Recipe slots indexed from 0. Init fills indices 0 through 143 and leaves 144 to 199 null,
    /// which is why both lookups test each slot for null before reading its fields. The order in
    /// this array is the order GetList returns.
    /// </summary>
    public ForgeEquipVo[] data;
    /// <summary>
    /// Each construction rebuilds the whole table from scratch, so two instances would hold
    /// separate but equal sets of record objects.
    /// </summary>
    public Data_Make()
    {
        // Init must run here, before any lookup, because Get and GetList read data.Length directly
        // and would throw a NullReferenceException on an instance whose data was never assigned.
        Init();
    }

    /// <summary>
    /// Returns the first record whose id equals the argument, or null when no filled slot matches,
    /// so callers have to check the result. The scan is linear over all 200 slots, including the
    /// empty tail. For example, Get(101401) walks to index 3 and returns the level 2 axe recipe,
    /// while Get(0) checks every slot and returns null.
    /// </summary>
    public ForgeEquipVo Get(int id)
    {
        // Loops over data.Length, the full capacity of 200, not just the 144 filled slots; the
        // trailing nulls are skipped by the test below.
        for (int i = 0; i < data.Length; i++)
        {
            // The null test comes first so the id comparison never reads a field of an empty slot;
            // with && the second operand is not evaluated when the first is false.
            if (data[i] != null && data[i].id == id)
            {
                return data[i];
            }
        }
        // Reached only when no slot matched. An id absent from Init's list ends here, such as
        // 101110, which appears in an rlist but has no record of its own.
        return null;
    }

    /// <summary>
    /// Collects the recipes of the given type usable at level lev: a record passes when its type
    /// equals type and its lev is less than or equal to lev. The result is a new list in array
    /// order, empty when nothing matches, never null. For example, GetList(GOODS_TYPE.head, 3)
    /// returns 102101 (lev 1), 102201 (lev 2) and 102102 (lev 3), while GetList(GOODS_TYPE.weapon,
    /// 0) returns an empty list.
    /// </summary>
    public List<ForgeEquipVo> GetList(GOODS_TYPE type,int lev)
    {
        // A fresh list is made per call, so callers may sort or trim it without touching the table
        // or earlier results. The records inside are the same objects that data holds, not copies,
        // so changing one changes the table.
        List<ForgeEquipVo> _datalist = new List<ForgeEquipVo>();
        for (int i = 0; i < data.Length; i++)
        {
            // The level test is inclusive. Records with lev 9999 pass only when lev is at least
            // 9999, so any ordinary level up to 9998 leaves the last tier out. With lev 16, a
            // weapon query returns all 48 weapon records from levels 1 to 16.
            if (data[i] != null && data[i].type == type&&data[i].lev<=lev)
            {
                _datalist.Add(data[i]);
            }
        }
        // The list may be empty but is not null, unlike Get, which signals a miss with null.
        return _datalist;
    }

    /// <summary>
    /// Writes every recipe into data in a fixed order, using _i as the next free index. Each record
    /// sets id, lev, time, type, subtype and stuffList. Only the first record sets rlist
    /// explicitly, to null, and only the final 16 set it to an array. The table is laid out in nine
    /// tiers of 16 records: six weapons, followed by two each of head, body, leg, hand and neck.
    /// Within a tier, the levels step by one between the two halves.
    /// </summary>
    void Init()
    {
        // Fixed capacity of 200 slots. Init writes 144 records, so adding more than 56 further
        // records would make data[_i] throw an IndexOutOfRangeException unless the array is
        // enlarged first.
        data = new ForgeEquipVo[200];
        // Write cursor, incremented after each store, so its value always equals the count of
        // records stored so far; it ends at 144.
        int _i = 0;
        // Reused for each record. Every store copies the reference into data before _vo is
        // reassigned, so each slot keeps its own object.
        ForgeEquipVo _vo;
        // First tier of weapons: dagger, sword and knife at level 1 with time 3, then axe, hammer
        // and staff at level 2 with time 10. Each needs a single StuffVo of 201101, whose second
        // argument is 1 or 2. This entry sets rlist to null explicitly; the following entries omit
        // rlist and keep whatever ForgeEquipVo gives it by default.
        _vo= new ForgeEquipVo{id = 101101, lev = 1, time=3, type = GOODS_TYPE.weapon,subtype= GOODS_SUB_TYPE.dagger, stuffList = new StuffVo[] {new StuffVo(201101, 1) }, rlist=null };
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101201, lev = 1, time=3, type = GOODS_TYPE.weapon,subtype= GOODS_SUB_TYPE.sword, stuffList = new StuffVo[] {new StuffVo(201101, 1) }, };
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101301, lev = 1, time=3, type = GOODS_TYPE.weapon,subtype= GOODS_SUB_TYPE.knife, stuffList = new StuffVo[] {new StuffVo(201101, 1) }, };
        data[_i] = _vo;
        _i++;
        // The level 2 entries in this tier take time 10 instead of 3 and raise the StuffVo second
        // argument to 2. The same split, three weapons at one level and three at the next, repeats
        // in every later tier, as odd and even levels from 3 upward.
        _vo= new ForgeEquipVo{id = 101401, lev = 2, time=10, type = GOODS_TYPE.weapon,subtype= GOODS_SUB_TYPE.axe, stuffList = new StuffVo[] {new StuffVo(201101, 2) }, };
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101501, lev = 2, time=10, type = GOODS_TYPE.weapon,subtype= GOODS_SUB_TYPE.hammer, stuffList = new StuffVo[] {new StuffVo(201101, 2) }, };
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101601, lev = 2, time=10, type = GOODS_TYPE.weapon,subtype= GOODS_SUB_TYPE.staff, stuffList = new StuffVo[] {new StuffVo(201101, 2) }, };
        data[_i] = _vo;
        _i++;
        // Armor and jewelry in the first tier come in pairs per type, one record at level 1 with
        // time 3 and one at level 2 with time 10. Head, body and leg use 201301, while hand and
        // neck further down use 201501.
        _vo= new ForgeEquipVo{id = 102101, lev = 1, time=3, type = GOODS_TYPE.head,subtype= GOODS_SUB_TYPE.hat, stuffList = new StuffVo[] {new StuffVo(201301, 1) }, };
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 102201, lev = 2, time=10, type = GOODS_TYPE.head,subtype= GOODS_SUB_TYPE.helmet, stuffList = new StuffVo[] {new StuffVo(201301, 2) }, };
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103101, lev = 1, time=3, type = GOODS_TYPE.body,subtype= GOODS_SUB_TYPE.robe, stuffList = new StuffVo[] {new StuffVo(201301, 1) }, };
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103201, lev = 2, time=10, type = GOODS_TYPE.body,subtype= GOODS_SUB_TYPE.loricae, stuffList = new StuffVo[] {new StuffVo(201301, 2) }, };
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104101, lev = 1, time=3, type = GOODS_TYPE.leg,subtype= GOODS_SUB_TYPE.shoes, stuffList = new StuffVo[] {new StuffVo(201301, 1) }, };
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104201, lev = 2, time=10, type = GOODS_TYPE.leg,subtype= GOODS_SUB_TYPE.caliga, stuffList = new StuffVo[] {new StuffVo(201301, 2) }, };
        data[_i] = _vo;
        _i++;
        // The two hand records share subtype ring and differ only in id, level, time and amount,
        // so callers telling them apart need the id or lev, not subtype. The neck pair below does
        // the same with necklace.
        _vo= new ForgeEquipVo{id = 105101, lev = 1, time=3, type = GOODS_TYPE.hand,subtype= GOODS_SUB_TYPE.ring, stuffList = new StuffVo[] {new StuffVo(201501, 1) }, };
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 105201, lev = 2, time=10, type = GOODS_TYPE.hand,subtype= GOODS_SUB_TYPE.ring, stuffList = new StuffVo[] {new StuffVo(201501, 2) }, };
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106101, lev = 1, time=3, type = GOODS_TYPE.neck,subtype= GOODS_SUB_TYPE.necklace, stuffList = new StuffVo[] {new StuffVo(201501, 1) }, };
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106201, lev = 2, time=10, type = GOODS_TYPE.neck,subtype= GOODS_SUB_TYPE.necklace, stuffList = new StuffVo[] {new StuffVo(201501, 2) }, };
        data[_i] = _vo;
        _i++;

        // Second tier, levels 3 and 4. Each weapon now needs two StuffVo entries, 201101 plus
        // 201201, with time 15 at level 3 and 30 at level 4. Ids keep their leading digits from
        // the first tier and step the last two digits from 01 to 02; for example, the dagger goes
        // from 101101 to 101102.
        _vo= new ForgeEquipVo{id = 101102, lev = 3, time=15, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.dagger,stuffList = new StuffVo[] {new StuffVo(201101, 1), new StuffVo(201201, 2) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101202, lev = 3, time=15, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.sword,stuffList = new StuffVo[] {new StuffVo(201101, 2), new StuffVo(201201, 1) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101302, lev = 3, time=15, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.knife,stuffList = new StuffVo[] {new StuffVo(201101, 1), new StuffVo(201201, 2) }, } ;
        data[_i] = _vo;
        _i++;
        // The level 4 weapons weigh the two materials differently per subtype, 3 and 2 for the axe
        // and staff but 2 and 3 for the hammer, while sharing the same time of 30.
        _vo= new ForgeEquipVo{id = 101402, lev = 4, time=30, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.axe,stuffList = new StuffVo[] {new StuffVo(201101, 3), new StuffVo(201201, 2) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101502, lev = 4, time=30, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.hammer,stuffList = new StuffVo[] {new StuffVo(201101, 2), new StuffVo(201201, 3) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101602, lev = 4, time=30, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.staff,stuffList = new StuffVo[] {new StuffVo(201101, 3), new StuffVo(201201, 2) }, } ;
        data[_i] = _vo;
        _i++;

        // Second-tier armor pairs 201301 with 201401. It keeps one record at the lower level and
        // one at the higher level per type, with times 15 and 30 matching the weapons of the same
        // levels.
        _vo= new ForgeEquipVo{id = 102102, lev = 3, time=15, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.hat,stuffList = new StuffVo[] {new StuffVo(201301, 1), new StuffVo(201401, 2) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 102202, lev = 4, time=30, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.helmet,stuffList = new StuffVo[] {new StuffVo(201301, 3), new StuffVo(201401, 2) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103102, lev = 3, time=15, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.robe,stuffList = new StuffVo[] {new StuffVo(201301, 1), new StuffVo(201401, 2) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103202, lev = 4, time=30, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.loricae,stuffList = new StuffVo[] {new StuffVo(201301, 3), new StuffVo(201401, 2) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104102, lev = 3, time=15, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.shoes,stuffList = new StuffVo[] {new StuffVo(201301, 1), new StuffVo(201401, 2) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104202, lev = 4, time=30, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.caliga,stuffList = new StuffVo[] {new StuffVo(201301, 3), new StuffVo(201401, 2) }, } ;
        data[_i] = _vo;
        _i++;
        // Hand and neck records use the 2015xx and 2016xx material ids, armor uses 2013xx and
        // 2014xx, and weapons use 2011xx and 2012xx. As a result, the three families share no
        // material until the final tier adds 201701 to all of them.
        _vo= new ForgeEquipVo{id = 105102, lev = 3, time=15, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201501, 1), new StuffVo(201601, 2) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 105202, lev = 4, time=30, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201501, 3), new StuffVo(201601, 2) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106102, lev = 3, time=15, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201501, 1), new StuffVo(201601, 2) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106202, lev = 4, time=30, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201501, 3), new StuffVo(201601, 2) }, } ;
        data[_i] = _vo;
        _i++;

        // Third tier, levels 5 and 6 with times 60 and 90. The first weapon material moves up from
        // 201101 to 201102 while the second stays 201201, so the two material ids do not advance
        // in the same tier.
        _vo= new ForgeEquipVo{id = 101103, lev = 5, time=60, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.dagger,stuffList = new StuffVo[] {new StuffVo(201102, 2), new StuffVo(201201, 4) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101203, lev = 5, time=60, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.sword,stuffList = new StuffVo[] {new StuffVo(201102, 3), new StuffVo(201201, 3) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101303, lev = 5, time=60, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.knife,stuffList = new StuffVo[] {new StuffVo(201102, 4), new StuffVo(201201, 2) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101403, lev = 6, time=90, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.axe,stuffList = new StuffVo[] {new StuffVo(201102, 5), new StuffVo(201201, 3) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101503, lev = 6, time=90, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.hammer,stuffList = new StuffVo[] {new StuffVo(201102, 4), new StuffVo(201201, 4) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101603, lev = 6, time=90, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.staff,stuffList = new StuffVo[] {new StuffVo(201102, 3), new StuffVo(201201, 5) }, } ;
        data[_i] = _vo;
        _i++;

        // Armor likewise moves its first material to 201302 and keeps 201401. The higher-level
        // record of each pair takes more of the first material, 5 and 3 against 2 and 4.
        _vo= new ForgeEquipVo{id = 102103, lev = 5, time=60, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.hat,stuffList = new StuffVo[] {new StuffVo(201302, 2), new StuffVo(201401, 4) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 102203, lev = 6, time=90, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.helmet,stuffList = new StuffVo[] {new StuffVo(201302, 5), new StuffVo(201401, 3) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103103, lev = 5, time=60, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.robe,stuffList = new StuffVo[] {new StuffVo(201302, 2), new StuffVo(201401, 4) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103203, lev = 6, time=90, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.loricae,stuffList = new StuffVo[] {new StuffVo(201302, 5), new StuffVo(201401, 3) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104103, lev = 5, time=60, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.shoes,stuffList = new StuffVo[] {new StuffVo(201302, 2), new StuffVo(201401, 4) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104203, lev = 6, time=90, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.caliga,stuffList = new StuffVo[] {new StuffVo(201302, 5), new StuffVo(201401, 3) }, } ;
        data[_i] = _vo;
        _i++;
        // Jewelry repeats the armor amounts, 2 and 4 at level 5 and 5 and 3 at level 6, using
        // 201502 with 201601.
        _vo= new ForgeEquipVo{id = 105103, lev = 5, time=60, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201502, 2), new StuffVo(201601, 4) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 105203, lev = 6, time=90, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201502, 5), new StuffVo(201601, 3) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106103, lev = 5, time=60, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201502, 2), new StuffVo(201601, 4) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106203, lev = 6, time=90, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201502, 5), new StuffVo(201601, 3) }, } ;
        data[_i] = _vo;
        _i++;

        // Fourth tier, levels 7 and 8 with times 120 and 240. Now the second weapon material
        // advances to 201202 while the first stays 201102, alternating with the previous tier. The
        // two amounts total 10 at level 7 and 12 at level 8, e.g. 4 plus 6 for the dagger and 7
        // plus 5 for the axe.
        _vo= new ForgeEquipVo{id = 101104, lev = 7, time=120, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.dagger,stuffList = new StuffVo[] {new StuffVo(201102, 4), new StuffVo(201202, 6) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101204, lev = 7, time=120, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.sword,stuffList = new StuffVo[] {new StuffVo(201102, 5), new StuffVo(201202, 5) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101304, lev = 7, time=120, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.knife,stuffList = new StuffVo[] {new StuffVo(201102, 6), new StuffVo(201202, 4) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101404, lev = 8, time=240, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.axe,stuffList = new StuffVo[] {new StuffVo(201102, 7), new StuffVo(201202, 5) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101504, lev = 8, time=240, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.hammer,stuffList = new StuffVo[] {new StuffVo(201102, 6), new StuffVo(201202, 6) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101604, lev = 8, time=240, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.staff,stuffList = new StuffVo[] {new StuffVo(201102, 5), new StuffVo(201202, 7) }, } ;
        data[_i] = _vo;
        _i++;

        // Armor at levels 7 and 8 uses 201302 with 201402 and keeps the weapon totals of 10 and
        // 12, as 4 plus 6 and 7 plus 5.
        _vo= new ForgeEquipVo{id = 102104, lev = 7, time=120, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.hat,stuffList = new StuffVo[] {new StuffVo(201302, 4), new StuffVo(201402, 6) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 102204, lev = 8, time=240, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.helmet,stuffList = new StuffVo[] {new StuffVo(201302, 7), new StuffVo(201402, 5) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103104, lev = 7, time=120, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.robe,stuffList = new StuffVo[] {new StuffVo(201302, 4), new StuffVo(201402, 6) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103204, lev = 8, time=240, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.loricae,stuffList = new StuffVo[] {new StuffVo(201302, 7), new StuffVo(201402, 5) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104104, lev = 7, time=120, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.shoes,stuffList = new StuffVo[] {new StuffVo(201302, 4), new StuffVo(201402, 6) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104204, lev = 8, time=240, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.caliga,stuffList = new StuffVo[] {new StuffVo(201302, 7), new StuffVo(201402, 5) }, } ;
        data[_i] = _vo;
        _i++;
        // Jewelry uses 201502 with 201602 and the same amounts as the armor pair above.
        _vo= new ForgeEquipVo{id = 105104, lev = 7, time=120, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201502, 4), new StuffVo(201602, 6) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 105204, lev = 8, time=240, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201502, 7), new StuffVo(201602, 5) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106104, lev = 7, time=120, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201502, 4), new StuffVo(201602, 6) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106204, lev = 8, time=240, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201502, 7), new StuffVo(201602, 5) }, } ;
        data[_i] = _vo;
        _i++;

        // Fifth tier, levels 9 and 10 with times 300 and 420, using 201103 with 201202. The
        // amounts total 14 at level 9 and 16 at level 10; for example, the sword takes 7 and 7,
        // and the staff 7 and 9.
        _vo= new ForgeEquipVo{id = 101105, lev = 9, time=300, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.dagger,stuffList = new StuffVo[] {new StuffVo(201103, 6), new StuffVo(201202, 8) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101205, lev = 9, time=300, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.sword,stuffList = new StuffVo[] {new StuffVo(201103, 7), new StuffVo(201202, 7) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101305, lev = 9, time=300, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.knife,stuffList = new StuffVo[] {new StuffVo(201103, 8), new StuffVo(201202, 6) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101405, lev = 10, time=420, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.axe,stuffList = new StuffVo[] {new StuffVo(201103, 9), new StuffVo(201202, 7) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101505, lev = 10, time=420, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.hammer,stuffList = new StuffVo[] {new StuffVo(201103, 8), new StuffVo(201202, 8) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101605, lev = 10, time=420, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.staff,stuffList = new StuffVo[] {new StuffVo(201103, 7), new StuffVo(201202, 9) }, } ;
        data[_i] = _vo;
        _i++;

        // Armor and jewelry keep the totals of 14 and 16, using 201303 with 201402 and 201503 with
        // 201602.
        _vo= new ForgeEquipVo{id = 102105, lev = 9, time=300, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.hat,stuffList = new StuffVo[] {new StuffVo(201303, 6), new StuffVo(201402, 8) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 102205, lev = 10, time=420, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.helmet,stuffList = new StuffVo[] {new StuffVo(201303, 9), new StuffVo(201402, 7) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103105, lev = 9, time=300, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.robe,stuffList = new StuffVo[] {new StuffVo(201303, 6), new StuffVo(201402, 8) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103205, lev = 10, time=420, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.loricae,stuffList = new StuffVo[] {new StuffVo(201303, 9), new StuffVo(201402, 7) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104105, lev = 9, time=300, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.shoes,stuffList = new StuffVo[] {new StuffVo(201303, 6), new StuffVo(201402, 8) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104205, lev = 10, time=420, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.caliga,stuffList = new StuffVo[] {new StuffVo(201303, 9), new StuffVo(201402, 7) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 105105, lev = 9, time=300, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201503, 6), new StuffVo(201602, 8) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 105205, lev = 10, time=420, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201503, 9), new StuffVo(201602, 7) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106105, lev = 9, time=300, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201503, 6), new StuffVo(201602, 8) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106205, lev = 10, time=420, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201503, 9), new StuffVo(201602, 7) }, } ;
        data[_i] = _vo;
        _i++;

        // Sixth tier, levels 11 and 12 with times 540 and 720, using 201103 with 201203. The
        // amounts total 18 at level 11 and 20 at level 12; for example, the axe takes 12 and 8.
        _vo= new ForgeEquipVo{id = 101106, lev = 11, time=540, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.dagger,stuffList = new StuffVo[] {new StuffVo(201103, 8), new StuffVo(201203, 10) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101206, lev = 11, time=540, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.sword,stuffList = new StuffVo[] {new StuffVo(201103, 9), new StuffVo(201203, 9) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101306, lev = 11, time=540, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.knife,stuffList = new StuffVo[] {new StuffVo(201103, 10), new StuffVo(201203, 8) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101406, lev = 12, time=720, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.axe,stuffList = new StuffVo[] {new StuffVo(201103, 12), new StuffVo(201203, 8) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101506, lev = 12, time=720, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.hammer,stuffList = new StuffVo[] {new StuffVo(201103, 10), new StuffVo(201203, 10) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101606, lev = 12, time=720, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.staff,stuffList = new StuffVo[] {new StuffVo(201103, 8), new StuffVo(201203, 12) }, } ;
        data[_i] = _vo;
        _i++;

        // Armor and jewelry in this tier mirror the weapon totals of 18 and 20, as 8 plus 10 and
        // 12 plus 8. They use 201303 with 201403, and 201503 with 201603.
        _vo= new ForgeEquipVo{id = 102106, lev = 11, time=540, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.hat,stuffList = new StuffVo[] {new StuffVo(201303, 8), new StuffVo(201403, 10) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 102206, lev = 12, time=720, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.helmet,stuffList = new StuffVo[] {new StuffVo(201303, 12), new StuffVo(201403, 8) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103106, lev = 11, time=540, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.robe,stuffList = new StuffVo[] {new StuffVo(201303, 8), new StuffVo(201403, 10) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103206, lev = 12, time=720, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.loricae,stuffList = new StuffVo[] {new StuffVo(201303, 12), new StuffVo(201403, 8) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104106, lev = 11, time=540, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.shoes,stuffList = new StuffVo[] {new StuffVo(201303, 8), new StuffVo(201403, 10) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104206, lev = 12, time=720, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.caliga,stuffList = new StuffVo[] {new StuffVo(201303, 12), new StuffVo(201403, 8) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 105106, lev = 11, time=540, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201503, 8), new StuffVo(201603, 10) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 105206, lev = 12, time=720, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201503, 12), new StuffVo(201603, 8) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106106, lev = 11, time=540, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201503, 8), new StuffVo(201603, 10) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106206, lev = 12, time=720, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201503, 12), new StuffVo(201603, 8) }, } ;
        data[_i] = _vo;
        _i++;

        // Seventh tier, levels 13 and 14 with times 960 and 1200, using 201104 with 201203. The
        // amounts total 24 at level 13 and 28 at level 14; for example, the knife takes 14 and 10.
        _vo= new ForgeEquipVo{id = 101107, lev = 13, time=960, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.dagger,stuffList = new StuffVo[] {new StuffVo(201104, 10), new StuffVo(201203, 14) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101207, lev = 13, time=960, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.sword,stuffList = new StuffVo[] {new StuffVo(201104, 12), new StuffVo(201203, 12) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101307, lev = 13, time=960, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.knife,stuffList = new StuffVo[] {new StuffVo(201104, 14), new StuffVo(201203, 10) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101407, lev = 14, time=1200, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.axe,stuffList = new StuffVo[] {new StuffVo(201104, 16), new StuffVo(201203, 12) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101507, lev = 14, time=1200, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.hammer,stuffList = new StuffVo[] {new StuffVo(201104, 14), new StuffVo(201203, 14) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101607, lev = 14, time=1200, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.staff,stuffList = new StuffVo[] {new StuffVo(201104, 12), new StuffVo(201203, 16) }, } ;
        data[_i] = _vo;
        _i++;

        // Armor and jewelry keep the totals of 24 and 28, as 10 plus 14 and 16 plus 12, using
        // 201304 with 201403 and 201504 with 201603.
        _vo= new ForgeEquipVo{id = 102107, lev = 13, time=960, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.hat,stuffList = new StuffVo[] {new StuffVo(201304, 10), new StuffVo(201403, 14) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 102207, lev = 14, time=1200, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.helmet,stuffList = new StuffVo[] {new StuffVo(201304, 16), new StuffVo(201403, 12) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103107, lev = 13, time=960, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.robe,stuffList = new StuffVo[] {new StuffVo(201304, 10), new StuffVo(201403, 14) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103207, lev = 14, time=1200, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.loricae,stuffList = new StuffVo[] {new StuffVo(201304, 16), new StuffVo(201403, 12) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104107, lev = 13, time=960, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.shoes,stuffList = new StuffVo[] {new StuffVo(201304, 10), new StuffVo(201403, 14) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104207, lev = 14, time=1200, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.caliga,stuffList = new StuffVo[] {new StuffVo(201304, 16), new StuffVo(201403, 12) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 105107, lev = 13, time=960, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201504, 10), new StuffVo(201603, 14) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 105207, lev = 14, time=1200, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201504, 16), new StuffVo(201603, 12) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106107, lev = 13, time=960, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201504, 10), new StuffVo(201603, 14) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106207, lev = 14, time=1200, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201504, 16), new StuffVo(201603, 12) }, } ;
        data[_i] = _vo;
        _i++;

        // Eighth tier, levels 15 and 16 with times 1500 and 1800, using 201104 with 201204. The
        // amounts total 32 at level 15 and 36 at level 16. This is the highest tier GetList can
        // return for any level below 9999.
        _vo= new ForgeEquipVo{id = 101108, lev = 15, time=1500, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.dagger,stuffList = new StuffVo[] {new StuffVo(201104, 10), new StuffVo(201204, 22) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101208, lev = 15, time=1500, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.sword,stuffList = new StuffVo[] {new StuffVo(201104, 16), new StuffVo(201204, 16) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101308, lev = 15, time=1500, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.knife,stuffList = new StuffVo[] {new StuffVo(201104, 22), new StuffVo(201204, 10) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101408, lev = 16, time=1800, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.axe,stuffList = new StuffVo[] {new StuffVo(201104, 24), new StuffVo(201204, 12) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101508, lev = 16, time=1800, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.hammer,stuffList = new StuffVo[] {new StuffVo(201104, 18), new StuffVo(201204, 18) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101608, lev = 16, time=1800, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.staff,stuffList = new StuffVo[] {new StuffVo(201104, 12), new StuffVo(201204, 24) }, } ;
        data[_i] = _vo;
        _i++;

        // Armor and jewelry match the totals of 32 and 36, as 10 plus 22 and 24 plus 12, using
        // 201304 with 201404 and 201504 with 201604.
        _vo= new ForgeEquipVo{id = 102108, lev = 15, time=1500, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.hat,stuffList = new StuffVo[] {new StuffVo(201304, 10), new StuffVo(201404, 22) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 102208, lev = 16, time=1800, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.helmet,stuffList = new StuffVo[] {new StuffVo(201304, 24), new StuffVo(201404, 12) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103108, lev = 15, time=1500, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.robe,stuffList = new StuffVo[] {new StuffVo(201304, 10), new StuffVo(201404, 22) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103208, lev = 16, time=1800, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.loricae,stuffList = new StuffVo[] {new StuffVo(201304, 24), new StuffVo(201404, 12) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104108, lev = 15, time=1500, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.shoes,stuffList = new StuffVo[] {new StuffVo(201304, 10), new StuffVo(201404, 22) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104208, lev = 16, time=1800, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.caliga,stuffList = new StuffVo[] {new StuffVo(201304, 24), new StuffVo(201404, 12) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 105108, lev = 15, time=1500, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201504, 10), new StuffVo(201604, 22) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 105208, lev = 16, time=1800, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201504, 24), new StuffVo(201604, 12) }, } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106108, lev = 15, time=1500, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201504, 10), new StuffVo(201604, 22) } } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106208, lev = 16, time=1800, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201504, 24), new StuffVo(201604, 12) }, } ;
        data[_i] = _vo;
        _i++;

        // Final tier. Level 9999 keeps these records out of GetList for any level below 9999,
        // while Get still finds them by id. Each needs three StuffVo entries, the two highest
        // material ids of its family at 50 each plus 201701 at 20, with time 6000. rlist holds
        // four ids: the record's own id followed by the next three. Only the first of these exists
        // in the table, so Get on the other three returns null.
        _vo= new ForgeEquipVo{id = 101109, lev = 9999, time=6000, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.dagger,stuffList = new StuffVo[] {new StuffVo(201104, 50), new StuffVo(201204, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 101109,101110,101111,101112}
        } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101209, lev = 9999, time=6000, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.sword,stuffList = new StuffVo[] {new StuffVo(201104, 50), new StuffVo(201204, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 101209,101210,101211,101212}
        } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101309, lev = 9999, time=6000, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.knife,stuffList = new StuffVo[] {new StuffVo(201104, 50), new StuffVo(201204, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 101309,101310,101311,101312}
        } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101409, lev = 9999, time=6000, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.axe,stuffList = new StuffVo[] {new StuffVo(201104, 50), new StuffVo(201204, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 101409,101410,101411,101412}
        } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101509, lev = 9999, time=6000, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.hammer,stuffList = new StuffVo[] {new StuffVo(201104, 50), new StuffVo(201204, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 101509,101510,101511,101512}
        } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 101609, lev = 9999, time=6000, type = GOODS_TYPE.weapon, subtype = GOODS_SUB_TYPE.staff,stuffList = new StuffVo[] {new StuffVo(201104, 50), new StuffVo(201204, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 101609,101610,101611,101612}
        } ;
        data[_i] = _vo;
        _i++;

        // Final-tier armor uses 201304 and 201404 with the same amounts. Its rlist follows the
        // same own-id-plus-next-three pattern; for example, 102109 lists 102109 to 102112.
        _vo= new ForgeEquipVo{id = 102109, lev = 9999, time=6000, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.hat,stuffList = new StuffVo[] {new StuffVo(201304, 50), new StuffVo(201404, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 102109,102110,102111,102112}
        } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 102209, lev = 9999, time=6000, type = GOODS_TYPE.head, subtype = GOODS_SUB_TYPE.helmet,stuffList = new StuffVo[] {new StuffVo(201304, 50), new StuffVo(201404, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 102209,102210,102211,102212}
        } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103109, lev = 9999, time=6000, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.robe,stuffList = new StuffVo[] {new StuffVo(201304, 50), new StuffVo(201404, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 103109,103110,103111,103112}
        } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 103209, lev = 9999, time=6000, type = GOODS_TYPE.body, subtype = GOODS_SUB_TYPE.loricae,stuffList = new StuffVo[] {new StuffVo(201304, 50), new StuffVo(201404, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 103209,103210,103211,103212}
        } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104109, lev = 9999, time=6000, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.shoes,stuffList = new StuffVo[] {new StuffVo(201304, 50), new StuffVo(201404, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 104109,104110,104111,104112}
        } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 104209, lev = 9999, time=6000, type = GOODS_TYPE.leg, subtype = GOODS_SUB_TYPE.caliga,stuffList = new StuffVo[] {new StuffVo(201304, 50), new StuffVo(201404, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 104209,104210,104211,104212}
        } ;
        data[_i] = _vo;
        _i++;
        // Jewelry takes 201505 here rather than 201504, so its first material id advances one step
        // further than armor's, while 201604 and 201701 complete the list.
        _vo= new ForgeEquipVo{id = 105109, lev = 9999, time=6000, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201505, 50), new StuffVo(201604, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 105109,105110,105111,105112}
        } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 105209, lev = 9999, time=6000, type = GOODS_TYPE.hand, subtype = GOODS_SUB_TYPE.ring,stuffList = new StuffVo[] {new StuffVo(201505, 50), new StuffVo(201604, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 105209,105210,105211,105212}
        } ;
        data[_i] = _vo;
        _i++;
        _vo= new ForgeEquipVo{id = 106109, lev = 9999, time=6000, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201505, 50), new StuffVo(201604, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 106109,106110,106111,106112}
        } ;
        data[_i] = _vo;
        _i++;
        // Last record written. It lands at index 143, leaving slots 144 to 199 null.
        _vo= new ForgeEquipVo{id = 106209, lev = 9999, time=6000, type = GOODS_TYPE.neck, subtype = GOODS_SUB_TYPE.necklace,stuffList = new StuffVo[] {new StuffVo(201505, 50), new StuffVo(201604, 50), new StuffVo(201701, 20) },
            rlist = new int[] { 106209,106210,106211,106212}
        } ;
        data[_i] = _vo;
        // Final increment leaves _i at 144. _i is local, so that count is not kept after Init
        // returns, and the lookups rely on the null checks rather than on a stored count.
        _i++;
    }
}
