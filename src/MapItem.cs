/*
 * Shows one scene as a list cell, with an icon, a name, an action button label and a row of drop
 * slots. SetData stores the scene and calls UpdateView. UpdateView fetches the scene's offline
 * idle record from `AutoModel` and shows that record's collected drops and exp, or else the
 * scene's basic drop list. While enabled, the cell refreshes its countdown text each second and
 * redraws when `AutoModel` or `SceneModel` report a change for its own scene id. Clicks either
 * start the special boss challenge or raise Event_OnClick, and setting IsHide clears the cell and
 * deactivates it.
 */
using UnityEngine;
using LitJson;
using UnityEngine.UI;

public class MapItem : MonoBehaviour, ICellList
{
    //地图
    private SceneVo vo;
    /// <summary>
    /// Refetched on each UpdateView; null when the scene has no idle record, which switches the
    /// drop display and hides the fast button.
    /// </summary>
    private AutoVo avo;

    public Image pic;    //图标
    public Text txt;     //文字
    public Button btn;   //按钮

    public Text btntxt; //按钮文字
    public ShowStuff[] dropsList; //显示装备列表


    public Button gbtn;
    public GameObject newTip;
    public Button fastBtn;
    public event EventType<SceneVo> Event_OnClick;

    /// <summary>
    /// Cached so ShowTime, run every second, can rebuild the text without reading vo.
    /// </summary>
    private string sceneName = "";

    protected bool isHide = false;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void ShowTime()
    {
        if (avo != null)
        {
            // Remaining time until nextTime; for example, nextTime 1000 with now 940 shows 60
            // through TimeShow. A negative value falls back to the plain name.
            long st = avo.nextTime - TimerModel.NowTime();

            if (st >= 0)
            {
                txt.text = "<color='#00ff00'>" + sceneName + "（离线挂机中 " + TimerModel.TimeShow(st) + "）</color>";
                // 倒计时计时器

                return;
            }
        }
        txt.text = sceneName;
    }

    private void OnEnable()
    {
        Singleton<TimerModel>.Instance.Event_ScendChange += ShowTime;
        Singleton<AutoModel>.Instance.Event_OneDataChange += DataChange;
        Singleton<SceneModel>.Instance.Event_SceneDataChange += SceneDataChange;
        // Redraws on enable because changes made while disabled were not received.
        UpdateView();
    }

    private void OnDisable()
    {
        Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
        Singleton<AutoModel>.Instance.Event_OneDataChange -= DataChange;
        Singleton<SceneModel>.Instance.Event_SceneDataChange -= SceneDataChange;
    }

    private void OnDestroy()
    {
        Event_OnClick = null;
        vo = null;
    }

    //自动挂机管理器的属性发生变化
    private void DataChange(AutoVo data)
    {
        if (data != null)
        {
            // The events carry records for any scene, so only a matching id triggers a redraw.
            if (avo != null && data.scene_id == avo.scene_id)
            {
                UpdateView();
            }
        }
    }

    //地图管理器的属性发生变化
    private void SceneDataChange(SceneVo data)
    {
        if (data != null)
        {
            if (vo != null && data.id == vo.id)
            {
                UpdateView();
            }
        }
    }

    private void CleanItemList()
    {
        if (dropsList != null)
        {

            for (int j = 0; j < dropsList.Length; j++)
            {
                dropsList[j].SetActive(false);
            }
        }
    }

    public void UpdateView()
    {
        // Hides every slot first so that slots filled by a longer earlier list don't stay visible.
        CleanItemList();

        // Without an icon reference the whole view is left untouched.
        if (pic != null)
        {
            int drops = 0;

            if (vo != null)
            {
                avo = Singleton<AutoModel>.Instance.GetData(vo.id);

                pic.sprite = Resources.Load("Map/Mini/" + vo.basic.miniMap, typeof(Sprite)) as Sprite;

                sceneName = vo.basic.name;

                ShowTime();

                newTip.SetActive(vo.isNew);
                //最大副本
                if (vo.id == CrysBossModel.SCENE_ID)
                {
                    btntxt.text = "挑战";
                    // Kills shown as crysLevel - 1; for example, crysLevel 4 shows 3 of MAX_LEVEL.
                    txt.text = string.Format("<color='#00ff00'>{0}（已经击杀{1}/{2}个BOSS）</color>", sceneName, Singleton<CrysBossModel>.Instance.crysLevel - 1, CrysBossModel.MAX_LEVEL);
                }
                else
                {
                    // State 3 or more shows a green auto label, state 2 a plain auto label, and
                    // lower states a go label.
                    if (vo.state >= 3)
                    {
                        btntxt.text = "<color='#00ff00'>自动</color>";
                    }
                    else if (vo.state >= 2)
                    {
                        btntxt.text = "自动";
                    }
                    else
                    {
                        btntxt.text = "前往";
                    }
                }


                if (avo != null) //还存在这个地图的时候
                {
                    int j = 0;
                    // Bounded by both lengths, so drops beyond the number of slots are not shown.
                    for (; j < avo.AllDrop.Count && j < dropsList.Length; j++)
                    {
                        MaterialVo item = avo.AllDrop[j];

                        ShowStuff grid = dropsList[j];
                        // The slot gets the item with count 1, and the real count is written as
                        // text; counts of 200 or more show in red.
                        grid.SetData(new MaterialVo(item.id, 1));
                        grid.SetCenterNum(item.num);
                        if (item.num >= 200)
                        {
                            grid.num.text = "<color='#ff0000'>" + item.num + "</color>";
                        }
                        else
                        {
                            grid.num.text = item.num.ToString();
                        }

                        grid.SetActive(true);

                        drops += item.num;
                    }

                    // The first free slot after the drops shows material id 7 with the record's
                    // exp shortened; no slot is left when the drops fill every slot.
                    if (j < dropsList.Length)
                    {
                        ShowStuff grid = dropsList[j];
                        grid.SetData(new MaterialVo(7, 1));
                        grid.num.text = NumberUtil.ShortKMG(avo.exp);
                        grid.SetActive(true);
                    }

                    fastBtn.gameObject.SetActive(true);
                }
                else
                {
                    if (vo.basic.drops != null)
                    {
                        for (int j = 0; j < vo.basic.drops.Length && j < dropsList.Length; j++)
                        {
                            ShowStuff grid = dropsList[j];
                            grid.SetData(new MaterialVo(vo.basic.drops[j], 1));
                            grid.SetActive(true);
                        }
                    }
                    fastBtn.gameObject.SetActive(false);
                }
            }
            else
            {
                // An icon reference with no scene only clears the text.
                txt.text = "";
            }
        }
    }

    public void SetData(SceneVo data)
    {
        vo = data;
        UpdateView();
    }

    public SceneVo GetData()
    {
        return vo;
    }

    public void OnClick()
    {
        // Nothing happens without a listener, even for the special scene; isNew is cleared but
        // newTip changes only on the next UpdateView.
        if (vo != null && Event_OnClick != null)
        {
            if (vo.id == CrysBossModel.SCENE_ID)
            {
                //半段最大副本
                Singleton<CrysBossModel>.Instance.StartChallenge();
            }
            else
            {
                Event_OnClick(vo);
            }

            vo.isNew = false;
        }
    }

    public void OnClickBtn()
    {
        if (avo != null)
        {
            Singleton<AutoModel>.Instance.GetDrops(avo);
        }
    }

    /// <summary>
    /// 快速进入
    /// </summary>
    public void OnFastClick()
    {
        // Asks AutoModel for the record again instead of using the cached avo.
        Singleton<AutoModel>.Instance.OpenFastTip(Singleton<AutoModel>.Instance.GetData(vo.id));
    }

    public bool IsHide
    {
        get { return isHide; }
        set
        {
            isHide = value;

            //释放
            if (value)
            {
                // Drops listeners and the scene so a recycled cell starts empty; the SetActive
                // below then runs OnDisable, which unsubscribes.
                Event_OnClick = null;
                vo = null;
            }

            gameObject.SetActive(!isHide);
        }
    }

    //销毁
    public void Dispose()
    {
        Destroy(gameObject);
    }
}
