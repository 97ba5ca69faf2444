/*
 * Order building row per level (capacity num and gold award rate) and the order record.
 */
using UnityEngine;

public class OrderBasic
{
    public int lev;

    public int num;

    public float award;
}

public class OrderEquipVo
{
    public int npcid;
    public int price;
    public int prestige;
    public long time;
    public StuffVo[] stuffList;
}
