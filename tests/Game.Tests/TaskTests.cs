/*
 * Checks the task and guide models, mostly by calling TaskModel, OpenModel and StoryModel directly
 * and sometimes through UI clicks. Tasks are found by basic.id in list or daily, and progress is
 * read from condList[0].killnum. SubmitTask is called again after a payout to show that each task
 * pays only once.
 */
using UnityEngine;
using Xunit;

public class TaskTests
{
    [Fact]
    public void FirstTaskCountsAForgedDaggerAndPaysOnce()
    {
        GameFixture.NewGame();
        // Four seconds after the forge starts, the forged dagger has counted once toward the first
        // task.
        GameFixture.Play("click HomeMapView.OnClickOpenWeaponView", "click Alert.OnClickOk",
            "click ForgeEquipCell#0.OnClick", "click ForgeView.OnClick", "wait 4");
        TaskVo task = Singleton<TaskModel>.Instance.list[0];
        Assert.Equal(1, task.condList[0].killnum);
        Assert.True(Singleton<TaskModel>.Instance.CheckTaskState(task));

        int gold = Currency.gold;
        GameFixture.Play("click MenuView.OnClickTaskView", "click TaskViewItem#0.OnClick");
        Assert.Equal(gold + 100, Currency.gold);
        // Once it has paid 100 gold, the first task is replaced by task 101.
        Assert.Equal(101, Singleton<TaskModel>.Instance.list[0].basic.id);
        // Submitting the old task object a second time pays nothing.
        Singleton<TaskModel>.Instance.SubmitTask(task);
        Assert.Equal(gold + 100, Currency.gold);
    }

    [Fact]
    public void TaskNotDoneIsNotPaid()
    {
        GameFixture.NewGame();
        int gold = Currency.gold;
        // On a new game the first task has no progress, so SubmitTask pays nothing and the list
        // still starts with task 100.
        Singleton<TaskModel>.Instance.SubmitTask(Singleton<TaskModel>.Instance.list[0]);
        Assert.Equal(gold, Currency.gold);
        Assert.Equal(100, Singleton<TaskModel>.Instance.list[0].basic.id);
    }

    [Fact]
    public void DailyTaskIsDoneOnceAndResetsTheNextDay()
    {
        GameFixture.NewGame();
        TaskModel model = Singleton<TaskModel>.Instance;
        Assert.Equal(4, model.daily.Count);
        // Three order counts complete daily task 901, which then pays 1000 gold and leaves the
        // daily list, taking it from 4 to 3.
        for (int i = 0; i < 3; i++) model.DailyTaskCond(TASK_COND_TYPE.order);
        TaskVo order = model.daily.Find(t => t.basic.id == 901);
        int gold = Currency.gold;
        model.SubmitTask(order);
        Assert.Equal(gold + 1000, Currency.gold);
        Assert.Equal(3, model.daily.Count);

        // Moving the server clock one day ahead and waiting a second refills the daily list to
        // four, with 901 back at zero progress.
        ServerTime.time += 24 * 60 * 60;
        Player.Wait(1);
        Assert.Equal(4, model.daily.Count);
        Assert.Equal(0, model.daily.Find(t => t.basic.id == 901).condList[0].killnum);
    }

    [Fact]
    public void BoxCounterAndMapLevelMoveTheirConditions()
    {
        GameFixture.NewGame();
        TaskModel model = Singleton<TaskModel>.Instance;
        // A box count of 5 under id 1 is enough to complete daily task 904.
        model.Counter(TASK_COND_TYPE.box, 1, 5);
        Assert.True(model.CheckTaskState(model.daily.Find(t => t.basic.id == 904)));
        model.AddTask(204);
        TaskVo tower = model.list.Find(t => t.basic.id == 204);
        model.MapLevel(400, 12);
        // MapLevel keeps the highest level reached for scene 400, so 12 followed by 3 leaves 12.
        model.MapLevel(400, 3);
        Assert.Equal(12, tower.condList[0].killnum);
    }

    [Fact]
    public void TaskRewardOpensTheBadgeFeature()
    {
        GameFixture.NewGame();
        OPEN_TYPE opened = OPEN_TYPE.DEFAULT;
        int times = 0;
        // Every OpenModel event is recorded, so the checks below can see which feature opened and
        // how many times.
        Singleton<OpenModel>.Instance.Event_OpenModel += t => { opened = t; times++; };
        TaskModel model = Singleton<TaskModel>.Instance;
        model.AddTask(203);
        model.Counter(TASK_COND_TYPE.kill, 10408, 1);
        model.SubmitTask(model.list.Find(t => t.basic.id == 203));
        Assert.True(Singleton<OpenModel>.Instance.badgeIsOpen);
        Assert.Equal(OPEN_TYPE.badge, opened);
        Assert.Contains(model.list, t => t.basic.id == 305);
        // BossWin(104) after the badge has opened must not fire another event, so times stays at
        // 1.
        Singleton<OpenModel>.Instance.BossWin(104);
        Assert.Equal(1, times);
    }

    [Fact]
    public void GuideStepsMoveOnOnlyWithTheStepTheyWaitFor()
    {
        GameFixture.NewGame();
        StoryModel story = Singleton<StoryModel>.Instance;
        Assert.True(story.IsGuiding(GUIDE_TYPE.forgeWeapeon));
        GameFixture.Play("click StoryHelps.Onclick");
        Assert.Equal(1, story.curStory.step);
        // FinishStep moves the guide on only when its number matches the current step: 3 is
        // ignored at step 1, while 1 moves it to 2.
        story.FinishStep(3);
        Assert.Equal(1, story.curStory.step);
        story.FinishStep(1);
        Assert.Equal(2, story.curStory.step);
    }

    [Fact]
    public void GuideLeadsFromTheForgeToTheTaskViewAndOnToTheAdventure()
    {
        GameFixture.NewGame();
        StoryModel story = Singleton<StoryModel>.Instance;
        // Forging, collecting the dagger and closing the forge finish the forge guide and hand
        // over to the task guide.
        GameFixture.Play("click StoryHelps.Onclick", "click HomeMapView.OnClickOpenWeaponView", "click Alert.OnClickOk",
            "click ForgeEquipCell#0.OnClick", "click ForgeView.OnClick", "wait 4", "click ForgingItem#0.OnClick", "close ForgeView");
        Assert.True(story.IsGuiding(GUIDE_TYPE.taskFinishGuide));
        GameFixture.Play("click MenuView.OnClickTaskView", "click TaskViewItem#0.OnClick", "close TaskView");
        Assert.True(story.IsGuiding(GUIDE_TYPE.adventrueStartGuide));
    }
}
