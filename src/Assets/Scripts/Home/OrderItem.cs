/*
 * Renders one order row in the order list. Each row is either locked, with a once-per-second
 * countdown to its refresh time, or open, showing required items with owned counts plus the gold
 * and prestige rewards. UpdateView picks the mode from the order's time. It subscribes ShowTime to
 * TimerModel's per-second event while locked, and ShowTime unsubscribes and calls UpdateView again
 * once the time passes, which flips the row to open. The row also submits or rejects its order
 * through OrderModel, and it implements ICellList so a CellList can create, hide and dispose it.
 */
using UnityEngine;
using UnityEngine.UI;

public class OrderItem : MonoBehaviour, ICellList
{
    public Text nameTxt;
    public Text goldText;
    public Text prestigeText;
    public CellShow[] equipList;
    public NPCHead npc;
    public GameObject lockBg;
    public Text timeText;

    OrderModel model = Singleton<OrderModel>.Instance;
    private OrderEquipVo vo;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// A delta of exactly 0 still shows a countdown. Only when delta turns negative is the timer
    /// handler removed and the row redrawn; by then vo.time is before now, so UpdateView takes the
    /// open branch.
    /// </summary>
    private void ShowTime()
    {
        if (vo != null)
        {
            long delta = vo.time - TimerModel.NowTime();
            if (delta >= 0)
                timeText.text = TimerModel.TimeShow(delta) + "后刷新订单";
            else
            {
                Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
                timeText.text = "";
                UpdateView();
            }
        }
    }

    private void OnEnable()
    {
    }

    /// <summary>
    /// Removing the handler on disable stops the countdown for hidden rows; UpdateView adds it back
    /// on the next refresh.
    /// </summary>
    private void OnDisable()
    {
        Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
    }

    private void OnDestroy()
    {
        vo = null;
    }

    private void CleanCellList()
    {
        foreach (var cell in equipList)
        {
            cell.SetActive(false);
        }
    }

    /// <summary>
    /// All item cells are cleared first, so a null order or a locked order shows no items.
    /// </summary>
    public void UpdateView()
    {
        CleanCellList();
        if (vo == null)
        {
            return;
        }
        var nowTime = TimerModel.NowTime();
        if (vo.time > nowTime)
        {
            // Removing the handler before adding it keeps ShowTime from being subscribed twice
            // when UpdateView runs again while still locked.
            Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
            Singleton<TimerModel>.Instance.Event_ScendChange += ShowTime;
            ShowTime();
            lockBg.SetActive(true);
            return;
        }
        lockBg.SetActive(false);
        npc.SetData(vo);
        // Stops at the shorter of the required-items list and the available cells, and null
        // entries leave their cell hidden. Each cell shows the required count next to the count
        // currently in the bag.
        for (int i = 0; i < vo.stuffList.Length && i < equipList.Length; i++)
        {
            var stuff = vo.stuffList[i];
            if (stuff != null)
            {
                CellShow cell = equipList[i];
                var goodsvo = new GoodsVo(stuff.id, 0);
                cell.SetData(goodsvo);
                cell.SetNum(stuff.num, Singleton<BagModel>.Instance.GetGoodsNum(stuff.id),goodsvo.basicData.name+"\n");
                cell.SetActive(true);
            }
        }
        // Any extra gold from AwardGold is shown apart from the base price; for example, price 100
        // with a bonus of 20 shows "100 + 20", and a bonus of 0 shows "100".
        int plus = Singleton<OrderModel>.Instance.AwardGold(vo.price);
        if (plus > 0)
        {
            goldText.text = vo.price + " + " + plus;
        }
        else
        {
            goldText.text = vo.price + "";
        }
        prestigeText.text = vo.prestige + "";
    }

    public void SetData(OrderEquipVo data)
    {
        this.vo = data;
        UpdateView();
    }

    public OrderEquipVo GetData()
    {
        return vo;
    }

    public void OnSubmitClick()
    {
        if (vo == null)
            return;
        // The message reports base price plus bonus, for example 100 + 20 = 120 gold. A false
        // result from SubmitOrderGoods is reported as missing equipment.
        int plus = vo.price + Singleton<OrderModel>.Instance.AwardGold(vo.price);
        int pre = vo.prestige;
        if (Singleton<OrderModel>.Instance.SubmitOrderGoods(vo))
        {
            MessageModel.Show("订单提交成功，获得" + plus + "金币，" + pre + "声望");
        }
        else
        {
            MessageModel.Show("缺少需求的装备！");
        }
    }

    /// <summary>
    /// The order is removed only if the alert's OK is clicked, and only if this row still holds an
    /// order at that point.
    /// </summary>
    public void OnDelClick()
    {
        Alert.Instance.Event_OnClickOk += DelOrder;
        Alert.Instance.Show("确定要拒绝该订单吗？", "是", "否");
    }

    private void DelOrder()
    {
        if (vo != null)
            model.RemoveData(vo);
    }

    /// <summary>
    /// Setting IsHide also toggles the GameObject, so a hidden row is inactive and its OnDisable
    /// removes the countdown handler.
    /// </summary>
    protected bool isHide = false;
    public bool IsHide
    {
        get
        {
            return isHide;
        }
        set
        {
            isHide = value;
            gameObject.SetActive(!isHide);
        }
    }

    public void Dispose()
    {
        Destroy(gameObject);
    }

    GameObject ICellList.gameObject
    {
        get
        {
            return gameObject;
        }
    }
}
