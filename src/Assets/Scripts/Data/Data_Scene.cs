/*
 * Holds the scene table: eight exploration scenes chained through next, a boss scene for each of
 * them, and standalone boss and pk scenes. Get finds a row by id with a linear scan, and GetName
 * wraps Get. monsterTeamIds refer to basic_id rows in Data_SceneMonster, and the 11xx boss ids
 * match the bossSceneId values in Data_SceneBoss, so ids must be kept in step across those tables.
 */
using UnityEngine;

/// <summary>
/// 场景数据 101-108探险地图 1101-1108 BOSS场景 200技能BOSS 300竞技场 301自由切磋 400无尽深渊 500水晶秘境
/// </summary>
public class Data_Scene : Singleton<Data_Scene>
{
    /// <summary>
    /// Init fills 21 of the 31 slots. The rest stay null, which is why Get tests each element
    /// before reading its id.
    /// </summary>
    public SceneBasic[] data;

    public Data_Scene()
    {
        Init();
    }

    /// <summary>
    /// Returns the first row with a matching id. The ids here are unique, so the order of rows does
    /// not change the result.
    /// </summary>
    public SceneBasic Get(int id)
    {
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null && data[i].id == id)
            {
                return data[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Returns an empty string rather than null for an unknown id, so callers can display the
    /// result without a null check.
    /// </summary>
    public string GetName(int id)
    {
        SceneBasic vo = Get(id);
        if (vo != null)
        {
            return vo.name;
        }
        return "";
    }

    void Init()
    {
        data = new SceneBasic[31];
        int index = 0;
        SceneBasic tempData = null;
        // Each exploration scene lists five team ids formed as id × 100 + 1 to 5 (101 gives 10101
        // to 10105) and names the scene that follows it in next. Its miniMap, background and bgm
        // keys reuse the scene number as text.
        tempData = new SceneBasic() { id = 101, type = SCENE_TYPE.TASK, name = "迷雾森林", describe = "迷雾森林", next = new int[] { 102 }, miniMap = "101", adventureBg = "101", fightingBg = "101", bgm = "bgm1", drops = new int[] { 201101, 201301, 201501 }, monsterTeamIds = new int[] { 10101, 10102, 10103, 10104, 10105 } }; data[index++] = tempData;
        // A boss scene's id is the exploration id plus 1000. It copies that scene's map,
        // backgrounds and drops, switches bgm to "boss", has an empty next, and holds one team id:
        // exploration id × 100 + 9 (10109 here).
        tempData = new SceneBasic() { id = 1101, type = SCENE_TYPE.boss, name = "迷雾森林 BOSS", describe = "迷雾森林 BOSS", next = new int[0], miniMap = "101", adventureBg = "101", fightingBg = "101", bgm = "boss", drops = new int[] { 201101, 201301, 201501 }, monsterTeamIds = new int[] { 10109 } }; data[index++] = tempData;
        tempData = new SceneBasic() { id = 102, type = SCENE_TYPE.TASK, name = "密林深处", describe = "密林深处", next = new int[] { 103 }, miniMap = "102", adventureBg = "102", fightingBg = "102", bgm = "bgm2", drops = new int[] { 201101, 201301, 201501, 201201, 201401, 201601 }, monsterTeamIds = new int[] { 10201, 10202, 10203, 10204, 10205 } }; data[index++] = tempData;
        tempData = new SceneBasic() { id = 1102, type = SCENE_TYPE.boss, name = "密林深处 BOSS", describe = "密林深处 BOSS", next = new int[0], miniMap = "102", adventureBg = "102", fightingBg = "102", bgm = "boss", drops = new int[] { 201101, 201301, 201501, 201201, 201401, 201601 }, monsterTeamIds = new int[] { 10209 } }; data[index++] = tempData;
        // From this scene on, each drop list keeps the three newest 201xxx ids of the previous
        // scene, adds three new ones and ends with one 2021xx id. This way, neighbouring scenes
        // share part of their drops.
        tempData = new SceneBasic() { id = 103, type = SCENE_TYPE.TASK, name = "月光林地", describe = "月光林地", next = new int[] { 104 }, miniMap = "103", adventureBg = "103", fightingBg = "103", bgm = "bgm3", drops = new int[] { 201201, 201401, 201601, 201102, 201302, 201502, 202101 }, monsterTeamIds = new int[] { 10301, 10302, 10303, 10304, 10305 } }; data[index++] = tempData;
        tempData = new SceneBasic() { id = 1103, type = SCENE_TYPE.boss, name = "月光林地 BOSS", describe = "月光林地 BOSS", next = new int[0], miniMap = "103", adventureBg = "103", fightingBg = "103", bgm = "boss", drops = new int[] { 201201, 201401, 201601, 201102, 201302, 201502, 202101 }, monsterTeamIds = new int[] { 10309 } }; data[index++] = tempData;
        tempData = new SceneBasic() { id = 104, type = SCENE_TYPE.TASK, name = "兽骸荒地", describe = "兽骸荒地", next = new int[] { 105 }, miniMap = "104", adventureBg = "104", fightingBg = "104", bgm = "bgm4", drops = new int[] { 201102, 201302, 201502, 201202, 201402, 201602, 202101 }, monsterTeamIds = new int[] { 10401, 10402, 10403, 10404, 10405 } }; data[index++] = tempData;
        tempData = new SceneBasic() { id = 1104, type = SCENE_TYPE.boss, name = "兽骸荒地 BOSS", describe = "兽骸荒地 BOSS", next = new int[0], miniMap = "104", adventureBg = "104", fightingBg = "104", bgm = "boss", drops = new int[] { 201102, 201302, 201502, 201202, 201402, 201602, 202101 }, monsterTeamIds = new int[] { 10409 } }; data[index++] = tempData;
        tempData = new SceneBasic() { id = 105, type = SCENE_TYPE.TASK, name = "熔岩峡谷", describe = "熔岩峡谷", next = new int[] { 106 }, miniMap = "105", adventureBg = "105", fightingBg = "105", bgm = "bgm5", drops = new int[] { 201202, 201402, 201602, 201103, 201303, 201503, 202101 }, monsterTeamIds = new int[] { 10501, 10502, 10503, 10504, 10505 } }; data[index++] = tempData;
        tempData = new SceneBasic() { id = 1105, type = SCENE_TYPE.boss, name = "熔岩峡谷 BOSS", describe = "熔岩峡谷 BOSS", next = new int[0], miniMap = "105", adventureBg = "105", fightingBg = "105", bgm = "boss", drops = new int[] { 201202, 201402, 201602, 201103, 201303, 201503, 202101 }, monsterTeamIds = new int[] { 10509 } }; data[index++] = tempData;
        tempData = new SceneBasic() { id = 106, type = SCENE_TYPE.TASK, name = "冰封雪原", describe = "冰封雪原", next = new int[] { 107 }, miniMap = "106", adventureBg = "106", fightingBg = "106", bgm = "bgm6", drops = new int[] { 201103, 201303, 201503, 201203, 201403, 201603, 202103 }, monsterTeamIds = new int[] { 10601, 10602, 10603, 10604, 10605 } }; data[index++] = tempData;
        tempData = new SceneBasic() { id = 1106, type = SCENE_TYPE.boss, name = "冰封雪原 BOSS", describe = "冰封雪原 BOSS", next = new int[0], miniMap = "106", adventureBg = "106", fightingBg = "106", bgm = "boss", drops = new int[] { 201103, 201303, 201503, 201203, 201403, 201603, 202103 }, monsterTeamIds = new int[] { 10609 } }; data[index++] = tempData;
        tempData = new SceneBasic() { id = 107, type = SCENE_TYPE.TASK, name = "亡灵墓地", describe = "亡灵墓地", next = new int[] { 108 }, miniMap = "107", adventureBg = "107", fightingBg = "107", bgm = "bgm7", drops = new int[] { 201203, 201403, 201603, 201104, 201304, 201504, 202103 }, monsterTeamIds = new int[] { 10701, 10702, 10703, 10704, 10705 } }; data[index++] = tempData;
        tempData = new SceneBasic() { id = 1107, type = SCENE_TYPE.boss, name = "亡灵墓地 BOSS", describe = "亡灵墓地 BOSS", next = new int[0], miniMap = "107", adventureBg = "107", fightingBg = "107", bgm = "boss", drops = new int[] { 201203, 201403, 201603, 201104, 201304, 201504, 202103 }, monsterTeamIds = new int[] { 10709 } }; data[index++] = tempData;
        // next is empty here, so the chain 101 → 102 → … → 108 ends at this scene.
        tempData = new SceneBasic() { id = 108, type = SCENE_TYPE.TASK, name = "远古秘境", describe = "远古秘境", next = new int[] {  }, miniMap = "108", adventureBg = "108", fightingBg = "108", bgm = "bgm8", drops = new int[] { 201104, 201304, 201504, 201204, 201404, 201604, 202103 }, monsterTeamIds = new int[] { 10801, 10802, 10803, 10804, 10805 } }; data[index++] = tempData;
        tempData = new SceneBasic() { id = 1108, type = SCENE_TYPE.boss, name = "远古秘境 BOSS", describe = "远古秘境 BOSS", next = new int[0], miniMap = "108", adventureBg = "108", fightingBg = "108", bgm = "boss", drops = new int[] { 201104, 201304, 201504, 201204, 201404, 201604, 202103 }, monsterTeamIds = new int[] { 10809 } }; data[index++] = tempData;
        // The standalone boss-type scenes 200, 400 and 500 have empty drops and one team id each.
        // Scenes 400 and 500 point at the first rows of the 13001 and 15001 runs in
        // Data_SceneMonster.
        tempData = new SceneBasic() { id = 200, type = SCENE_TYPE.boss, name = "太虚之境", describe = "挑战太虚古龙学习技能", next = new int[0], miniMap = "200", adventureBg = "200", fightingBg = "200", bgm = "boss", drops = new int[0], monsterTeamIds = new int[] { 20001 } }; data[index++] = tempData;
        // The pk rows never assign monsterTeamIds, so that field keeps whatever default SceneBasic
        // gives it.
        tempData = new SceneBasic() { id = 300, type = SCENE_TYPE.pk, name = "竞技场", describe = "竞技场", next = new int[0], miniMap = "300", adventureBg = "300", fightingBg = "300", bgm = "boss", drops = new int[0] }; data[index++] = tempData;
        // Reuses scene 300's map, background and bgm keys.
        tempData = new SceneBasic() { id = 301, type = SCENE_TYPE.pk, name = "自由切磋", describe = "自由切磋", next = new int[0], miniMap = "300", adventureBg = "300", fightingBg = "300", bgm = "boss", drops = new int[0] }; data[index++] = tempData;
        tempData = new SceneBasic() { id = 400, type = SCENE_TYPE.boss, name = "无尽深渊", describe = "无尽BOSS挑战", next = new int[0], miniMap = "400", adventureBg = "400", fightingBg = "400", bgm = "boss", drops = new int[0], monsterTeamIds = new int[] { 13001 } }; data[index++] = tempData;
        tempData = new SceneBasic() { id = 500, type = SCENE_TYPE.boss, name = "水晶秘境", describe = "挑战秘境BOSS", next = new int[0], miniMap = "500", adventureBg = "500", fightingBg = "500", bgm = "boss", drops = new int[0], monsterTeamIds = new int[] { 15001 } }; data[index++] = tempData;
    }
}
