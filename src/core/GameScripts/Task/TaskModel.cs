/*
 * Holds the main-task list and the daily list, advances their conditions from game events, and
 * pays rewards on submit. Game code reports actions through MakeGoods, SellGoods, MapLevel,
 * DailyTaskCond and Counter, and all of them go through Count, which raises Event_TaskChange for
 * each task it changes. The daily list is rebuilt from Data_Task whenever the timer passes ts.
 * SubmitTask checks completion, removes the task from whichever list holds it, grants each reward
 * and adds the next main task.
 */
using System.Collections.Generic;
using UnityEngine;

public class TaskModel : Singleton<TaskModel>
{
    public event EventType Event_BackHome;
    public event EventType Event_DataChange;
    public event EventType<TaskVo> Event_TaskChange;
    public static int ts = 0;               //每日任务下次刷新时间
    public List<TaskVo> list = new List<TaskVo>();
    public List<TaskVo> daily = new List<TaskVo>();

    void Dispatch(EventType handler)
    {
        if (handler != null) handler();
    }

    public void Init()
    {
        // Removing the handler before adding it keeps a single subscription when Init runs more
        // than once.
        Singleton<TimerModel>.Instance.Event_ScendChange -= UpdateDaily;
        Singleton<TimerModel>.Instance.Event_ScendChange += UpdateDaily;
        UpdateDaily();
        Dispatch(Event_DataChange);
    }

    //每日任务刷新
    void UpdateDaily()
    {
        if (TimerModel.NowTime() < ts) return;
        // The next reset is the start of today plus 86400 seconds. Any progress in the old daily
        // list is discarded with it.
        ts = TimerModel.Today() + 24 * 60 * 60;
        daily = new List<TaskVo>();
        foreach (TaskBasic basic in Singleton<Data_Task>.Instance.data)
        {
            if (basic != null && basic.type == TASK_TYPE.daily)
            {
                daily.Add(new TaskVo(basic));
            }
        }
        Dispatch(Event_DataChange);
    }

    public void SetList(List<TaskVo> list)
    {
        this.list = list;
        Dispatch(Event_DataChange);
    }

    public void SetDaily(List<TaskVo> list)
    {
        daily = list;
        Dispatch(Event_DataChange);
    }

    public void AddTask(int id)
    {
        TaskBasic basic = Singleton<Data_Task>.Instance.Get(id);
        if (basic == null) return;
        foreach (TaskVo vo in list)
        {
            // An id already in the list is ignored, so a next task that is already listed is not
            // added twice.
            if (vo.basic.id == id) return;
        }
        list.Add(new TaskVo(basic));
        Dispatch(Event_DataChange);
    }

    public bool CheckTaskState(TaskVo vo)
    {
        if (vo == null) return false;
        foreach (TaskCondition cond in vo.condList)
        {
            // A task with no conditions counts as complete. Progress equal to or above condnum
            // passes.
            if (cond.killnum < cond.basic.condnum) return false;
        }
        return true;
    }

    //提交任务，领取奖励
    public void SubmitTask(TaskVo vo)
    {
        // The || short-circuits, so the task is removed from daily only if it was not in list. A
        // task in neither list gets no reward.
        if (!CheckTaskState(vo) || !(list.Remove(vo) || daily.Remove(vo))) return;
        TaskBasic basic = vo.basic;
        if (basic.gold > 0) Currency.AddGold(basic.gold);
        if (basic.prestige > 0) Currency.AddPrestige(basic.prestige);
        if (basic.gemstone > 0) Currency.AddGemstone(basic.gemstone);
        // The hero reward is skipped when the hero is already owned.
        if (basic.hero > 0 && Singleton<HeroModel>.Instance.GetHero(basic.hero) == null)
        {
            Singleton<HeroModel>.Instance.AddHero(basic.hero);
        }
        if (basic.open_scene_state != null)
        {
            foreach (SceneStateVo ssvo in basic.open_scene_state)
            {
                Singleton<SceneModel>.Instance.AddSceneState(ssvo);
            }
        }
        if (basic.upBLevel > 0)
        {
            Singleton<ForgeModel>.Instance.UpLvBuilding(Singleton<ForgeModel>.Instance.Building(basic.upBType), basic.upBLevel);
        }
        if (basic.stuff != null)
        {
            foreach (StuffVo stuff in basic.stuff)
            {
                Singleton<BagModel>.Instance.materialBag.AddMaterial(stuff.id, stuff.num);
            }
        }
        if (basic.open != OPEN_TYPE.DEFAULT)
        {
            Singleton<OpenModel>.Instance.Open(basic.open);
        }
        if (basic.next > 0)
        {
            AddTask(basic.next);
        }
        MessageModel.Show("任务完成：" + basic.name);
        Dispatch(Event_DataChange);
    }

    public void BackHome()
    {
        Dispatch(Event_BackHome);
    }

    //任务进度
    void Count(TASK_COND_TYPE type, int id, int num, bool max = false)
    {
        // Walks both lists. ToArray gives a snapshot of each, so an Event_TaskChange handler that
        // changes a list does not break the loop.
        foreach (List<TaskVo> tasks in new List<TaskVo>[] { list, daily })
        {
            foreach (TaskVo vo in tasks.ToArray())
            {
                bool change = false;
                foreach (TaskCondition cond in vo.condList)
                {
                    // condid 0 acts as a wildcard. For example, SellGoods(5) advances sell
                    // conditions for 5 and every sell_any condition, while a kill condition for
                    // 10001 ignores kills of 10002.
                    if (cond.basic.type != type || (cond.basic.condid != id && cond.basic.condid != 0)) continue;
                    // In max mode the best value is kept: progress 7 with a report of 5 stays 7,
                    // and a report of 12 makes it 12. Otherwise the report is added.
                    cond.killnum = max ? Mathf.Max(cond.killnum, num) : cond.killnum + num;
                    change = true;
                }
                if (change && Event_TaskChange != null) Event_TaskChange(vo);
            }
        }
    }

    public void MakeGoods(BUILDING_TYPE type, int id)
    {
        // Each item made counts once toward make conditions for its id and once more toward its
        // building's category.
        Count(TASK_COND_TYPE.make, id, 1);
        switch (type)
        {
            case BUILDING_TYPE.weapon: Count(TASK_COND_TYPE.make_wp, 0, 1); break;
            case BUILDING_TYPE.armor: Count(TASK_COND_TYPE.make_df, 0, 1); break;
            case BUILDING_TYPE.jewelry: Count(TASK_COND_TYPE.make_jw, 0, 1); break;
        }
    }

    public void SellGoods(int basicId)
    {
        Count(TASK_COND_TYPE.sell, basicId, 1);
        Count(TASK_COND_TYPE.sell_any, 0, 1);
    }

    public void MapLevel(int sceneId, int level)
    {
        Count(TASK_COND_TYPE.mapLv, sceneId, level, true);
    }

    public void DailyTaskCond(TASK_COND_TYPE type)
    {
        Count(type, 0, 1);
    }

    public void Counter(TASK_COND_TYPE type, int id, int num)
    {
        Count(type, id, num);
    }
}
