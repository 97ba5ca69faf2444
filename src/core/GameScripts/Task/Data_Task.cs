/*
 * Builds a hard-coded task table. The constructor fills a fixed array once, and Get scans it for
 * an id, skipping empty slots and returning null when nothing matches. Main tasks form a chain
 * through next, which TaskModel.SubmitTask follows to add the following task. Daily entries have
 * no next, and TaskModel copies them into a fresh list at each daily reset. Every entry has
 * exactly one condition (type, target id, count) plus its rewards: gold, prestige, gems, a hero,
 * scene states, a building level, materials or an opened feature.
 */
using UnityEngine;

/// <summary>
/// 任务数据 1xx/2xx/3xx主线 131无尽深渊 9xx每日任务
/// </summary>
public class Data_Task : Singleton<Data_Task>
{
    public TaskBasic[] data;

    /// <summary>
    /// The table is built in the constructor, so it exists as soon as the instance does.
    /// </summary>
    public Data_Task()
    {
        Init();
    }

    public TaskBasic Get(int id)
    {
        // This is a linear scan over all 30 slots. With 29 entries the last slot stays null, which
        // the null check skips. If ids were duplicated, the first match would win.
        for (int i = 0; i < data.Length; i++)
        {
            if (data[i] != null && data[i].id == id)
            {
                return data[i];
            }
        }
        return null;
    }

    void Init()
    {
        // Capacity is fixed at 30 and 29 entries follow, so one more fits before index++ runs past
        // the end and throws IndexOutOfRangeException.
        data = new TaskBasic[30];
        int index = 0;
        TaskBasic tempData = null;
        // The list order here is not the play order. The chain runs 100 to 105, then 201, 202, 301
        // to 304, 203, 305 to 308, 204, 309 to 314. This entry's stuff grants three of material
        // 201101 through BagModel's materialBag on submit.
        tempData = new TaskBasic() { id = 100, type = TASK_TYPE.main, next = 101, name = "第一件武器", describe = "在武器铺打造一把匕首", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.make, 101101, 1) }, gold = 100, prestige = 10, stuff = new StuffVo[] { new StuffVo(201101, 3) } }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 101, type = TASK_TYPE.main, next = 102, name = "初次探险", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10001, 3) }, gold = 200, prestige = 20 }; data[index++] = tempData;
        // condid 0 matches any id in TaskModel.Count, so any sale counts. Hero 1002 is added on
        // submit only if the player does not already own it.
        tempData = new TaskBasic() { id = 102, type = TASK_TYPE.main, next = 103, name = "出售装备", describe = "在店铺卖出任意装备", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.sell_any, 0, 1) }, gold = 300, prestige = 30, hero = 1002 }; data[index++] = tempData;
        // Each SceneStateVo listed here is passed to SceneModel.AddSceneState when the task is
        // submitted.
        tempData = new TaskBasic() { id = 103, type = TASK_TYPE.main, next = 104, name = "森林的威胁", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10002, 5) }, gold = 500, prestige = 50, open_scene_state = new SceneStateVo[] { new SceneStateVo(101, 2) } }; data[index++] = tempData;
        // Because upBLevel is above 0, SubmitTask passes the weapon building and level 1 to
        // ForgeModel.UpLvBuilding. Entries with upBLevel 0 skip the upgrade.
        tempData = new TaskBasic() { id = 104, type = TASK_TYPE.main, next = 105, name = "完成订单", describe = "完成订单", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.order, 0, 1) }, gold = 800, prestige = 80, upBType = BUILDING_TYPE.weapon, upBLevel = 1 }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 105, type = TASK_TYPE.main, next = 201, name = "精英怪物", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10105, 1) }, gold = 1000, prestige = 100, hero = 1003, open_scene_state = new SceneStateVo[] { new SceneStateVo(101, 3) } }; data[index++] = tempData;
        // make_df gains 1 for each armor made in TaskModel.MakeGoods, so two armors of any kind
        // complete this task.
        tempData = new TaskBasic() { id = 201, type = TASK_TYPE.main, next = 202, name = "打造防具", describe = "打造任意防具", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.make_df, 0, 2) }, gold = 1500, prestige = 150 }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 202, type = TASK_TYPE.main, next = 301, name = "扩建武器铺", describe = "卖出装备筹集资金", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.sell_any, 0, 5) }, gold = 3000, prestige = 200, open_scene_state = new SceneStateVo[] { new SceneStateVo(200, 1) } }; data[index++] = tempData;
        // open is not DEFAULT here, so submitting calls OpenModel.Open with badge. next jumps to
        // 305 instead of 204.
        tempData = new TaskBasic() { id = 203, type = TASK_TYPE.main, next = 305, name = "兽骸荒地", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10408, 1) }, gold = 5000, prestige = 300, gemstone = 50, open = OPEN_TYPE.badge }; data[index++] = tempData;
        // This condition is counted in max mode through MapLevel, so progress is the highest level
        // reported for scene 400, not a sum. One report of level 12 completes it at once.
        tempData = new TaskBasic() { id = 204, type = TASK_TYPE.main, next = 309, name = "无尽深渊", describe = "挑战", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.mapLv, 400, 10) }, gold = 8000, prestige = 500, gemstone = 100 }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 301, type = TASK_TYPE.main, next = 302, name = "密林深处的威胁", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10004, 5) }, gold = 1000, prestige = 100, open_scene_state = new SceneStateVo[] { new SceneStateVo(102, 2) } }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 302, type = TASK_TYPE.main, next = 303, name = "密林深处的精英", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10205, 1) }, gold = 2000, prestige = 200, open_scene_state = new SceneStateVo[] { new SceneStateVo(102, 3) } }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 303, type = TASK_TYPE.main, next = 304, name = "月光林地的威胁", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10006, 5) }, gold = 1500, prestige = 150, open_scene_state = new SceneStateVo[] { new SceneStateVo(103, 2) } }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 304, type = TASK_TYPE.main, next = 203, name = "月光林地的精英", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10305, 1) }, gold = 3000, prestige = 300, open_scene_state = new SceneStateVo[] { new SceneStateVo(103, 3) } }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 305, type = TASK_TYPE.main, next = 306, name = "兽骸荒地的威胁", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10008, 5) }, gold = 2000, prestige = 200, open_scene_state = new SceneStateVo[] { new SceneStateVo(104, 2) } }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 306, type = TASK_TYPE.main, next = 307, name = "兽骸荒地的精英", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10405, 1) }, gold = 4000, prestige = 400, open_scene_state = new SceneStateVo[] { new SceneStateVo(104, 3) } }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 307, type = TASK_TYPE.main, next = 308, name = "熔岩峡谷的威胁", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10010, 5) }, gold = 2500, prestige = 250, open_scene_state = new SceneStateVo[] { new SceneStateVo(105, 2) } }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 308, type = TASK_TYPE.main, next = 204, name = "熔岩峡谷的精英", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10505, 1) }, gold = 5000, prestige = 500, open_scene_state = new SceneStateVo[] { new SceneStateVo(105, 3) } }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 309, type = TASK_TYPE.main, next = 310, name = "冰封雪原的威胁", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10012, 5) }, gold = 3000, prestige = 300, open_scene_state = new SceneStateVo[] { new SceneStateVo(106, 2) } }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 310, type = TASK_TYPE.main, next = 311, name = "冰封雪原的精英", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10605, 1) }, gold = 6000, prestige = 600, open_scene_state = new SceneStateVo[] { new SceneStateVo(106, 3) } }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 311, type = TASK_TYPE.main, next = 312, name = "亡灵墓地的威胁", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10014, 5) }, gold = 3500, prestige = 350, open_scene_state = new SceneStateVo[] { new SceneStateVo(107, 2) } }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 312, type = TASK_TYPE.main, next = 313, name = "亡灵墓地的精英", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10705, 1) }, gold = 7000, prestige = 700, open_scene_state = new SceneStateVo[] { new SceneStateVo(107, 3) } }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 313, type = TASK_TYPE.main, next = 314, name = "远古秘境的威胁", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10016, 5) }, gold = 4000, prestige = 400, open_scene_state = new SceneStateVo[] { new SceneStateVo(108, 2) } }; data[index++] = tempData;
        // There is no next, so submitting 314 ends the main chain.
        tempData = new TaskBasic() { id = 314, type = TASK_TYPE.main, name = "远古秘境的精英", describe = "击败", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.kill, 10805, 1) }, gold = 8000, prestige = 800, open_scene_state = new SceneStateVo[] { new SceneStateVo(108, 3) } }; data[index++] = tempData;
        // This entry also has no next. Its condition needs level 125 on scene 400, and it is again
        // counted by max.
        tempData = new TaskBasic() { id = 131, type = TASK_TYPE.main, name = "深渊征服者", describe = "挑战", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.mapLv, 400, 125) }, gemstone = 500 }; data[index++] = tempData;
        // From here the entries are daily tasks. Each reset builds new TaskVo objects from these,
        // so progress starts again at 0 every day.
        tempData = new TaskBasic() { id = 901, type = TASK_TYPE.daily, name = "每日订单", describe = "完成3个订单", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.order, 0, 3) }, gold = 1000, prestige = 50 }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 902, type = TASK_TYPE.daily, name = "每日挂机", describe = "领取1次离线挂机奖励", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.auto, 0, 1) }, gold = 1000, prestige = 50 }; data[index++] = tempData;
        tempData = new TaskBasic() { id = 903, type = TASK_TYPE.daily, name = "每日广告", describe = "观看3次广告", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.adv, 0, 3) }, gemstone = 10 }; data[index++] = tempData;
        // The target id is 1, not 0, so Count advances this condition only for box reports made
        // with id 1. The id-0 conditions above take any id.
        tempData = new TaskBasic() { id = 904, type = TASK_TYPE.daily, name = "每日宝箱", describe = "开启5次钻石宝箱", conds = new TaskCondBasic[] { new TaskCondBasic(TASK_COND_TYPE.box, 1, 5) }, gemstone = 10 }; data[index++] = tempData;
    }
}
