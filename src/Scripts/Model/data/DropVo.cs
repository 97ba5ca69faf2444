/*
 * Plain data holders: a weighted drop entry with a count range, the item list for one battle's
 * drops, and a monster wrapper. The wrapper looks up its basic data by id in Data_Monster when it
 * is built.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 怪物掉落 概率(权重)，物品id，数量范围
/// </summary>
public class DropVo
{
    public int prob;
    public int goodsType;
    public int num_min;
    public int num_max;

    public DropVo(int prob, int goodsType, int num_min, int num_max)
    {
        this.prob = prob;
        this.goodsType = goodsType;
        this.num_min = num_min;
        this.num_max = num_max;
    }
}

/// <summary>
/// 一场战斗的掉落
/// </summary>
public class DropGoods
{
    public int index;
    public List<MaterialVo> list = new List<MaterialVo>();
}

public class MonsterVo
{
    public MonsterBasic basic;

    public MonsterVo(int monsterId)
    {
        basic = Singleton<Data_Monster>.Instance.Get(monsterId);
    }
}
