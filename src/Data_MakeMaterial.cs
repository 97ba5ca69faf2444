/*
 * Builds a fixed table of forging recipes once, when the singleton instance is constructed, and
 * answers lookups against it. Init fills the first slots of a 200-slot array in the order written
 * and leaves the rest null, which is why both Get and GetList skip null slots. Each entry gives an
 * output id, a level, a time, a MaterialType and a list of StuffVo inputs. Many inputs are the ids
 * of earlier entries, so recipes chain: 202203 takes 202202, which takes 202101. Get finds one
 * entry by id, while GetList selects every entry of a type whose lev is at or below a given level.
 */
using System.Collections.Generic;
//锻造
public class Data_MakeMaterial : Singleton<Data_MakeMaterial>
{
    /// <summary>
    /// Holds 32 filled entries followed by null slots up to length 200. It is public, so any caller
    /// can replace or edit entries after Init has run.
    /// </summary>
    public ForgeMaterial[] data;
    /// <summary>
    /// Init runs here, so the table exists before any Get or GetList call on this instance. Nothing
    /// in this class rebuilds it later.
    /// </summary>
    public Data_MakeMaterial()
    {
        this.Init();
    }
//Get
    public ForgeMaterial Get(int id)
    {
        // Linear scan in array order that returns the first entry whose id matches. The ids
        // written in Init are distinct, so the first match is the only one. An unknown id, such as
        // 0, walks all 200 slots and returns null, so callers must check the result.
        for(int i=0;i<data.Length;i++)
        {
            if(data[i] != null && data[i].id == id)
            {
                return data[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Returns a new list on each call, in Init order, holding the entries of the given type with
    /// lev &lt;= lev. For example, GetList(MaterialType.gem, 5) yields ten entries: the five lev 0
    /// gems (110102 to 110502), then 110103, 110203, 110303, 110403 and 110503.
    /// GetList(MaterialType.stren, 1) is empty because the stren entries start at lev 2.
    /// </summary>
    public List<ForgeMaterial> GetList(MaterialType type,int lev)
    {
        List<ForgeMaterial> list = new List<ForgeMaterial>();
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null && data[i].type==type && data[i].lev<=lev)
            {
                list.Add(data[i]);
            }
        }
        return list;
    }
    /// <summary>
    /// Writes entries one after another through index. The order written here is the order Get
    /// searches and GetList returns.
    /// </summary>
    void Init()
    {
        // Capacity is fixed at 200, and unused slots stay null. Writing more than 200 entries
        // would make data[index++] throw IndexOutOfRangeException.
        data = new ForgeMaterial[200];
        int index = 0;
        ForgeMaterial item;
    //锻造
        item = new ForgeMaterial(){ id=202201,lev = 1,time=5, type=MaterialType.enchant,
            stuffList=new StuffVo[]{
                new StuffVo( 202101, 1),
            }};
        // index++ stores at the current slot and then advances, so each assignment takes the next
        // free slot. Reusing the item variable is fine because each new expression makes a fresh
        // object.
        data[index++] = item; 
        item = new ForgeMaterial(){ id = 202202, lev=5,time=15,type=MaterialType.enchant,
            stuffList=new StuffVo[]{
                new StuffVo( 202101, 5),
            }};
        data[index++] = item; 
        // This is the first recipe here with two inputs. 202202 is itself the output of the
        // previous entry, so this recipe builds on it.
        item = new ForgeMaterial(){ id = 202203, lev = 10,time=60,type=MaterialType.enchant,
            stuffList=new StuffVo[]{
                new StuffVo( 202103, 3),
                new StuffVo( 202202, 2),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id = 202204, time=300,lev=15,type=MaterialType.enchant,
            stuffList=new StuffVo[]{
                new StuffVo( 202104, 5),
                new StuffVo( 202203, 3),
            }};
        data[index++] = item; 

    //宝石
        item = new ForgeMaterial(){ id=110102,lev = 0,time=2,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo(110101,4),
            }};
        // Gem entries come in five id series (1101xx to 1105xx), and each step takes the next
        // lower step of the same series. The lev 0 steps use base ids such as 110101 that have no
        // entry of their own, so Get(110101) returns null.
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110202,lev = 0,time=2,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo( 110201,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110302,lev = 0,time=2,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo(110301,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110402,lev = 0,time=2,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo( 110401,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110502,lev = 0,time=2,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo(110501,4),
            }};
        data[index++] = item; 
        // From here the gem lev rises by one per entry across the series, from 1 at 110103 to 15
        // at 110505. Time goes 5, 10 and 15 by tier.
        item = new ForgeMaterial(){ id=110103,lev = 1,time=5,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo(110102,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110203,lev = 2,time=5,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo( 110202,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110303,lev = 3,time=5,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo(110302,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110403,lev = 4,time=5,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo( 110402,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110503,lev = 5,time=5,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo(110502,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110104,lev = 6,time=10,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo(110103,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110204,lev = 7,time=10,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo( 110203,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110304,lev = 8,time=10,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo(110303,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110404,lev = 9,time=10,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo( 110403,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110504,lev = 10,time=10,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo(110503,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110105,lev = 11,time=15,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo(110104,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110205,lev = 12,time=15,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo( 110204,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110305,lev = 13,time=15,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo(110304,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110405,lev = 14,time=15,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo( 110404,4),
            }};
        data[index++] = item; 
        item = new ForgeMaterial(){ id=110505,lev = 15,time=15,type=MaterialType.gem,
            stuffList=new StuffVo[]
            {
                new StuffVo(110504,4),
            }};
        data[index++] = item; 
    //强化
        item = new ForgeMaterial(){ id=202402,lev=2,time=1,type=MaterialType.stren,
            stuffList=new StuffVo[]{
                new StuffVo( 202401, 2),
        }}; data[index++] = item; 
        // Strengthen entries form a single chain from 202402 to 202410, each taking the previous
        // id. The first one, just above, takes 202401, which has no entry here. From 202404 on, a
        // second input from the 2021xx ids is added.
        item = new ForgeMaterial(){ id=202403,lev=3,time=1,type=MaterialType.stren,
            stuffList=new StuffVo[]{
                new StuffVo( 202402, 2),
        }}; data[index++] = item; 
        item = new ForgeMaterial(){ id=202404,lev=4,time=15,type=MaterialType.stren,
            stuffList=new StuffVo[]{
                new StuffVo( 202403, 2),
                new StuffVo( 202101, 5),
        }}; data[index++] = item; 
        item = new ForgeMaterial(){ id=202405,lev=5,time=60,type=MaterialType.stren,
            stuffList=new StuffVo[]{
                new StuffVo( 202404, 2),
                new StuffVo( 202101, 10),
        }}; data[index++] = item; 
        item = new ForgeMaterial(){ id=202406,lev=6,time=300,type=MaterialType.stren,
            stuffList=new StuffVo[]{
                new StuffVo( 202405, 2),
                new StuffVo( 202103, 5),
        }}; data[index++] = item; 
        item = new ForgeMaterial(){ id=202407,lev=7,time=900,type=MaterialType.stren,
            stuffList=new StuffVo[]{
                new StuffVo( 202406, 2),
                new StuffVo( 202103,10),
        }}; data[index++] = item; 
        item = new ForgeMaterial(){ id=202408,lev=8,time=1800,type=MaterialType.stren,
            stuffList=new StuffVo[]{
                new StuffVo( 202407, 2),
                new StuffVo( 202104, 5),
        }}; data[index++] = item; 
        item = new ForgeMaterial(){ id=202409,lev=9,time=3600,type=MaterialType.stren,
            stuffList=new StuffVo[]{
                new StuffVo( 202408, 2),
                new StuffVo( 202104, 10),
        }}; data[index++] = item; 
        item = new ForgeMaterial(){ id=202410,lev=10,time=3600,type=MaterialType.stren,
            stuffList=new StuffVo[]{
                new StuffVo( 202409, 2),
                new StuffVo( 202104, 20),
        }}; data[index++] = item; 
        
    //炼金材料
        item = new ForgeMaterial(){ id=120002,lev = 0,
        time = 3600,
        type=MaterialType.enchant,
        stuffList=new StuffVo[]
        {
            new StuffVo(120001,5),
        }}; data[index++] = item; 
        // These entries use MaterialType.enchant, so GetList(MaterialType.enchant, lev) mixes them
        // with the 2022xx enchant entries. For lev 10 it returns 202201, 202202, 202203, 120002
        // and 120003.
        item = new ForgeMaterial(){ id=120003,lev = 10,
        time = 3600,
        type=MaterialType.enchant,
        stuffList=new StuffVo[]
        {
            new StuffVo(120002,4),
        }}; data[index++] = item; 
        item = new ForgeMaterial(){ id=120004,lev = 15,
        time = 14400,
        type=MaterialType.enchant,
        stuffList=new StuffVo[]
        {
            new StuffVo(120003,3),
        }}; data[index++] = item; 
        // A lev of 999 keeps this entry out of GetList results unless the level passed is at least
        // 999. Get(120005) still finds it.
        item = new ForgeMaterial(){ id=120005,lev = 999,
        time = 36000,
        type=MaterialType.enchant,
        stuffList=new StuffVo[]
        {
            new StuffVo(120004,3),
        }}; data[index++] = item; 

    }

}
