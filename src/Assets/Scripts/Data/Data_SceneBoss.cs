/*
 * Links each exploration scene to a marker monster and to its boss scene. Get takes the
 * exploration scene id (sid) and returns its row, or null.
 */
using UnityEngine;

/// <summary>
/// 场景BOSS 击败精英怪后出现BOSS传送门
/// </summary>
public class Data_SceneBoss : Singleton<Data_SceneBoss>
{
    /// <summary>
    /// Init fills 8 of the 18 slots; the rest stay null and Get skips them.
    /// </summary>
    public SceneBossBasic[] data;

    public Data_SceneBoss()
    {
        Init();
    }

    public SceneBossBasic Get(int id)
    {
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null && data[i].sid == id)
            {
                return data[i];
            }
        }
        return null;
    }

    void Init()
    {
        data = new SceneBossBasic[18];
        int index = 0;
        SceneBossBasic tempData = null;
        // For scene 101, monid 10105 equals both the fifth encounter group id for 101 in
        // Data_SceneMonster and the middle monster of that group. bossSceneId 1101 is the
        // Data_Scene row whose team list holds 10109.
        tempData = new SceneBossBasic() { sid = 101, monid = 10105, bossSceneId = 1101 }; data[index++] = tempData;
        tempData = new SceneBossBasic() { sid = 102, monid = 10205, bossSceneId = 1102 }; data[index++] = tempData;
        tempData = new SceneBossBasic() { sid = 103, monid = 10305, bossSceneId = 1103 }; data[index++] = tempData;
        tempData = new SceneBossBasic() { sid = 104, monid = 10405, bossSceneId = 1104 }; data[index++] = tempData;
        tempData = new SceneBossBasic() { sid = 105, monid = 10505, bossSceneId = 1105 }; data[index++] = tempData;
        tempData = new SceneBossBasic() { sid = 106, monid = 10605, bossSceneId = 1106 }; data[index++] = tempData;
        tempData = new SceneBossBasic() { sid = 107, monid = 10705, bossSceneId = 1107 }; data[index++] = tempData;
        tempData = new SceneBossBasic() { sid = 108, monid = 10805, bossSceneId = 1108 }; data[index++] = tempData;
    }
}
