/*
 * List cell for one offline-idle map. It shows the map's mini image and name, a countdown, the
 * materials collected so far with a collect button, and the heroes in its team slots. TimerModel's
 * per-second tick updates the text. AutoAdventureModel changes for the same scene_team_id trigger
 * a full redraw. Slot buttons add or remove heroes and the collect button claims drops, all
 * through AutoAdventureModel. As an ICellList, hiding the cell unbinds its data and Dispose
 * destroys it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AutoMapItem : MonoBehaviour, ICellList
{
    AutoAdventureVo vo;
    public Image pic;
    public Text txt;
    public Button btn;
    public GameObject box;
    public GameObject[] rolebox;

    public Button[] addbtn;
    public Text[] addbtntxt;

    CellList<CellShow> cellList = new CellList<CellShow>(ResourceType.Bag, "Cell_Show");
    List<RoleMono> heroList = new List<RoleMono>();

    private void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Appends the countdown only while the task is on and nextTime has not passed. For example,
    /// nextTime 90 seconds ahead shows the name plus 90 seconds; a past nextTime shows the name
    /// alone. The name comes from the last UpdateView and is empty before the first.
    /// </summary>
    private void ShowTime()
    {
        if (vo != null && vo.state == AutoAdventureState.on)
        {
            long times = vo.nextTime - TimerModel.NowTime();
            if (times >= 0)
            {
                txt.text =sceneName + "(效率:一般)\n" +"离线挂机中 " + TimerModel.TimeShow(times);//倒计时
                return;
            }
        }
        txt.text = sceneName;
    }

    protected bool isHide;

    private void OnEnable()
    {
        Singleton<TimerModel>.Instance.Event_ScendChange += ShowTime;
        Singleton<AutoAdventureModel>.Instance.Event_OneDataChange += DataChange;
        UpdateView();
    }

    private void OnDisable()
    {   
        Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
        Singleton<AutoAdventureModel>.Instance.Event_OneDataChange -= DataChange;
    }

    private void OnDestroy()
    {
        vo = null;
        cellList.Dispose();
    }

    private void DataChange(AutoAdventureVo data)
    {
        // Changes for other maps, or arriving while this cell has no data, are ignored.
        if (data!=null && vo!=null&& data.scene_team_id   ==   vo.scene_team_id ) //为空的情况
        {
            UpdateView();
        }
    }
    string sceneName = "";
    public void UpdateView()
    {
        cellList.Clear();
        if (vo != null)
        {
            int num = 0;
            SceneVo sv = Singleton<SceneModel>.Instance.GetData(vo.scene_team_id);
            // Resources.Load with an as-cast leaves the sprite null if no mini map exists at that
            // path.
            pic.sprite = Resources.Load("Map/Mini/" + sv.basic.miniMap, typeof(Sprite)) as Sprite;
          
            sceneName = sv.basic.name;

            // One cell per drop with its count. The summed counts decide the collect button: drops
            // of 3 and 0 give 3, which shows it, while all zero hides it.
            foreach (MaterialVo ro in vo.AllDrop)
            {
                CellShow item = cellList.CreateItem(box);
                item.SetData(ro);
                item.SetCenterNum( ro.num);
                num += ro.num;
            }

            if (num >  0)
            {
                btn.gameObject.SetActive(true);
            }
            else
            {
                btn.gameObject.SetActive(false);
            }

            UpdateRoleView();
        }
    }

    /// <summary>
    /// Slots are filled up to the shorter of the team array and rolebox. A hero slot gets "离开"
    /// (leave) and an empty slot "加入" (join). A null or empty team returns after clearing, leaving
    /// the labels as they were.
    /// </summary>
    public void UpdateRoleView()
    {
        CleanRoles();
        HeroVo[] list = Singleton<HeroModel>.Instance.GetHeroTeam(vo.scene_team_id);
        if (list == null || list.Length == 0) return;

        for (int i = 0; i < list.Length && i < rolebox.Length; i++)
        {
            if (list[i]!=null)
            {
                RoleMono role = CreateRole(rolebox[i], list[i].basic.bodyid);
                heroList.Add(role);
                addbtntxt[i].text = "离开";
            }
            else
            {
                addbtntxt[i].text = "加入";
            } 
        }
    }

    private void CleanRoles()
    {
        foreach (RoleMono role in heroList)
        {
            Destroy(role.gameObject);
        }
        heroList.Clear();
    }

    /// <summary>
    /// Places the hero at its slot box's origin and hides its "Hp" child. The RoleMono is returned
    /// so CleanRoles can destroy it later.
    /// </summary>
    private RoleMono CreateRole(GameObject roleBox,string name)
    {
        GameObject obj = Singleton<ResourceManager>.Instance.Load(ResourceType.Role, name, roleBox);
        obj.transform.localPosition = new Vector3(0, 0);
        obj.transform.Find("Hp").gameObject.SetActive(false);  

        return obj.transform.GetComponent<RoleMono>();
    }

    public void SetData(AutoAdventureVo data)
    {
        vo = data;
        UpdateView();
    }

    public AutoAdventureVo GetData()
    {
        return vo;
    }

    public void OnClickBtn()
    {
        if (vo != null)
        {
            Singleton<AutoAdventureModel>.Instance.GetDrops(vo);
        }
    }

    /// <summary>
    /// pos is passed unchanged to the team lookup and to HeroInTeam. An empty slot opens hero
    /// selection, and a filled one removes that hero from the team.
    /// </summary>
    public void OnClickRoleBtn(int pos)
    {
        if (vo != null)
        {
            HeroVo hero = Singleton<HeroModel>.Instance.GetHeroTeammate(vo.scene_team_id, pos);//调取方法
            if (hero == null)
            {
                SelectHeroView.Instance.Event_SelectItem += (HeroVo newVo) =>
                {
                    if (newVo != null)
                    {
                        Singleton<AutoAdventureModel>.Instance.HeroInTeam(vo, newVo, pos);
                    }
                };
                SelectHeroView.Instance.OpenView();
            }
            else
            {
                Singleton<AutoAdventureModel>.Instance.HeroOutTeam(vo, hero);//外出队伍
            }
        }
    }

    /// <summary>
    /// Hiding clears vo, so later tick, data and click handlers find no data and do nothing.
    /// </summary>
    public bool IsHide
    {
        get { return isHide; }
        set
        {
            isHide = value;
            if (value)
            {
                vo = null;
            }
            gameObject.SetActive(!isHide);
        }
    }

    /// <summary>
    /// Destroying the GameObject also runs OnDestroy, which releases the drop cells.
    /// </summary>
    public void Dispose()
    {
        Destroy(gameObject);
    }

}
