/*
 * Market entries: a sell or buy kind, material id, amount and ticket price.
 */
using UnityEngine;

public enum MarketType
{
    sell = 1,
    buy = 2,
}

public class MarketVo
{
    public MarketType type;
    public int id;
    public int num;
    public int price;
}
