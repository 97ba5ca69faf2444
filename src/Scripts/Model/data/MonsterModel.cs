/*
 * Monster table row and monster team; a team stores up to three monster ids and uses -1 for an
 * unused place.
 */
using UnityEngine;

public class MonsterBasic : BasicAtt
{
    public int id;
    public string name;
    public string describe;
    public string bodyid;
    public int[] skill_list;
    public int skillNum = 3;
    public DropVo[] dropProb;
    public int exp;
    public MonsterType type;
}

public class MonsterTeam
{
    public int monid1;
    public int monid2;
    public int monid3;
    public int[] Ids()
    {
        // Returns the ids as stored, including -1 for empty places.
        return new int[] { this.monid1, this.monid2, this.monid3 };
    }

    public MonsterVo[] MonsterList
    {
        get
        {
            // Always three entries; any id of 0 or less leaves its entry null.
            MonsterVo[] list = new MonsterVo[3];
            if (this.monid1 > 0)
                list[0] = new MonsterVo(this.monid1);
            if (this.monid2 > 0)
                list[1] = new MonsterVo(this.monid2);
            if (this.monid3 > 0)
                list[2] = new MonsterVo(this.monid3);

            return list;
        }
    }

    /// <summary>
    /// The default of 100 applies to the second constructor; the first constructor sets it from
    /// _prob.
    /// </summary>
    public int prob = 100;
    public MonsterTeam(int _prob, int id1, int id2 = -1, int id3 = -1)
    {
        this.prob = _prob;
        this.monid1 = id1;
        this.monid2 = id2;
        this.monid3 = id3;
    }

    public MonsterTeam(int id1, int id2 = -1, int id3 = -1)
    {
        this.monid1 = id1;
        this.monid2 = id2;
        this.monid3 = id3;
    }
}
