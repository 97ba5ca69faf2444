/*
 * BasicAtt stats plus an id, an equipment slot type and a rate.
 */
using UnityEngine;

//龙魂属性 id，部位，生命倍率
public class DragonBasic : BasicAtt
{
    public int id;
    public GOODS_TYPE type;
    public int rate;
}
