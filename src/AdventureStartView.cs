/*
 * Drives the adventure start screen: it shows the team of up to three heroes, a status line and a
 * list of map entries the player can pick to start exploring. OnEnable subscribes to
 * AdventureModel's data, state and go-to-scene events and redraws the whole view. OnDisable
 * unsubscribes them and sends the menu home if no scene is set or the state is stopping. Picking a
 * map with at least one hero enters that scene through the model. CloseView, run on the model's
 * go-to-scene event, then swaps this view for the adventure map view. Slot buttons either open
 * hero selection or call HeroModel for the hero already there.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdventureStartView : MonoBehaviour
{
    /// <summary>
    /// Cached from the singleton when the component is constructed and used for every event
    /// subscription and team read.
    /// </summary>
    AdventureModel model = Singleton<AdventureModel>.Instance;
    /// <summary>
    /// Preview objects indexed by team slot. UpdateView destroys and rebuilds them on each data
    /// change.
    /// </summary>
    GameObject[] roleList = new GameObject[3];

    public GameObject adventureMap_1;  //1号探险区
    public Text TeamNumTxt;
  
    public GameObject addRoleArrow_1;
    public GameObject addRoleArrow_2;
    public GameObject addRoleArrow_3;

    public Text button1Lable;
    public Text button2Lable;
    public Text button3Lable;


    public GameObject roleBox;//英雄放置器官
    public GameObject roleView;//英雄一号带领队伍探险界面
    public GameObject mapItemLayout1;//地图放置器官1
    public GameObject bossMapLayout1;
    public MenuView menuView;
    public TabGroup tabGroup;

    public GameObject autoGotItem;
    public GameObject towerBtn;
    public GameObject pkBtn;
    /// <summary>
    /// Map entry cells, created under mapItemLayout1 by UpdateMapView and released in OnDestroy.
    /// </summary>
    CellList<MapItem> cellList = new CellList<MapItem>(ResourceType.Map, "MapItem");

    private void Awake()
    {




    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnEnable()
    {
        model.Event_DataChange += UpdateView;
        // Sets the status text from the current state right away instead of waiting for the next
        // state event.
        UpdateMapName(model.state);
        model.Event_StateChange += UpdateMapName;
        model.Event_ClickGotoScene += CloseView;
        UpdateView();
        UpdateMapView();
        GuideHelps(1);
    }

    private void OnDisable()
    {
        model.Event_DataChange -= UpdateView;
        model.Event_StateChange -= UpdateMapName;
        model.Event_ClickGotoScene -= CloseView;
        // When no scene is running the menu goes home. Otherwise the view is being hidden by
        // CloseView in favour of the adventure map.
        if (model.scene == null || model.state == AdventureState.stoping)
        {
            menuView.GotoHome();
        }
    }

    private void OnDestroy()
    {
        cellList.Dispose();
    }

    private void UpdateView()
    {
        // Old previews are destroyed first, so repeated data events do not stack duplicate heroes
        // in roleBox.
        for (int i = 0; i < roleList.Length; i++)
        {
            if (roleList[i] != null)
            {
                Destroy(roleList[i]);
                roleList[i] = null;
            }
        }

        // Every slot starts as filled ("离队", leave team), and empty slots are switched back to the
        // pick-a-hero arrow below.
        addRoleArrow_1.SetActive(false);
        addRoleArrow_2.SetActive(false);
        addRoleArrow_3.SetActive(false);
        button1Lable.text = "离队";
        button2Lable.text = "离队";
        button3Lable.text = "离队";

        for (int i = 0; i < model.heroList.Length; i++)
        {
            if (model.heroList[i] != null)
            {
                // Slots are spaced 190 apart from right to left: slot 0 at x 208, slot 1 at 18,
                // slot 2 at -172, all at y 244. heroList must not be longer than roleList's three
                // entries.
                roleList[i] = CreateRole(model.heroList[i].basic.bodyid, 208 - i * 190, 244);
            }
            else
            {
                switch (i)
                {
                    case 0:
                        addRoleArrow_1.SetActive(true);
                        button1Lable.text = "选择英雄";
                        break;
                    case 1:
                        addRoleArrow_2.SetActive(true);
                        button2Lable.text = "选择英雄";
                        break;
                    case 2:
                        addRoleArrow_3.SetActive(true);
                        button3Lable.text = "选择英雄";
                        break;
                    default:

                        break;
                }
            }
        }

        towerBtn.SetActive(Singleton<OpenModel>.Instance.towerIsOpen);
        pkBtn.SetActive(Singleton<OpenModel>.Instance.pkIsOpen);
    }

    private void UpdateMapName(AdventureState newState)
    {
        // A null scene or the stopping state shows the resting text ("休息中") instead of a scene
        // name.
        if (model.scene == null || newState == AdventureState.stoping)
        {
            TeamNumTxt.text = "休息中";
            return;
        }
        TeamNumTxt.text = "正在 " + model.scene.basic.name + " 探险中";
    }

    /// <summary>
    /// Loads the hero prefab under roleBox and hides its "Hp" child, so the prefab must contain a
    /// child with that name.
    /// </summary>
    GameObject CreateRole(string name, float x, float y)
    {
        GameObject obj = Singleton<ResourceManager>.Instance.Load(ResourceType.Role, name, roleBox);
        obj.transform.localPosition = new Vector3(x, y);
        obj.transform.Find("Hp").gameObject.SetActive(false);
        return obj;
    }

    private void UpdateMapView()
    {
        // The list is cleared and fully rebuilt, so calling this again does not duplicate entries.
        cellList.Clear();

        foreach (SceneVo vo in Singleton<SceneModel>.Instance.list)
        {
            MapItem item = cellList.CreateItem(mapItemLayout1);
            item.SetData(vo);
            item.Event_OnClick += MapItemOnClick;
        }

        //离线挂机项
        if (Singleton<AutoModel>.Instance.list.Count > 0)
        {
            autoGotItem.SetActive(true);
        }
        else
        {
            autoGotItem.SetActive(false);
        }
        //水晶BOSS
        if (Singleton<OpenModel>.Instance.crysIsOpen)
        {
            // The crystal boss entry is added after the regular maps and uses the same click
            // handler.
            MapItem item = cellList.CreateItem(mapItemLayout1);
            item.SetData(Singleton<CrysBossModel>.Instance.crysScene);
            item.Event_OnClick += MapItemOnClick;
        }
    }

    public void AutoGotClick()
    {
        Singleton<AutoModel>.Instance.GetDropsAllMap();
    }

    private void MapItemOnClick(SceneVo svo)
    {
        // At least one hero is required. Otherwise a message asks the player to add one and
        // nothing else happens.
        if (model.HeroNum() == 0)
        {
            MessageModel.Show("请选择英雄加入探险队");
            return;
        }

        MessageModel.SystemShow("进入 " + svo.basic.name + " 探险");
        // Enters the chosen scene first, then notifies the model. The view itself closes when the
        // model raises Event_ClickGotoScene, which is bound to CloseView.
        model.IntoScene(svo);

        Singleton<AdventureModel>.Instance.ClickGotoScene();
        SoundBase.Instance.viewType = CUR_VIEW_TYPE.adventure;
        MusicBase.Instance.PlaySound(MusicBase.Instance.adventure);
        GuideHelps(4);
    }

    private void CloseView()
    {
        gameObject.SetActive(false);
        CurrentAdventureView().SetActive(true);
    }


    public void OnClickStart(int index)
    {

    }


    /// <summary>
    /// pos is 1-based (1 to 3) and maps to heroList[pos - 1]. An empty slot opens hero selection
    /// and adds the picked hero with HeroJoinToTeam(hvo, 1, pos). A filled slot calls
    /// HeroJoinToTeam(vo, 0, 0), the button labelled leave team.
    /// </summary>
    public void OnClickAddRole(int pos)
    {
        HeroVo vo = model.heroList[pos - 1];
        if (vo == null)
        {
            SelectHeroView.Instance.Event_SelectItem += (HeroVo hvo) =>
            {
                if (hvo != null)
                {
                    Singleton<HeroModel>.Instance.HeroJoinToTeam(hvo,1,pos);
                }
            };
            SelectHeroView.Instance.OpenView();
            return;
        } 
        Singleton<HeroModel>.Instance.HeroJoinToTeam(vo,0,0);
    }

    GameObject CurrentAdventureView()
    {
        return adventureMap_1;
    }

    public void OnClickHelp()
    {
        HelpTip.Instance.Show("探险说明",
"1.探险队至少加入一个英雄才能进行探险。\n" +
"2.点击探险地图的“前往”按钮进入该地图探险。\n" +
"3.探险会遇到怪物，战胜怪物可获得材料奖励。\n" +
"4.完成主线任务可以开启新的探险地图。\n" +
"5.完成主线任务可以提升探险地图为自动探险模式，每次战斗结束后会自动继续探险。\n" +
"6.完成主线任务可以提升探险地图为离线挂机模式，每隔一段时间可领取该地图的离线挂机奖励。\n" +
"7.注意：离线挂机临时保存的材料数量上限是200，累积到上限后必须领取了才能继续获得材料。\n" +
"8.进入战斗后，会复制英雄的属性进入战场，战斗结束前对英雄进行装备、技能等方式调整属性都不会影响当前的战斗属性。");
    }

    /// <summary>
    /// Guide steps advance only while the adventure-start guide is active: step 1 on enable and
    /// step 4 after a map is chosen.
    /// </summary>
    private void GuideHelps(int step)
    {
        if (!Singleton<StoryModel>.Instance.IsGuiding(GUIDE_TYPE.adventrueStartGuide))
            return;

        Singleton<StoryModel>.Instance.FinishStep(step);
    }
}
