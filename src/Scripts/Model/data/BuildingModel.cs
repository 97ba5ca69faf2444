/*
 * Holds building level data and the runtime building; a BuildingVo keeps its type and level, takes
 * its name from that level's table row and stores the row for lev + 1 in nextLvData.
 */
using UnityEngine;

public class BuildingBasic
{
    public int lev;
    public BUILDING_TYPE type;
    public int gold;
    public string name;
    public StuffVo[] stuffList;
}

public class BuildingVo
{
    /// <summary>
    /// Level 0 means the building is locked.
    /// </summary>
    public bool isLock { get { return this.lev == 0; } }
    public BUILDING_TYPE type;
    public int lev;
    public string name;
    public BuildingBasic nextLvData;
    public BuildingVo(BUILDING_TYPE type, int lev)
    {
        this.type = type;
        this.lev = lev;

        BuildingBasic data = Singleton < Data_Building >.Instance.Get(type, lev);
        if (data != null)
        {
            this.name = data.name;
        }

        nextLvData = Singleton<Data_Building>.Instance.Get(type, lev + 1);
    }

    /// <summary>
    /// Raises the level by addLv and reloads the name and next-level row; the name stays the same
    /// if the new level has no row.
    /// </summary>
    public void UpLevel(int addLv = 1)
    {
        this.lev += addLv;
        BuildingBasic data = Singleton<Data_Building>.Instance.Get(type, lev);
        if (data != null)
        {
            this.name = data.name;
        }

        this.nextLvData = Singleton<Data_Building>.Instance.Get(type, lev + 1);
    }
}
