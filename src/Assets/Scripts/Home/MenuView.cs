/*
 * Drives the home screen's main menu: it switches between the home view and the adventure view,
 * and opens or closes the feature panels. It also keeps the task, box and "more" red-dot markers
 * up to date. Awake wires the handlers to events on the adventure, task, story, open, and box
 * model singletons, so model changes can reopen or close panels without a click. Every open path
 * shares one convention: hide the other panels with CloseAllView, activate the chosen panel, then
 * move it to last sibling so it draws on top. Switching home or adventure also sets the current
 * view type on both SoundBase and StoryModel and changes the background music.
 */
using UnityEngine;

public class MenuView : MonoBehaviour
{
    public GameObject homeView;
    public GameObject roleView;
    public GameObject skillView;
    public GameObject equipView;
    public GameObject taskView;
    public GameObject moreView;
    public AdventureStartView adventureStartView;
    public GameObject endTips;
    public GameObject badgeView;
    public GameObject boxView;
    public GameObject taskPoint;
    public GameObject moreRedPoint;
    public GameObject boxRedPoint;

    public GameObject mainBtn;
    public GameObject exploreBtn;
    public GameObject badgeBtn;

    /// <summary>
    /// Subscribes before the first UpdateButton call, so the badge button is set once at start-up
    /// and again on each later OpenModel data-init event.
    /// </summary>
    private void Awake()
    {
        Singleton<AdventureModel>.Instance.Event_ClickGotoScene += ClickGotoScene;
        Singleton<AdventureModel>.Instance.Event_AdventureEnd += AdventureEnd;
        Singleton<AdventureModel>.Instance.Event_OpenTeamView += OpenTeamView;
        Singleton<TaskModel>.Instance.Event_TaskChange += UpdateTaskVo;
        Singleton<StoryModel>.Instance.Event_CloseView += CloseAllView;
        Singleton<OpenModel>.Instance.Event_DataInit += UpdateButton;
        Singleton<OpenModel>.Instance.Event_OpenModel += OpenChange;
        Singleton<TaskModel>.Instance.Event_BackHome += GotoHome;
        Singleton<BoxModel>.Instance.event_free += UpdateBoxRedPoint;
        UpdateButton();
    }

    /// <summary>
    /// When the home view is showing, this switches to the adventure side through OnClickTXView.
    /// Otherwise only the skill panel is hidden and the current view stays as it is.
    /// </summary>
    public void ClickGotoScene()
    {
        if (homeView.activeInHierarchy)
        {
            OnClickTXView();
        }
        else
        {
            skillView.SetActive(false);
        }
    }

    /// <summary>
    /// Hides every feature panel, including the adventure start panel, but leaves homeView and the
    /// red-dot markers alone. Callers that must show home activate homeView themselves.
    /// </summary>
    private void CloseAllView()
    {
        roleView.SetActive(false);
        skillView.SetActive(false);
        equipView.SetActive(false);
        taskView.SetActive(false);
        adventureStartView.gameObject.SetActive(false);
        badgeView.SetActive(false);
        moreView.SetActive(false);
        boxView.SetActive(false);
    }

    /// <summary>
    /// After returning home, at most one building guide is started. The branches are checked in
    /// order shop, armor, jewelry, and the first building that is still locked and whose next-level
    /// gold cost is covered by current gold wins. Only the shop branch also requires that the story
    /// has not been skipped. Example: the shop is unlocked and the armor building is locked with a
    /// cost of 500; with 600 gold, only the armor guide fires.
    /// </summary>
    public void OnClickHomeView()
    {
        GotoHome();
        var shopBuild = Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.shop);
        var armorBuild = Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.armor);
        var jewelryBuild = Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.jewelry);
        if (shopBuild.isLock && !Singleton<StoryModel>.Instance.isSkip && Currency.gold >= shopBuild.nextLvData.gold)  //商店按钮
        {
            Singleton<StoryModel>.Instance.TriggerGuide(GUIDE_TYPE.shopGuide);
        }
        else if (armorBuild.isLock && Currency.gold >= armorBuild.nextLvData.gold)  //锻造按钮
        {
            Singleton<StoryModel>.Instance.TriggerGuide(GUIDE_TYPE.armorGuide);
        }
        else if (jewelryBuild.isLock && Currency.gold >= jewelryBuild.nextLvData.gold)  //首饰按钮
        {
            Singleton<StoryModel>.Instance.TriggerGuide(GUIDE_TYPE.jewelryGuide);
        }
    }

    /// <summary>
    /// Home is activated before CloseAllView runs. The two button states are swapped so that only
    /// the explore button is visible while at home.
    /// </summary>
    public void GotoHome()
    {
        homeView.SetActive(true);
        CloseAllView();
        mainBtn.SetActive(false);
        exploreBtn.SetActive(true);
        SoundBase.Instance.viewType = CUR_VIEW_TYPE.home;
        Singleton<StoryModel>.Instance.viewType = CUR_VIEW_TYPE.home;

        SoundBase.Instance.PlaySound(SoundBase.Instance.click);
        MusicBase.Instance.PlaySound(MusicBase.Instance.home);
    }

    public void OnClickMapView()
    {
        CloseAllView();
        adventureStartView.transform.SetAsLastSibling();
        adventureStartView.gameObject.SetActive(true);

        SoundBase.Instance.PlaySound(SoundBase.Instance.click);
    }

    /// <summary>
    /// If no adventure is running, this opens the team/start panel instead of switching views.
    /// Otherwise it hides the home map and shows the main button. It also advances step 1 of the
    /// look-hero guide, but only while the end tips are visible.
    /// </summary>
    public void OnClickTXView()
    {
        CloseAllView();
        if (Singleton<AdventureModel>.Instance.state == AdventureState.stop)
        {
            adventureStartView.transform.SetAsLastSibling();
            adventureStartView.gameObject.SetActive(true);
        }
        else
        {
            if (endTips.activeInHierarchy)
            {
                GuideHelps(1);
            }
            homeView.GetComponent<HomeMapView>().SetActive(false);
            mainBtn.SetActive(true);
            exploreBtn.SetActive(false);
            SoundBase.Instance.viewType = CUR_VIEW_TYPE.adventure;
            Singleton<StoryModel>.Instance.viewType = CUR_VIEW_TYPE.adventure;

            MusicBase.Instance.PlaySound(MusicBase.Instance.adventure);
        }
        SoundBase.Instance.PlaySound(SoundBase.Instance.click);
    }

    /// <summary>
    /// The role, skill, and equip handlers all act as toggles. A click on an open panel closes just
    /// that panel. A click on a closed one closes the others first, then opens it on top.
    /// </summary>
    public void OnClickRoleView()
    {
        if (roleView.activeInHierarchy)
        {
            roleView.SetActive(false);
        }
        else
        {
            CloseAllView();
            roleView.SetActive(true);
            roleView.transform.SetAsLastSibling();
        }
        SoundBase.Instance.PlaySound(SoundBase.Instance.click);
    }

    public void OnClickSkillView()
    {
        if (skillView.activeInHierarchy)
        {
            skillView.SetActive(false);
        }
        else
        {
            CloseAllView();
            skillView.SetActive(true);
            skillView.transform.SetAsLastSibling();
        }
        SoundBase.Instance.PlaySound(SoundBase.Instance.click);
    }


    /// <summary>
    /// Same toggle, except that opening is gated by OpenModel.badgeIsOpen. While it is locked, an
    /// alert with the unlock condition is shown and no panel changes.
    /// </summary>
    public void OnClickBadgeView()
    {
        if (badgeView.activeInHierarchy)
        {
            badgeView.SetActive(false);
        }
        else
        {
            if (Singleton<OpenModel>.Instance.badgeIsOpen)
            {
                CloseAllView();
                badgeView.SetActive(true);
                badgeView.transform.SetAsLastSibling();
            }
            else
            {
                Alert.Instance.Show("战胜“兽骸荒地”BOSS后解锁", "确定", null);
            }

        }
        SoundBase.Instance.PlaySound(SoundBase.Instance.click);
    }

    public void OnClickEquipView()
    {
        if (equipView.activeInHierarchy)
        {
            equipView.SetActive(false);
        }
        else
        {
            CloseAllView();
            equipView.SetActive(true);
            equipView.transform.SetAsLastSibling();
        }
        SoundBase.Instance.PlaySound(SoundBase.Instance.click);
    }

    /// <summary>
    /// Unlike the other panels, the task panel opens without CloseAllView, so it layers over
    /// whatever is open. Opening it also clears the task red dot that UpdateTaskVo sets.
    /// </summary>
    public void OnClickTaskView()
    {
        taskView.SetActive(true);
        taskView.transform.SetAsLastSibling();
        SoundBase.Instance.PlaySound(SoundBase.Instance.click);
        taskPoint.SetActive(false);
    }

    /// <summary>
    /// The "more" panel toggles without closing other panels.
    /// </summary>
    public void OnClickMore()
    {
        if (moreView.activeInHierarchy)
            moreView.SetActive(false);
        else
        {
            moreView.SetActive(true);
            moreView.transform.SetAsLastSibling();
        }
        SoundBase.Instance.PlaySound(SoundBase.Instance.click);
    }

    public void OnClickBox()
    {
        CloseAllView();
        boxView.SetActive(true);
        boxView.transform.SetAsLastSibling();
        SoundBase.Instance.PlaySound(SoundBase.Instance.click);
    }

    /// <summary>
    /// endTips is null-checked here only, so this handler still plays the click sound when no tips
    /// object is assigned.
    /// </summary>
    private void AdventureEnd(bool visible)
    {
        if (endTips != null)
            endTips.SetActive(visible);
        SoundBase.Instance.PlaySound(SoundBase.Instance.click);
    }

    private void UpdateMoreRedPoint(bool isShow)
    {
        moreRedPoint.SetActive(isShow);
    }

    /// <summary>
    /// The box red dot shows only once box10_cd is strictly in the past. Example: with cd 1000 and
    /// now 1005, time is -5 and the dot shows; at now 1000, time is 0 and it stays hidden. The same
    /// flag drives the "more" red dot.
    /// </summary>
    private void UpdateBoxRedPoint()
    {
        var nowTime = TimerModel.NowTime();
        var time = BoxModel.box10_cd - nowTime;
        var b = false;
        if (time < 0)
        {
            b = true;
        }
        boxRedPoint.SetActive(b);
        UpdateMoreRedPoint(b);
    }

    private void OpenTeamView()
    {
        adventureStartView.gameObject.SetActive(true);
    }

    /// <summary>
    /// This only ever turns the task dot on; it is turned off in OnClickTaskView. When
    /// CheckTaskState accepts the task, step 1 of the task-finish guide is also advanced.
    /// </summary>
    private void UpdateTaskVo(TaskVo vo)
    {
        if (Singleton<TaskModel>.Instance.CheckTaskState(vo))
        {
            taskPoint.SetActive(true);
            GuideHelps2(1);
        }
    }

    /// <summary>
    /// Shows the badge button without checking whether badges are unlocked; the unlock check
    /// happens when the badge panel is opened.
    /// </summary>
    private void UpdateButton()
    {
        badgeBtn.SetActive(true);
    }

    private void OpenChange(OPEN_TYPE type)
    {
        if (type == OPEN_TYPE.badge)
        {
            UpdateButton();
        }
    }

    /// <summary>
    /// Both guide helpers advance the given step only while their own guide type is active; in any
    /// other state they do nothing.
    /// </summary>
    private void GuideHelps(int step)
    {
        if (!Singleton<StoryModel>.Instance.IsGuiding(GUIDE_TYPE.lookHeroGuide)) return;
        Singleton<StoryModel>.Instance.FinishStep(step);
    }

    private void GuideHelps2(int step)
    {
        if (!Singleton<StoryModel>.Instance.IsGuiding(GUIDE_TYPE.taskFinishGuide)) return;
        Singleton<StoryModel>.Instance.FinishStep(step);
    }

}
