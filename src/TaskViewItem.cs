/*
 * Shows one task as a list row. SetData stores a TaskVo and calls UpdateView, which fills in the
 * name, the description, one progress line per condition, goods cells and the reward text. It
 * enables the submit button only when every counted condition is met. While enabled, the item
 * listens to the task model's change event and redraws only when the changed task is the one it
 * shows. OnClick submits the task and then drives the story guide, and the ICellList members let a
 * list container hide or destroy the row.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskViewItem : MonoBehaviour, ICellList {

    /// <summary>
    /// The task shown here. It stays null until SetData and is cleared on destroy, and while it is
    /// null UpdateView and OnClick do nothing.
    /// </summary>
    private TaskVo vo;
    public Text nameText;
    public Text contentText;
    public Text rewardText;
    public Button btn;
    public GameObject box;
    public GameObject mainBg;
    public GameObject sideBg;

    /// <summary>
    /// Recomputed by every UpdateView and copied to btn.interactable, so the submit button follows
    /// the latest progress.
    /// </summary>
    public bool taskok;     //任务是否已经完成

    /// <summary>
    /// Holds the goods cells built under box for make and sell conditions. UpdateView clears it
    /// first so redraws don't stack cells, and OnDestroy disposes it.
    /// </summary>
    private CellList<CellShow> cellList = new CellList<CellShow>(ResourceType.Bag, "Cell_Show");

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable means a hidden item ignores task changes,
    /// and a disabled item leaves no handler on the model.
    /// </summary>
    void OnEnable() {
        Singleton<TaskModel>.Instance.Event_TaskChange += TaskChange;
    }

    void OnDisable() {
        Singleton<TaskModel>.Instance.Event_TaskChange -= TaskChange;
    }

    void OnDestroy() {
        vo = null;
        cellList.Dispose();
    }

    /// <summary>
    /// Tasks other than the one shown are ignored, so only the affected row redraws.
    /// </summary>
    void TaskChange(TaskVo data) {
        if (data == vo) {
            UpdateView();
        }
    }

    /// <summary>
    /// 更新显示
    /// </summary>
    public void UpdateView() {
        if (vo != null) {
            cellList.Clear();
            nameText.text = vo.basic.name;
            // The description is reset on each redraw, so the progress lines appended to it
            // further down replace the old ones instead of piling up.
            contentText.text = vo.basic.describe;
            string _cont = "\n";
            int _num;
            // Starts true and is ANDed once per condition. Accompany conditions and unlisted types
            // leave it unchanged, so a task made only of those is submittable.
            taskok = true;
            foreach (var item in vo.condList) {
                string _mes = "";
                switch (item.basic.type) {
                    case TASK_COND_TYPE.accompany:  //同行武将
                        break;
                    case TASK_COND_TYPE.kill:   //击败怪物
                        // Progress is capped at the goal for display: killnum 7 with condnum 5
                        // gives _num 5 and shows "(5/5)".
                        _num = item.killnum > item.basic.condnum ? item.basic.condnum : item.killnum;
                        _mes = "击败 " + Singleton<Data_Monster>.Instance.GetName(item.basic.condid) + "(" + _num + "/" + item.basic.condnum + ")";
                        taskok = taskok && (_num >= item.basic.condnum);
                        break;
                    case TASK_COND_TYPE.make:    //制造物品
                        _num = item.killnum > item.basic.condnum ? item.basic.condnum : item.killnum;
                        _mes = "制造" + Singleton<Data_Goods>.Instance.GetName(item.basic.condid) + "(" + _num + "/" + item.basic.condnum + ")";

                        taskok = taskok && (_num >= item.basic.condnum);

                        // Make and sell conditions also add a goods cell under box that shows the
                        // goal and the capped progress.
                        CellShow _goodsCS = cellList.CreateItem(box);
                        _goodsCS.SetData(new GoodsVo(item.basic.condid, 0));
                        _goodsCS.SetNum(item.basic.condnum, _num);
                        break;
                    case TASK_COND_TYPE.sell:   //售出物品
                        _num = item.killnum > item.basic.condnum ? item.basic.condnum : item.killnum;
                        _mes = Singleton<Data_Goods>.Instance.GetName(item.basic.condid) + "(" + _num + "/" + item.basic.condnum + ")";
                        _mes = item.basic.condnum + "件" + _mes;

                        taskok = taskok && (_num >= item.basic.condnum);

                        CellShow _sellCS = cellList.CreateItem(box);
                        _sellCS.SetData(new GoodsVo(item.basic.condid, 0));
                        _sellCS.SetNum(item.basic.condnum, _num);
                        break;
                    case TASK_COND_TYPE.mapLv:     //挑战地图
                        _num = item.killnum > item.basic.condnum ? item.basic.condnum : item.killnum;
                        _mes = "挑战 " + Singleton<Data_Scene>.Instance.GetName(item.basic.condid) + " 达到 " + item.basic.condnum + " 层(" + _num + "/" + item.basic.condnum + ")";

                        taskok = taskok && (_num >= item.basic.condnum);
                        break;
                    case TASK_COND_TYPE.make_wp:
                    case TASK_COND_TYPE.make_df:     //制造装备
                    case TASK_COND_TYPE.make_jw:
                    case TASK_COND_TYPE.sell_any:     //售出任意物品
                    case TASK_COND_TYPE.order:     //完成订单
                    case TASK_COND_TYPE.auto:     //自动制造
                    case TASK_COND_TYPE.boss:   //击杀boss
                    case TASK_COND_TYPE.rank:    //竞技榜单名次
                    case TASK_COND_TYPE.adv:    //历险
                    case TASK_COND_TYPE.box:    //挣脱历险
                        _num = item.killnum > item.basic.condnum ? item.basic.condnum : item.killnum;
                        _mes = "当前完成进度(" + _num + "/" + item.basic.condnum + ")";

                        taskok = taskok && (_num >= item.basic.condnum);
                        break;
                    default:
                        break;
                }

                // The colour is chosen from the raw count, which reaches the goal exactly when the
                // capped count does, so it agrees with taskok. Conditions that build no message
                // still add an empty coloured line.
                if (item.killnum >= item.basic.condnum) {
                    _cont = _cont + "<color='#00ff00'>" + _mes + "</color>\n";
                }
                else {
                    _cont = _cont + "<color='#ff0000'>" + _mes + "</color>\n";
                }
            }

            btn.interactable = taskok;

            contentText.text += _cont;

            string _str = "任务奖励：\n";
            // For daily tasks the newline after the heading is dropped, so the first reward sits
            // on the same line.
            if (vo.basic.type == TASK_TYPE.daily) {
                _str = "任务奖励：";
            }
            if (vo.basic.gold > 0) {
                _str += "    金币 +" + vo.basic.gold;
            }
            if (vo.basic.prestige > 0) {
                _str += "    声望 +" + vo.basic.prestige;
            }
            if (vo.basic.gemstone > 0) {
                _str += "    钻石 +" + vo.basic.gemstone;
            }
            if (vo.basic.hero > 0) {
                string _nam = Singleton<Data_Hero>.Instance.GetName(vo.basic.hero);
                _str +="\n    获得新的英雄 <b>【" + _nam + "】</b>";
            }
            if (vo.basic.open_scene_state != null) {
                foreach (var item in vo.basic.open_scene_state) {
					_str +="\n    " + Singleton<Data_Scene>.Instance.GetName(item.id)+ " 开启 " + SceneVo.StateName(item.state);
                }
            }

            // Shows the level after the upgrade: a building at lev 3 with upBLevel 1 reads Lv.4.
            // Nothing is added if the building lookup returns null.
            if (vo.basic.upBLevel > 0) {
                BuildingVo _bvo = Singleton<ForgeModel>.Instance.Building(vo.basic.upBType);
                if (_bvo != null) {
                    _str += "\n    升级建筑 " + _bvo.name + "Lv." + (_bvo.lev + vo.basic.upBLevel);
                }
            }
            if (vo.basic.stuff != null) {
                foreach (var item in vo.basic.stuff) {
                    _str += "\n    " + Singleton<Data_Material>.Instance.GetName(item.id) + " +" + item.num;
                }
            }

            if (vo.basic.open != OPEN_TYPE.DEFAULT) {
                _str += "\n    开启 <b>【" + OpenModel.GetName(vo.basic.open) + "】</b>";
            }

            rewardText.text = _str;
            // Exactly one of the two backgrounds is active: main tasks use mainBg and every other
            // type uses sideBg.
            mainBg.SetActive(vo.basic.type == TASK_TYPE.main);
            sideBg.SetActive(vo.basic.type != TASK_TYPE.main);
        }
    }

    /// <summary>
    /// 引导调用
    /// </summary>
    /// <param name="step"></param>
    void GuideHelps(int step) {
        // Guide steps advance only while the task-finish guide is running, so clicks outside that
        // guide leave the story state alone.
        if (!Singleton<StoryModel>.Instance.IsGuiding(GUIDE_TYPE.taskFinishGuide)) {
            return;
        }
        Singleton<StoryModel>.Instance.FinishStep(step);
    }

    public void SetData(TaskVo data) {
        vo = data;
        UpdateView();
    }

    public TaskVo GetData() {
        return vo;
    }

    public void OnClick() {
        if (vo != null) {
            // The task is submitted first. After that, id 202 sends the player home and triggers
            // the upLevelForge guide, and any other id finishes guide step 3.
            Singleton<TaskModel>.Instance.SubmitTask(vo);
            if (vo.basic.id == 202) {
                Singleton<TaskModel>.Instance.BackHome();
                Singleton<StoryModel>.Instance.TriggerGuide(GUIDE_TYPE.upLevelForge);
            }
            else {
                GuideHelps(3);
            }
        }
    }

    // 是否隐藏
    // 改写 SetActive跨度过大
    protected bool isHide = false;
    /// <summary>
    /// Setting true deactivates the GameObject and setting false reactivates it, so the flag
    /// matches the active state whenever it is changed through this property.
    /// </summary>
    public bool IsHide {
        get {
            return isHide;
        }
        set {
            isHide = value;
            this.gameObject.SetActive(!isHide);
        }
    }

    /// <summary>
    /// Removes the whole row's GameObject, not just this component.
    /// </summary>
    public void Dispose() {
        Object.Destroy(this.gameObject);
    }

    /// <summary>
    /// Explicit implementation that gives code holding only an ICellList access to this component's
    /// GameObject.
    /// </summary>
    GameObject ICellList.gameObject {
        get {
            return this.gameObject;
        }
    }
}
