/*
 * Keeps a list of equipment orders, each from a different id in npcList and asking for two or
 * three forged items. An order can be submitted once its ready time has passed. The order
 * building's level sets how many orders fit and the gold bonus rate, and this level data is
 * reloaded when ForgeModel reports a change to that building. A removal or a level change tops the
 * list back up with generated orders, and a submit checks the bag, takes the items, pays gold and
 * prestige, then refills. Changes are announced through Event_DataChange, and a per-second timer
 * shows a notice when an order's ready time arrives.
 */
using System.Collections.Generic;
using UnityEngine;

public class OrderModel : Singleton<OrderModel>
{
    public event EventType Event_DataChange;
    public List<OrderEquipVo> list = new List<OrderEquipVo>();
    public OrderBasic orderData = new OrderBasic();
    /// <summary>
    /// Npc ids an order can come from; RandomNpc only picks ids that no current order uses, and
    /// GetNpcName names these same ids.
    /// </summary>
    public static int[] npcList = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
    public OrderModel()
    {
        // Subscribes before the first load so later building upgrades reload orderData; the direct
        // call then loads the current level.
        Singleton<ForgeModel>.Instance.Event_DataChange += UpdateShopInfo;
        UpdateShopInfo(BUILDING_TYPE.order);
    }

    public void Init()
    {
        // Removing before adding keeps a single Timer subscription however many times Init or
        // SetList run.
        Singleton <TimerModel >.Instance.Event_ScendChange -= Timer;
        Singleton<TimerModel>.Instance.Event_ScendChange += Timer;
    }

    private void Dispatch(EventType handler)
    {
        if (handler != null)
            handler();
    }

    public void SetList(List<OrderEquipVo> dataList)
    {
        this.list = dataList;

        // Fills up to capacity before sorting, so generated orders are also placed by ready time,
        // earliest first.
        AddFullOrder();
        this.list.Sort((a, b) => {
            return a.time.CompareTo(b.time);
        });

        Dispatch(Event_DataChange);

        Singleton<TimerModel>.Instance.Event_ScendChange -= Timer;
        Singleton<TimerModel>.Instance.Event_ScendChange += Timer;
    }

    void UpdateShopInfo(BUILDING_TYPE type)
    {
        if (type != BUILDING_TYPE.order)
            return;
        BuildingVo bvo = Singleton<ForgeModel>.Instance.Building(type);
        if(bvo != null)
        {
            // An unchanged positive level means orderData is already current; a building at level
            // 0 always reloads.
            if (this.orderData != null && bvo.lev > 0 && this.orderData.lev == bvo.lev)
                return;

            this.orderData = Singleton <Data_Order >.Instance.Get(bvo.lev);
            this.AddFullOrder();
        }
        Dispatch(Event_DataChange);
    }

    void AddFullOrder()
    {
        // Each missing slot gets one attempt; if CreateOrder returns null or AddData rejects the
        // order (for example a repeated npcid), that slot stays empty until the next refill.
        for (int i = this.list.Count; i < this.orderData.num; i++)
        {
            this.AddData(CreateOrder(RandomNpc()));
        }
    }

    void Timer()
    {
        long time = TimerModel.NowTime();
        bool isTips = false;
        foreach(OrderEquipVo vo in list)
        {
            // Matches only the exact current time, so the notice shows in the tick where an
            // order's ready time is reached, not in later ticks.
            if(vo.time == time)
            {
                isTips = true;
                break;
            }
        }
        if (isTips)
            MessageModel.Show("装备订购有新的订单啦");
    }

    public bool IsFull()
    {
        return this.list.Count >= this.orderData.num;
    }

    public bool AddData(OrderEquipVo vo)
    {
        if (vo == null)
            return false;
        // Orders with no items are refused, and so is a second order from the same npcid, which
        // keeps npcid unique within the list.
        if (vo.stuffList == null || vo.stuffList.Length == 0)
            return false;
        

        foreach (OrderEquipVo tvo in list)
        {
            if (tvo == vo || tvo.npcid == vo.npcid)
                return false;
        }

        this.list.Add(vo);
        this.list.Sort((a, b) => {
            return a.time.CompareTo(b.time);
        });
        Dispatch(Event_DataChange);
        return true;
    }

    public void RemoveData(OrderEquipVo vo)
    {
        this.list.Remove(vo);
        // Removing an order frees its npc id and a slot, so a replacement order is generated
        // straight away.
        AddFullOrder();
        Dispatch(Event_DataChange);
    }

    public bool CheckData(int npcid)
    {
        foreach(OrderEquipVo vo in list)
        {
            if (vo.npcid == npcid)
                return true;
        }
        return false;
    }

    public bool CheckOrderGoods(OrderEquipVo vo)
    {
        // Starts true, so a null order or one with no item list counts as met; the first item the
        // bag lacks makes the result false.
        bool isMeet = true;
        if(vo != null && vo.stuffList != null)
        {
            foreach(StuffVo svo in vo.stuffList)
            {
                if (svo == null)
                    continue;
                isMeet = Singleton<BagModel>.Instance.CheckGoodsNum(svo.id, svo.num);
                if (!isMeet)
                    return isMeet;
            }
        }
        return isMeet;
    }

    public bool SubmitOrderGoods(OrderEquipVo vo)
    {
        // The order must be in the list, and its ready time must not be later than now.
        if (!this.list.Contains(vo))
            return false;


        long time = TimerModel.NowTime();
        if (vo.time > time)
            return false;

        bool isMeet = CheckOrderGoods(vo);
        if (vo != null && vo.stuffList != null)
        {
            if (isMeet)
            {
                foreach(StuffVo svo in vo.stuffList)
                {
                    if (svo == null)
                        continue;
                    // Items are taken one unit per DecGoodsNum call, so a StuffVo with num 2 calls
                    // it twice.
                    for (int i = 0; i < svo.num; i++)
                    {
                        Singleton<BagModel>.Instance.DecGoodsNum(svo.id);
                    }
                }
                // Pays the base price plus the level bonus; with price 105 and award 0.2 that is
                // 105 + 21 = 126 gold.
                Currency.AddGold(vo.price + AwardGold(vo.price));
                Currency.AddPrestige(vo.prestige);
                RemoveData(vo);

                Singleton<TaskModel>.Instance.DailyTaskCond(TASK_COND_TYPE.order);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The bonus is rounded down: an award of 0.15 on 50 gold gives floor(7.5) = 7.
    /// </summary>
    public int AwardGold(int gold)
    {
        return Mathf.FloorToInt(orderData.award * gold);
    }

    public void CreateBuildingOrder(int bigType)
    {
        AddData(CreateOrder(RandomNpc(), bigType));
    }

    /// <summary>
    /// The order's time starts at now and grows by each picked item's level times 30, so
    /// higher-level items push the ready time further out. A positive bigType fixes the item
    /// category; otherwise each item picks category 1, 2 or 3 at random. Returns null when every
    /// picked category list was empty.
    /// </summary>
    OrderEquipVo CreateOrder(int npcid, int bigType = 0)
    {
        OrderEquipVo evo = new OrderEquipVo();
        evo.npcid = npcid;
        evo.time = 0;
        evo.price = 0;
        evo.prestige = 0;
        
        int count = 0;

        // Integer Random.Range excludes its upper bound, so an order asks for 2 or 3 items.
        int num = Random.Range(2, 4);

        evo.time = TimerModel.NowTime();
        evo.stuffList = new StuffVo[num];
        for(int i = 0; i < num; i++)
        {
            int dnum = 1;
            int type;
            if(bigType > 0)
            {
                type = bigType;
            }
            else
            {
                type = 1 + Random.Range(0, 3);
            }
            // Categories 2 and 3 use their own lists; 1 and any other value use list1inLev.
            List<ForgeEquipVo> list = type == 2 ? Singleton<ForgeModel>.Instance.list2inLev: type == 3? Singleton<ForgeModel>.Instance.list3inLev: Singleton<ForgeModel>.Instance.list1inLev;
            
            if (list.Count > 0)
            {
                int index = Random.Range(0, list.Count);
                ForgeEquipVo fvo = list[index];


                StuffVo sVo = new StuffVo(fvo.id, dnum);
                // A repeated pick adds to the earlier entry and leaves this slot null, which is
                // why code reading stuffList skips null entries.
                for (int j = 0; j < i; j++)
                {
                    if(evo.stuffList[j] != null && evo.stuffList[j].id == sVo.id)
                    {
                        evo.stuffList[j].num += dnum;
                        sVo = null;
                        break;
                    }
                }
                if (sVo != null)
                    evo.stuffList[i] = sVo;

                GoodsBasic bg = Singleton<Data_Goods>.Instance.Get(fvo.id);
                // Each unit adds 2.5 times the base price, rounded: basicPrice 40 adds 100 gold, 4
                // prestige (40 / 10 with integer division) and, for a level 3 item, 90 to the
                // ready time.
                evo.price += Mathf.RoundToInt(bg.basicPrice * dnum * 2.5f);
                evo.prestige += EquipPrestige(bg) * dnum;
                evo.time += EquipLvTime(bg);
                count += dnum;
            }
        }
        if (count == 0)
            return null;
        return evo;
    }

    public static int EquipPrestige(GoodsBasic bg)
    {
        return bg.basicPrice / 10;
    }

    public static int EquipLvTime(GoodsBasic bg)
    {
        if(bg != null)
        {
            return bg.level * 30;
        }
        return 0;
    }

    /// <summary>
    /// Collects the pool ids not held by any current order and picks one at random; returns 0 when
    /// all ten are taken.
    /// </summary>
    public int RandomNpc()
    {
        List<int> list = new List<int>();
        for (int i = 0;i < npcList.Length; i++)
        {
            int id = npcList[i];
            bool isTrue = true;
            foreach (OrderEquipVo vo in this.list)
            {
                if (vo.npcid == id)
                {
                    isTrue = false;
                    break;
                }
            }
            if(isTrue)
            {
                list.Add(id);
            }
        }
        
        if(list.Count > 0)
        {
            int index = Random.Range(0, list.Count);
            return list[index];
        }
        return 0;
    }

    /// <summary>
    /// True when an order that is ready (time not after now) asks for this equipment id; orders
    /// still waiting are ignored.
    /// </summary>
    public bool DingEquip(int equipid)
    {
        long time = TimerModel.NowTime();
        foreach (OrderEquipVo vo in this.list)
        {
            if(vo.time <= time)
            {
                foreach(StuffVo svo in vo.stuffList)
                {
                    if (svo == null)
                        continue;
                    if (svo.id == equipid)
                        return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Names ids 1 to 10; any other id, including the 0 that RandomNpc returns when the pool is
    /// used up, gets the fallback name.
    /// </summary>
    public static string GetNpcName(int npcid)
    {
        switch(npcid)
        {
            case 1:
                return "商人一";
            case 2:
                return "商人二";
            case 3:
                return "商人三";
            case 4:
                return "商人四";
            case 5:
                return "商人五";
            case 6:
                return "商人六";
            case 7:
                return "商人七";
            case 8:
                return "商人八";
            case 9:
                return "商人九";
            case 10:
                return "商人十";
        }
        return "无名";
    }
}
