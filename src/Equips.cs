/*
 * Two containers live here: Equips for one hero's equipped items and MaterialBag for a stack-based
 * material inventory. Equips has eight fixed slots, and OnEquip and OffEquip move a GoodsVo
 * between a slot and the BagModel. After any change Calculate rebuilds the inherited BasicAtt
 * totals and HeroModel is told to refresh the hero whose id is stored here. MaterialBag keeps a
 * list of MaterialVo stacks and sends ids 1 to 4 to Currency instead of the list. Each of its
 * public mutating calls raises Event_DataChange once, including the batch calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Equips : BasicAtt
{
    /// <summary>
    /// Hero id passed to HeroModel.UpdateHeroData whenever the slots or their stats change.
    /// </summary>
    public int id;

    public GoodsVo weapon;
    public GoodsVo head;
    public GoodsVo body;
    public GoodsVo leg;
    public GoodsVo hand1;
    public GoodsVo hand2;
    public GoodsVo neck1;
    public GoodsVo neck2;

    /// <summary>
    /// Returns true only when the target slot was empty; an occupied slot, or a type other than the
    /// six handled, changes nothing and returns false. For hand and neck, index 1 picks the first
    /// slot and any other value, such as 2 or 0, picks the second.
    /// </summary>
    public bool OnEquip(GoodsVo equip, int index = 1)
    {
        bool tag = false;
        switch (equip.basicData.type)
        {
            case GOODS_TYPE.weapon: if (weapon != null) tag = false; else { weapon = equip; tag = true; } break;
            case GOODS_TYPE.head: if (head != null) tag = false; else { head = equip; tag = true; } break;
            case GOODS_TYPE.body: if (body != null) tag = false; else { body = equip; tag = true; } break;
            case GOODS_TYPE.leg: if (leg != null) tag = false; else { leg = equip; tag = true; } break;
            case GOODS_TYPE.hand:
                if (index == 1)
                {
                    if (hand1 != null) tag = false; else { hand1 = equip; tag = true; }
                }
                else
                {
                    if (hand2 != null) tag = false; else { hand2 = equip; tag = true; }
                }
                break;
            case GOODS_TYPE.neck:
                if (index == 1)
                {
                    if (neck1 != null) tag = false; else { neck1 = equip; tag = true; }
                }
                else
                {
                    if (neck2 != null) tag = false; else { neck2 = equip; tag = true; }
                }
                break;
            default: break;
        }
        // Totals are recalculated before the bag and hero updates, so the hero refresh sees the
        // new stats.
        if (tag)
        {
            Calculate();
            if (equip != null)
            {
                Singleton<BagModel>.Instance.RemoveGoods(equip);
                Singleton<HeroModel>.Instance.UpdateHeroData(id);
            }
        }
        return tag;
    }

    /// <summary>
    /// The parameter is a goods id and hides the hero id field, which is why the hero refresh below
    /// uses this.id.
    /// </summary>
    public void OffEquip(int id)
    {
        GoodsVo vo = null;
        if (weapon != null && weapon.id == id) { vo = weapon; weapon = null; }
        if (head != null && head.id == id) { vo = head; head = null; }
        if (body != null && body.id == id) { vo = body; body = null; }
        if (leg != null && leg.id == id) { vo = leg; leg = null; }
        if (hand1 != null && hand1.id == id) { vo = hand1; hand1 = null; }
        if (hand2 != null && hand2.id == id) { vo = hand2; hand2 = null; }
        if (neck1 != null && neck1.id == id) { vo = neck1; neck1 = null; }
        if (neck2 != null && neck2.id == id) { vo = neck2; neck2 = null; }
        // Runs even when no slot matched; the bag and hero updates happen only when something was
        // removed.
        Calculate();
        if (vo != null)
        {
            Singleton<BagModel>.Instance.AddGoods(vo);
            Singleton<HeroModel>.Instance.UpdateHeroData(this.id);
        }
    }

    /// <summary>
    /// Starts from ResetValue and adds all eight slots, empty ones included, so the result depends
    /// only on what is equipped now.
    /// </summary>
    public void Calculate()
    {
        ResetValue();
        AddValue(weapon);
        AddValue(head);
        AddValue(body);
        AddValue(leg);
        AddValue(hand1);
        AddValue(hand2);
        AddValue(neck1);
        AddValue(neck2);
    }

    public GOODS_SUB_TYPE GetWeaponSubType()
    {
        if (weapon != null)
            return weapon.basicData.subtype;
        else
            return GOODS_SUB_TYPE.none;
    }

    /// <summary>
    /// Uses reference equality, so only the exact instance sitting in a slot counts; another
    /// GoodsVo with the same id returns false and triggers no recalculation.
    /// </summary>
    public bool EquipDataChange(GoodsVo vo)
    {
        if (vo != null && (vo == weapon || vo == head || vo == body
            || vo == leg || vo == hand1 || vo == hand2
            || vo == neck1 || vo == neck2))
        {
            Calculate();
            Singleton<HeroModel>.Instance.UpdateHeroData(id);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Sums each filled slot's bonus for the skill; for example a weapon giving 0.1 and neck1
    /// giving 0.05 yields 0.15.
    /// </summary>
    public float GetEskAdd(int skillid)
    {
        float value = 0;
        if (weapon != null)
            value += weapon.GetEskAdd(skillid);
        if (head != null)
            value += head.GetEskAdd(skillid);
        if (body != null)
            value += body.GetEskAdd(skillid);
        if (leg != null)
            value += leg.GetEskAdd(skillid);
        if (hand1 != null)
            value += hand1.GetEskAdd(skillid);
        if (hand2 != null)
            value += hand2.GetEskAdd(skillid);
        if (neck1 != null)
            value += neck1.GetEskAdd(skillid);
        if (neck2 != null)
            value += neck2.GetEskAdd(skillid);
        return value;
    }

}

public class MaterialBag
{
    public List<MaterialVo> list = new List<MaterialVo>();
    /// <summary>
    /// Raised after list changes; batch methods raise it once at the end, not once per entry.
    /// </summary>
    public event EventType Event_DataChange;
    /// <summary>
    /// The null-conditional call lets dispatch happen with no subscribers.
    /// </summary>
    void Dispatch(EventType handler) { handler?.Invoke(); }

    public void SetList(List<MaterialVo> list)
    {
        // Keeps the caller's list reference, so later changes made through the bag also show in
        // that list.
        this.list = list;
        Dispatch(Event_DataChange);
    }
    public void CleanList()
    {
        list.Clear();
        Dispatch(Event_DataChange);
    }

    /// <summary>
    /// Raises no event itself; public callers dispatch afterwards. It adds to the first stack with
    /// the same id, or appends a new stack.
    /// </summary>
    void AddData(int id, int num)
    {
        if (IsCurrency(id))
        {
            AddCurrency(id, num);
            return;
        }

        bool tag = false;
        foreach (var m in list)
        {
            if (m.id == id)
            {
                m.num += num;
                tag = true;
                break;
            }
        }
        if (!tag)
        {
            MaterialVo vo = new MaterialVo(id, num);
            list.Add(vo);
        }
    }

    /// <summary>
    /// Ids 1 through 4 inclusive are currencies and never enter the list.
    /// </summary>
    public bool IsCurrency(int id)
    {
        if (id >= 1 && id <= 4)
            return true;
        else
            return false;
    }

    void AddCurrency(int id, int num)
    {
        if (id == 1) Currency.AddGold(num);
        if (id == 2) Currency.AddPrestige(num);
        if (id == 3) Currency.AddPieces(num);
        if (id == 4) Currency.AddGemstone(num);
    }

    public void AddMaterial(int id, int num)
    {
        // Non-positive input returns silently and raises no event.
        if (id <= 0 || num <= 0)
            return;

        AddData(id, num);
        Dispatch(Event_DataChange);
    }

    /// <summary>
    /// Entries go straight to AddData without the positive id and count checks that AddMaterial
    /// applies.
    /// </summary>
    public void AddList(List<MaterialVo> d)
    {
        if (d != null && d.Count > 0)
        {
            foreach (var vo in d)
            {
                AddData(vo.id, vo.num);
            }
            Dispatch(Event_DataChange);
        }
    }

    /// <summary>
    /// Scans from the end and subtracts only from a stack holding at least num. With a stack of 5,
    /// taking 5 removes the stack, while taking 6 leaves it unchanged.
    /// </summary>
    void DecData(int id, int num)
    {
        for (int i = list.Count - 1; i >= 0; i--)
        {
            if (list[i].id == id && list[i].num >= num)
            {
                list[i].num -= num;
                if (list[i].num <= 0)
                    list.Remove(list[i]);
                break;
            }
        }
    }

    public void DecMaterial(int id, int num)
    {
        DecData(id, num);
        // Raises the event even when DecData found no stack large enough.
        Dispatch(Event_DataChange);
    }

    public void DecList(List<MaterialVo> d)
    {
        if (d != null && d.Count > 0)
        {
            // All entries are checked before any are deducted, so a shortfall in one entry leaves
            // the whole list untouched.
            if (CheckMaterial(d))
            {
                foreach (var vo in d)
                {
                    DecData(vo.id, vo.num);
                }
                Dispatch(Event_DataChange);
            }
        }
    }


    /// <summary>
    /// Looks only at the first stack with this id; an id with no stack returns false.
    /// </summary>
    public bool CheckMaterial(int id, int num)
    {
        foreach (var vo in list)
        {
            if (vo.id == id)
            {
                if (vo.num >= num)
                    return true;
                else
                    return false;
            }
        }
        return false;
    }

    //检测超过
    public bool CheckMaterial(List<MaterialVo> d)
    {
        // A null or empty request counts as affordable and returns true.
        if (d != null && d.Count > 0)
        {
            foreach (var m in d)
            {
                bool tag = CheckMaterial(m.id, m.num);
                if (tag == false)
                    return false;
            }
        }
        return true;
    }

    ////给外部显示道具数量用,一个一个道具显示则可以使用此方法获取玩家背包中现有道具总数
    public int GetMaterialCount(int type)
    {
        // Returns the first matching stack's count, or 0 when the id is absent.
        foreach (MaterialVo vo in list)
        {
            if (vo.id == type)
                return vo.num;
        }

        return 0;
    }

    /// <summary>
    /// Returns a new list that holds the same MaterialVo objects, so edits to its items change the
    /// bag.
    /// </summary>
    public List<MaterialVo> GetGoodsByType(MaterialType type)
    {
        List<MaterialVo> mlist = new List<MaterialVo>();
        foreach (var m in list)
        {
            if (m.basic.type == type)
                mlist.Add(m);
        }
        return mlist;
    }

    /// <summary>
    /// Groups ids by hundreds using integer division. For example, ext1 = 1203 gives 12, which
    /// excludes gems with basic_id 1200 to 1299.
    /// </summary>
    public List<MaterialVo> GetGemList(int ext1, int ext2, int ext3)
    {
        ext1 /= 100;
        ext2 /= 100;
        ext3 /= 100;
        List<MaterialVo> mlist = new List<MaterialVo>();
        foreach (var m in list)
        {
            if (m.basic.type == MaterialType.gem && m.basic.basic_id / 100 != ext1 && m.basic.basic_id / 100 != ext2 && m.basic.basic_id / 100 != ext3)
            {
                mlist.Add(m);
            }
        }
        return mlist;
    }

    public void SortMaterial()
    {
        // Orders by ascending basic_id; List.Sort is not stable, so stacks with equal ids may swap
        // places.
        list.Sort(CompareMaterial);
        Dispatch(Event_DataChange);
    }

    int CompareMaterial(MaterialVo a, MaterialVo b)
    {
        if (a.basic.basic_id == b.basic.basic_id)
            return 0;
        else if (a.basic.basic_id > b.basic.basic_id)
            return 1;
        else
            return -1;
    }
}
