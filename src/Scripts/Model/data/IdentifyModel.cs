/*
 * Record of one identification job: goods, state, start and end times, and results.
 */
using UnityEngine;

public class IdentifyVo
{
    public FROGE_STATE state;
    public GoodsVo goods;
    public long startTime;
    public long endTime;
    public int aptitude;
    public int holes;
}
