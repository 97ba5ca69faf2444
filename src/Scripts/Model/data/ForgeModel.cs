/*
 * Forging recipes for equipment and for materials, plus the forging slot that holds one of them
 * with its state and completion time.
 */
using UnityEngine;

public class ForgeEquipVo
{
    public int id;
    public int lev;
    public int time;
    public GOODS_TYPE type;
    public GOODS_SUB_TYPE subtype;
    public StuffVo[] stuffList;
    public int[] rlist;
}

public class ForgingVo
{
    public BUILDING_TYPE type;
    public ForgingState state = ForgingState.empty;
    public long completeTime = 0;
    public ForgeEquipVo forgeEquip;
    public GoodsVo gvo;
    public GoodsVo tempVo;

    public ForgeMaterial forgeMaterial;
    public MaterialVo mvo;
    /// <summary>
    /// Returns the slot to empty and drops every recipe and item reference.
    /// </summary>
    public void Clean()
    {
        state = ForgingState.empty;
        completeTime = 0;
        forgeEquip = null;
        gvo = null;
        tempVo = null;

        forgeMaterial = null;
        mvo = null;
    }

    /// <summary>
    /// The equipment recipe wins when both are set; with neither set, the time is 0.
    /// </summary>
    public int NeedTime()
    {
        if(forgeEquip != null)
        {
            return forgeEquip.time;
        }
        else if(forgeMaterial != null)
        {
            return forgeMaterial.time;
        }
        return 0;
    }

    /// <summary>
    /// Same order as NeedTime: equipment recipe first, then material recipe, else null.
    /// </summary>
    public StuffVo[] StuffList()
    {
        if (forgeEquip != null)
        {
            return forgeEquip.stuffList;
        }
        else if (forgeMaterial != null)
        {
            return forgeMaterial.stuffList;
        }
        return null;
    }
}


public class ForgeMaterial
{
    public int id;
    public int lev;
    public int time;
    public MaterialType type;
    public StuffVo[] stuffList;
}
