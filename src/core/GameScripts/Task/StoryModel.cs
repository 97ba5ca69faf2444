/*
 * Runs the tutorial guides. Each guide is a list of steps from GuideSteps: step-0 entries are
 * dialogs, and numbered steps wait for a view to call FinishStep with that number. Init starts the
 * fixed main sequence at curIndex unless skipping is on. TriggerGuide starts a side guide only
 * when no guide is running and that type has not finished before. FinishStep raises LockGuide and
 * then either leaves advancing to a NextStep listener or calls NextStory itself. NextStory walks
 * the steps and, when a main guide ends, loads the next main guide without raising InitComplete.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 引导步骤 step是界面完成这一步时调用FinishStep的编号，0为点击屏幕继续的对话
/// </summary>
public class StoryVo
{
    public GUIDE_TYPE guide;
    public int step;
    public string dialog = "";
    public int dialogY;
    public float homeMapPos;
    public bool isLock = true;
    public GUID_PIC_POINT pic_point;
    public int posX;
    public int posY;
    public float time;
}

/// <summary>
/// 新手引导 新游戏依次进行的引导，和界面触发的引导
/// </summary>
public class StoryModel : Singleton<StoryModel>
{
    public event EventType Event_CloseView;
    public event EventType Event_InitComplete;
    public event EventType Event_LockGuide;
    public event EventType Event_NextStep;
    /// <summary>
    /// When this reaches mainGuides.Length, the main sequence is over and Init starts nothing.
    /// </summary>
    public int curIndex = 0;                //新游戏引导进行到第几个
    public bool isSkip = false;
    public StoryVo curStory;
    public CUR_VIEW_TYPE viewType;

    //新游戏依次进行的引导
    public static GUIDE_TYPE[] mainGuides = {
        GUIDE_TYPE.forgeWeapeon, GUIDE_TYPE.taskFinishGuide, GUIDE_TYPE.adventrueStartGuide,
        GUIDE_TYPE.lookHeroGuide, GUIDE_TYPE.heroEquipGuide, GUIDE_TYPE.pkBoss };
    /// <summary>
    /// These are the running guide's steps and the position in them. While a guide runs, curStory
    /// is steps[stepIndex], and it is null when no guide runs.
    /// </summary>
    List<StoryVo> steps = new List<StoryVo>();
    int stepIndex;
    bool isMain;
    /// <summary>
    /// Holds every finished guide, main or side. TriggerGuide refuses these types, so each side
    /// guide runs at most once.
    /// </summary>
    List<GUIDE_TYPE> doneList = new List<GUIDE_TYPE>();

    void Dispatch(EventType handler)
    {
        if (handler != null) handler();
    }

    public void Init()
    {
        curStory = null;
        if (!isSkip && curIndex < mainGuides.Length)
        {
            StartGuide(mainGuides[curIndex], true);
        }
    }

    void StartGuide(GUIDE_TYPE type, bool main)
    {
        steps = GuideSteps(type);
        stepIndex = FirstStep(type);
        isMain = main;
        // Each type handled in GuideSteps yields at least one step, and FirstStep returns 1 only
        // for taskFinishGuide, which has four steps, so the index is in range.
        curStory = steps[stepIndex];
        Dispatch(Event_InitComplete);
    }

    public bool IsGuiding(GUIDE_TYPE type)
    {
        return !isSkip && curStory != null && curStory.guide == type;
    }

    public void TriggerGuide(GUIDE_TYPE type)
    {
        // Any running guide, main or side, blocks a trigger, and the trigger is dropped rather
        // than queued.
        if (isSkip || curStory != null || doneList.Contains(type)) return;
        StartGuide(type, false);
    }

    //界面完成当前步骤
    public void FinishStep(int step)
    {
        // Calls for any other step number are ignored, so only the awaited step advances. A dialog
        // step advances only when a view reports 0.
        if (curStory == null || curStory.step != step) return;
        Dispatch(Event_LockGuide);
        // While a NextStep listener is attached, this method does not advance. The listener has to
        // call NextStory, or the guide stays on this step.
        if (Event_NextStep != null) Event_NextStep();
        else NextStory();
    }

    public StoryVo NextStory()
    {
        if (curStory == null) return null;
        stepIndex++;
        if (stepIndex < steps.Count)
        {
            curStory = steps[stepIndex];
            return curStory;
        }
        // This is reached only after the last step. The guide is recorded before curStory is
        // cleared, because its type is read from curStory.
        doneList.Add(curStory.guide);
        curStory = null;
        if (isMain)
        {
            curIndex++;
            if (!isSkip && curIndex < mainGuides.Length)
            {
                // The next main guide starts directly here without Event_InitComplete, unlike
                // StartGuide, so callers learn of it from the returned step.
                steps = GuideSteps(mainGuides[curIndex]);
                stepIndex = FirstStep(mainGuides[curIndex]);
                curStory = steps[stepIndex];
            }
        }
        return curStory;
    }

    //引导开始时任务已经完成：“任务完成了，打开任务”这一步算作完成
    int FirstStep(GUIDE_TYPE type)
    {
        TaskModel tasks = Singleton<TaskModel>.Instance;
        // For example, if taskFinishGuide starts while any task in TaskModel.list already meets
        // its conditions, the guide begins at index 1 and skips the step that points at the task
        // button.
        return type == GUIDE_TYPE.taskFinishGuide && tasks.list.Exists(tasks.CheckTaskState) ? 1 : 0;
    }

    public void CloseOtherView()
    {
        Dispatch(Event_CloseView);
    }

    //商店引导：送一件装备用来出售
    public void SendShopEquip()
    {
        // The item is given only when skipping is off and the bag is empty, so no second one is
        // handed out while the bag holds anything.
        if (isSkip || Singleton<BagModel>.Instance.list.Count > 0) return;
        GoodsVo vo = new GoodsVo(101101, 0);
        vo.Calculate();
        Singleton<BagModel>.Instance.AddGoods(vo);
    }

    static StoryVo Dialog(GUIDE_TYPE guide, string txt)
    {
        return new StoryVo() { guide = guide, dialog = txt };
    }

    static StoryVo Point(GUIDE_TYPE guide, int step, string txt, GUID_PIC_POINT pic = GUID_PIC_POINT.none, int x = 0, int y = -300)
    {
        return new StoryVo() { guide = guide, step = step, dialog = txt, pic_point = pic, posX = x, posY = y };
    }

    static List<StoryVo> GuideSteps(GUIDE_TYPE type)
    {
        List<StoryVo> list = new List<StoryVo>();
        switch (type)
        {
            case GUIDE_TYPE.forgeWeapeon:
                list.Add(Dialog(type, "欢迎来到铁匠铺！先为冒险者们打造第一件武器吧。"));
                list.Add(Point(type, 1, "打开武器铺", GUID_PIC_POINT.none, 0, -200));
                list.Add(Point(type, 2, "选择要打造的装备"));
                list.Add(Point(type, 3, "开始打造"));
                list.Add(Point(type, 4, "领取打造好的装备"));
                list.Add(Point(type, 5, "关闭武器铺"));
                break;
            case GUIDE_TYPE.upLevelForge:
                list.Add(Point(type, 1, "打开武器铺"));
                list.Add(Point(type, 2, "升级武器铺，可以打造更高级的装备"));
                break;
            case GUIDE_TYPE.taskFinishGuide:
                list.Add(Point(type, 1, "任务完成了，打开任务", GUID_PIC_POINT.task));
                list.Add(Point(type, 2, "查看任务"));
                list.Add(Point(type, 3, "领取任务奖励"));
                list.Add(Point(type, 4, "关闭任务界面"));
                break;
            case GUIDE_TYPE.adventrueStartGuide:
                list.Add(Point(type, 1, "去探险吧", GUID_PIC_POINT.adventrue));
                // Step numbers need not be consecutive. This guide waits for step 1 and then step
                // 4, so reports of 2 or 3 are ignored. The shop guide likewise jumps from 1 to 5.
                list.Add(Point(type, 4, "选择地图开始探险"));
                break;
            case GUIDE_TYPE.lookHeroGuide:
                list.Add(Point(type, 1, "查看英雄", GUID_PIC_POINT.role));
                break;
            case GUIDE_TYPE.heroEquipGuide:
                list.Add(Point(type, 1, "点击装备栏"));
                list.Add(Point(type, 2, "选择装备"));
                list.Add(Point(type, 3, "查看天生技能"));
                list.Add(Point(type, 4, "穿上装备"));
                list.Add(Point(type, 5, "查看属性"));
                list.Add(Point(type, 6, "关闭英雄界面"));
                break;
            case GUIDE_TYPE.pkBoss:
                list.Add(Point(type, 1, "BOSS出现了，点击挑战", GUID_PIC_POINT.boss));
                list.Add(Point(type, 2, "进入BOSS场景"));
                break;
            case GUIDE_TYPE.shopGuide:
                list.Add(Dialog(type, "店铺可以出售打造的装备。"));
                list.Add(Point(type, 1, "放入要出售的装备"));
                list.Add(Point(type, 5, "关闭店铺"));
                break;
            case GUIDE_TYPE.orderGuide:
                list.Add(Point(type, 1, "完成订单可以获得大量金币和声望"));
                break;
            case GUIDE_TYPE.armorGuide:
                list.Add(Point(type, 1, "防具铺已经可以建造了"));
                break;
            case GUIDE_TYPE.jewelryGuide:
                list.Add(Point(type, 1, "首饰铺已经可以建造了"));
                break;
        }
        return list;
    }
}
