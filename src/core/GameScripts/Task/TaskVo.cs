/*
 * Defines the task data shapes. TaskBasic and TaskCondBasic are fixed config from Data_Task.
 * TaskVo pairs one config with a TaskCondition per condition to hold live progress in killnum.
 * TaskModel.Count raises that progress, and CheckTaskState compares it with condnum.
 */
using System.Collections.Generic;

/// <summary>
/// 任务配置
/// </summary>
public class TaskBasic
{
    public int id;
    public string name;
    public string describe;
    public TASK_TYPE type;
    public int next;                        //下一个主线任务
    public TaskCondBasic[] conds;
    public int gold;
    public int prestige;
    public int gemstone;
    public int hero;
    public int hide;
    public SceneStateVo[] open_scene_state;
    public BUILDING_TYPE upBType;
    /// <summary>
    /// A value of 0 means no building upgrade on submit. upBType matters only when this is above 0.
    /// </summary>
    public int upBLevel;
    public StuffVo[] stuff;
    public OPEN_TYPE open;
}

/// <summary>
/// 任务条件 类型，目标id，数量
/// </summary>
public class TaskCondBasic
{
    public TASK_COND_TYPE type;
    public int condid;
    public int condnum;

    public TaskCondBasic(TASK_COND_TYPE type, int condid, int condnum)
    {
        this.type = type;
        this.condid = condid;
        this.condnum = condnum;
    }
}

public class TaskCondition
{
    public TaskCondBasic basic;
    public int killnum;     //当前进度

    public TaskCondition(TaskCondBasic basic)
    {
        this.basic = basic;
    }
}

public class TaskVo
{
    public TaskBasic basic;
    public List<TaskCondition> condList = new List<TaskCondition>();

    public TaskVo(TaskBasic basic)
    {
        this.basic = basic;
        // conds must not be null, or this loop throws; every Data_Task entry sets it. Progress
        // starts at 0.
        foreach (TaskCondBasic cond in basic.conds)
        {
            condList.Add(new TaskCondition(cond));
        }
    }
}
