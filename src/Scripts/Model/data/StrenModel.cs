/*
 * Strengthening level row and the state of a running strengthening transfer.
 */
using UnityEngine;

public class StrenBasic
{
    public int level;

    public int stone;

    public float per;

    public int ba;
}

public class StrenTransVo
{
    public int state;
    public int time;
    public GoodsVo fromVo;
    public GoodsVo toVo;
}
