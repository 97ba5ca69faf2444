/*
 * Holds monster encounter groups keyed by basic_id, each group being a list of MonsterTeam
 * entries; all of it is filled in the constructor. Get returns the first row with a matching
 * basic_id, or null. Data_Scene reaches these rows through monsterTeamIds. For each exploration
 * scene, the rows follow a fixed pattern of five encounters plus one boss group, and neighbouring
 * scenes share monster ids.
 */
using UnityEngine;

/// <summary>
/// 场景怪物组 场景id*100+遇敌序号，13001-13006无尽深渊，15001-15006水晶秘境
/// </summary>
public class Data_SceneMonster : Singleton<Data_SceneMonster>
{
    /// <summary>
    /// 61 of the 71 slots are filled; the last ten stay null and Get skips them.
    /// </summary>
    public SceneMonster[] data;

    public Data_SceneMonster()
    {
        Init();
    }

    /// <summary>
    /// A linear scan in array order. The ids are unique, so a null result means the id was never
    /// added here.
    /// </summary>
    public SceneMonster Get(int id)
    {
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null && data[i].basic_id == id)
            {
                return data[i];
            }
        }
        return null;
    }

    void Init()
    {
        data = new SceneMonster[71];
        int index = 0;
        SceneMonster tempData = null;
        // Teams come in two shapes: a single monster id, or four values whose last three are
        // monster ids padded with -1 where a place is empty. For scene k = 1 to 8, encounter 1 is
        // the single monster 10000 + 2k − 1, so 10101 uses 10001 and 10201 uses 10003.
        tempData = new SceneMonster() { basic_id = 10101, monsterTeams = new MonsterTeam[] { new MonsterTeam(10001) } }; data[index++] = tempData;
        // Encounter 2 has two alternative teams whose leading values are 60 and 40; encounter 3
        // has 90 and 10. In every row here, the leading values of a group add up to 100. The 40
        // team is the lone monster 10000 + 2k.
        tempData = new SceneMonster() { basic_id = 10102, monsterTeams = new MonsterTeam[] { new MonsterTeam(60, 10001, 10002, -1), new MonsterTeam(40, 10002, -1, -1) } }; data[index++] = tempData;
        // Encounter 3's main team is 2k and 2k + 1 (10002 and 10003 here). Its 10 team is a single
        // 12000 + k monster (12001 here).
        tempData = new SceneMonster() { basic_id = 10103, monsterTeams = new MonsterTeam[] { new MonsterTeam(90, 10002, 10003, -1), new MonsterTeam(10, 12001, -1, -1) } }; data[index++] = tempData;
        // Encounter 4 fields all three of the scene's regular monsters, 2k − 1, 2k and 2k + 1, as
        // one team.
        tempData = new SceneMonster() { basic_id = 10104, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10001, 10002, 10003) } }; data[index++] = tempData;
        // Encounter 5 swaps the middle monster for one whose id equals the row's basic_id (10105).
        // Data_SceneBoss uses this same number as monid for scene 101.
        tempData = new SceneMonster() { basic_id = 10105, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10001, 10105, 10003) } }; data[index++] = tempData;
        // The scene id × 100 + 9 group holds the boss scene's lone monster, scene id × 100 + 8
        // (10108 here). Data_Scene's scene 1101 lists this group.
        tempData = new SceneMonster() { basic_id = 10109, monsterTeams = new MonsterTeam[] { new MonsterTeam(10108) } }; data[index++] = tempData;
        // Scene 102 starts with 10003, the last regular monster of scene 101. So every scene after
        // the first shares one monster with the scene before it, e.g. 10005 appears in both 102
        // and 103.
        tempData = new SceneMonster() { basic_id = 10201, monsterTeams = new MonsterTeam[] { new MonsterTeam(10003) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10202, monsterTeams = new MonsterTeam[] { new MonsterTeam(60, 10003, 10004, -1), new MonsterTeam(40, 10004, -1, -1) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10203, monsterTeams = new MonsterTeam[] { new MonsterTeam(90, 10004, 10005, -1), new MonsterTeam(10, 12002, -1, -1) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10204, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10003, 10004, 10005) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10205, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10003, 10205, 10005) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10209, monsterTeams = new MonsterTeam[] { new MonsterTeam(10208) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10301, monsterTeams = new MonsterTeam[] { new MonsterTeam(10005) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10302, monsterTeams = new MonsterTeam[] { new MonsterTeam(60, 10005, 10006, -1), new MonsterTeam(40, 10006, -1, -1) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10303, monsterTeams = new MonsterTeam[] { new MonsterTeam(90, 10006, 10007, -1), new MonsterTeam(10, 12003, -1, -1) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10304, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10005, 10006, 10007) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10305, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10005, 10305, 10007) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10309, monsterTeams = new MonsterTeam[] { new MonsterTeam(10308) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10401, monsterTeams = new MonsterTeam[] { new MonsterTeam(10007) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10402, monsterTeams = new MonsterTeam[] { new MonsterTeam(60, 10007, 10008, -1), new MonsterTeam(40, 10008, -1, -1) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10403, monsterTeams = new MonsterTeam[] { new MonsterTeam(90, 10008, 10009, -1), new MonsterTeam(10, 12004, -1, -1) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10404, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10007, 10008, 10009) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10405, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10007, 10405, 10009) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10409, monsterTeams = new MonsterTeam[] { new MonsterTeam(10408) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10501, monsterTeams = new MonsterTeam[] { new MonsterTeam(10009) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10502, monsterTeams = new MonsterTeam[] { new MonsterTeam(60, 10009, 10010, -1), new MonsterTeam(40, 10010, -1, -1) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10503, monsterTeams = new MonsterTeam[] { new MonsterTeam(90, 10010, 10011, -1), new MonsterTeam(10, 12005, -1, -1) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10504, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10009, 10010, 10011) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10505, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10009, 10505, 10011) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10509, monsterTeams = new MonsterTeam[] { new MonsterTeam(10508) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10601, monsterTeams = new MonsterTeam[] { new MonsterTeam(10011) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10602, monsterTeams = new MonsterTeam[] { new MonsterTeam(60, 10011, 10012, -1), new MonsterTeam(40, 10012, -1, -1) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10603, monsterTeams = new MonsterTeam[] { new MonsterTeam(90, 10012, 10013, -1), new MonsterTeam(10, 12006, -1, -1) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10604, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10011, 10012, 10013) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10605, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10011, 10605, 10013) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10609, monsterTeams = new MonsterTeam[] { new MonsterTeam(10608) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10701, monsterTeams = new MonsterTeam[] { new MonsterTeam(10013) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10702, monsterTeams = new MonsterTeam[] { new MonsterTeam(60, 10013, 10014, -1), new MonsterTeam(40, 10014, -1, -1) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10703, monsterTeams = new MonsterTeam[] { new MonsterTeam(90, 10014, 10015, -1), new MonsterTeam(10, 12007, -1, -1) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10704, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10013, 10014, 10015) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10705, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10013, 10705, 10015) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10709, monsterTeams = new MonsterTeam[] { new MonsterTeam(10708) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10801, monsterTeams = new MonsterTeam[] { new MonsterTeam(10015) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10802, monsterTeams = new MonsterTeam[] { new MonsterTeam(60, 10015, 10016, -1), new MonsterTeam(40, 10016, -1, -1) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10803, monsterTeams = new MonsterTeam[] { new MonsterTeam(90, 10016, 10017, -1), new MonsterTeam(10, 12008, -1, -1) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10804, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10015, 10016, 10017) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10805, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 10015, 10805, 10017) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 10809, monsterTeams = new MonsterTeam[] { new MonsterTeam(10808) } }; data[index++] = tempData;
        // Group 20001, listed by scene 200, holds the single monster 11001.
        tempData = new SceneMonster() { basic_id = 20001, monsterTeams = new MonsterTeam[] { new MonsterTeam(11001) } }; data[index++] = tempData;
        // Rows 13001 to 13006 share one layout. For n = 1 to 6 the team is 14000 + 2n − 1, 13000 +
        // n, 14000 + 2n, so 13003 gives 14005, 13003, 14006, with the basic_id in the middle.
        tempData = new SceneMonster() { basic_id = 13001, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 14001, 13001, 14002) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 13002, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 14003, 13002, 14004) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 13003, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 14005, 13003, 14006) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 13004, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 14007, 13004, 14008) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 13005, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 14009, 13005, 14010) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 13006, monsterTeams = new MonsterTeam[] { new MonsterTeam(100, 14011, 13006, 14012) } }; data[index++] = tempData;
        // Rows 15001 to 15006 each hold a single monster whose id equals the row's basic_id.
        tempData = new SceneMonster() { basic_id = 15001, monsterTeams = new MonsterTeam[] { new MonsterTeam(15001) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 15002, monsterTeams = new MonsterTeam[] { new MonsterTeam(15002) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 15003, monsterTeams = new MonsterTeam[] { new MonsterTeam(15003) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 15004, monsterTeams = new MonsterTeam[] { new MonsterTeam(15004) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 15005, monsterTeams = new MonsterTeam[] { new MonsterTeam(15005) } }; data[index++] = tempData;
        tempData = new SceneMonster() { basic_id = 15006, monsterTeams = new MonsterTeam[] { new MonsterTeam(15006) } }; data[index++] = tempData;
    }
}
