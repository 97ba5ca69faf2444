/*
 * Keeps a unit's active buffs and folds their stats into one total. BuffList is itself a BasicAtt,
 * and Calculate resets it and adds each buff's values, so after a change the inherited fields hold
 * the sum of all active buffs. Adding a buff that is already present refreshes its duration
 * instead of stacking it. Turn countdown, cleansing and sleep removal take buffs off, and a change
 * is followed by Calculate. BuffIds and BuffIcons export arrays for display.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuffList : BasicAtt
{
    public List<BuffVo> list;

    public BuffList()
    {
        list = new List<BuffVo>();
    }

    /// <summary>
    /// Needs to run after any change to list, because the stat fields are rebuilt only here; with
    /// an empty list they are just reset by ResetValue.
    /// </summary>
    public void Calculate()
    {
        ResetValue();
        foreach (BuffVo buff in list)
        {
            AddValue(buff);
        }
    }

    public void AddBuff(int buffid)
    {
        // The object from Data_Buff is added to list as returned, without BuffVo.Copy.
        BuffVo vo = Singleton<Data_Buff>.Instance.Get(buffid);

        if (vo != null)
        {
            bool has = false;
            foreach (BuffVo old in list)
            {
                // Adding the same id again only resets turns to the table value; the stats do not
                // stack.
                if (old.id == vo.id)
                {
                    old.turns = vo.turns;
                    has = true;
                    break;
                }
            }
            if (!has)
            {
                list.Add(vo);
            }
            Calculate();
        }
    }

    public BuffVo DelBuff(int buffid)
    {
        if (null != list)
        {
            BuffVo buff;
            // Walks backward so that removals do not shift entries not yet visited; every buff
            // with the id is removed.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                buff = list[i];
                if (buff.id == buffid)
                {
                    list.Remove(buff);
                }
            }
            Calculate();
        }
        // Returns null in every case, even when a buff was removed.
        return null;
    }

    public void BuffTurn()
    {
        if (null != list)
        {
            BuffVo buff;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                buff = list[i];
                // Each call costs one turn, and a buff left at 0 is removed at once, so a 3-turn
                // buff survives two calls and is removed on the third.
                buff.turns--;
                if (buff.turns <= 0)
                {
                    list.Remove(buff);
                }
            }
        }
        Calculate();
    }

    public void CleanNegative()
    {
        if (null != list)
        {
            BuffVo buff;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                buff = list[i];
                if (buff.buffType == BUFF_TYPE.negative)
                {
                    list.Remove(buff);
                }
            }
        }
        Calculate();
    }

    public void DelSleep() //清除眩晕的BUFF，每一轮开始前结束前都需要清除
    {
        if (null != list)
        {
            BuffVo buff;
            bool has = false;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                buff = list[i];
                if (buff.sleep > 0) //为睡眠状态
                {
                    list.Remove(buff);
                    has = true;
                }
            }
            // Recalculates only if a sleep buff was removed.
            if (has) Calculate();
        }
    }

    public int[] BuffIds()
    {
        if (null != list)
        {
            int[] ary = new int[list.Count];
            int i = 0;
            foreach (BuffVo buff in list)
            {
                ary[i++] = buff.id;
            }
            return ary;
        }
        // Null only if list was set to null; an empty list gives an empty array.
        return null;
    }

    public BuffIconVo[] BuffIcons()
    {
        if (null != list)
        {
            BuffIconVo[] ary = new BuffIconVo[list.Count];
            int i = 0;
            foreach (BuffVo buff in list)
            {
                ary[i++] = new BuffIconVo(buff.icon, buff.turns);
            }
            return ary;
        }
        return null;
    }
}
