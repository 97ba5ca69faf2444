/*
 * Runs the shop as a list of cells, each empty, selling or sold, with the count set by the shop
 * building's level. Putting goods on a cell takes them out of the bag. A per-second timer sells
 * one selling cell each time the shared nextTime is reached, then pushes nextTime forward by a
 * price-based delay. Sold cells hold their income until it is collected, and totalIncome and
 * totalPieces keep the sum still waiting. The class also handles a gem-paid instant sale and
 * ticket trades with the market.
 */
using System.Collections.Generic;
using UnityEngine;


public class ShopModel : Singleton<ShopModel>
{

    public event EventType Event_DataChange;
    /// <summary>
    /// Gem cost of the instant sale in GemstoneComplete.
    /// </summary>
    public const int FAST_PRICE = 10;
    public event EventType Event_ShopFast;
    public List<ShopEquipVo> list = new List<ShopEquipVo>();
    public ShopBasic shopData = new ShopBasic();

    public List<MarketVo> sellList = new List<MarketVo>();

    public List<MarketVo> buyList = new List<MarketVo>();


    /// <summary>
    /// Gold and pieces in sold cells not yet collected; SellGoods adds to them, GetIncome subtracts
    /// and GetAllIncome sets them to zero.
    /// </summary>
    public int totalIncome = 0;
    public int totalPieces = 0;
    /// <summary>
    /// Time at which the next sale may happen; it is one clock shared by all cells, not one per
    /// cell.
    /// </summary>
    public long nextTime = 0;

    public ShopModel()
    {
        Singleton<TimerModel>.Instance.Event_ScendChange += Timer;

        Singleton<ForgeModel>.Instance.Event_DataChange += UpdateShopInfo;
        UpdateShopInfo(BUILDING_TYPE.shop);

        sellList = Singleton<Data_Market>.Instance.GetList(MarketType.sell);
        buyList = Singleton<Data_Market>.Instance.GetList(MarketType.buy);
    }
    private void Dispatch(EventType handler)
    {
        if (handler != null)
            handler();
    }
    public void SetList(List<ShopEquipVo> list)
    {
        this.list = list;
        // Sold cells in the loaded list add their income into the running totals.
        foreach(ShopEquipVo vo in list)
        {
            if(vo.state == SHOP_CELLTYPE.sold)
            {
                totalIncome += vo.Price();
                totalPieces += vo.Pieces();
            }
        }
        Dispatch(Event_DataChange);
    }


    void UpdateShopInfo(BUILDING_TYPE type)
    {
        if (type != BUILDING_TYPE.shop)
            return;
        BuildingVo bvo = Singleton<ForgeModel>.Instance.Building(type);
        if (bvo != null)
        {
            if (this.shopData != null && bvo.lev > 0 && this.shopData.lev == bvo.lev)
                return;

            this.shopData = Singleton<Data_Shop>.Instance.Get(bvo.lev);
            // Only adds empty cells up to the level's count; existing cells are never removed.
            for (int i = this.list.Count; i < this.shopData.num; i++)
            {
                this.list.Add(new ShopEquipVo());
            }
        }
        Dispatch(Event_DataChange);
    }

    void Timer()
    {
        long time = TimerModel.NowTime();

        foreach(ShopEquipVo vo in list)
        {
            // Leaves the tick until nextTime is due; once it is due, only the first selling cell
            // in list order is sold.
            if (this.nextTime > time)
                return;
            if (vo.state == SHOP_CELLTYPE.selling)
            {
                // The delay is three times the base price, shortened by the level's speed:
                // basicPrice 50 and speed 0.2 give 150 * 0.8 = 120. It is added to nextTime rather
                // than to now, so after a long gap one cell sells per tick until nextTime catches
                // up.
                int need = vo.goods.basicData.basicPrice * 3;
                if (this.shopData != null)
                    need = Mathf.RoundToInt(need * (1f - this.shopData.speed));

                this.nextTime += need;
                this.SellGoods(vo);
                return;
            }
        }

    }

    public void AddData(ShopEquipVo vo)
    {
        foreach (ShopEquipVo vvo in list)
        {
            // Refuses a cell already in the list, or one holding the same goods.
            if (vvo == vo || vvo.goods == vo.goods)
                return;
        }

        this.list.Add(vo);
        Dispatch(Event_DataChange);
    }

    public void RemoveData(ShopEquipVo vo)
    {
        this.list.Remove(vo);
        Dispatch(Event_DataChange);
    }

    public bool CheckData(GoodsVo goods)
    {
        foreach(ShopEquipVo vo in list)
        {
            if (vo.goods == goods)
                return true;
        }
        return false;
    }

    public bool PutGoods(ShopEquipVo vo, GoodsVo goods)
    {
        if (vo == null || goods == null)
            return false;

        if (CheckData(goods))
            return false;

        // Only a cell with no goods accepts new goods, and the same goods can't sit in two cells.
        if (vo.goods != null)
            return false;


        Singleton<BagModel>.Instance.DecGoods(goods.id);
        

        vo.goods = goods;
        vo.price = goods.price;
        vo.state = SHOP_CELLTYPE.selling;

        // Pulls a past nextTime up to now, so each later sale waits a full delay instead of firing
        // on back-to-back catch-up ticks.
        if (nextTime < TimerModel.NowTime())
            nextTime = TimerModel.NowTime();

        Dispatch(Event_DataChange);
        return true;
    }

    public bool DownGoods(ShopEquipVo vo)
    {
        if (vo == null || vo.goods == null)
            return false;

        // Taking goods back needs room in the bag; if the bag is full, the cell is left as it is.
        if(Singleton<BagModel>.Instance.IsFull)
        {
            BagModel.FullAlertTip();
            return false;
        }
        Singleton<BagModel>.Instance.AddGoods(vo.goods);
        vo.ClearData();
        Dispatch(Event_DataChange);

        return true;
    }

    public bool SellGoods(ShopEquipVo vo)
    {
        if (vo == null || vo.goods == null)
            return false;

        if (vo.state != SHOP_CELLTYPE.selling)
            return false;

        vo.state = SHOP_CELLTYPE.sold;
        // The bonus is the price times the level's award, rounded down: price 100 with award 0.15
        // gives 15, so Price() returns 115.
        vo.aword = Mathf.FloorToInt(vo.price * shopData.award);
        totalIncome += vo.Price();
        totalPieces += vo.Pieces();


        Singleton<TaskModel>.Instance.SellGoods(vo.goods.basicData.basic_id);

        Dispatch(Event_DataChange);
        return true;
    }

    public bool GetIncome(ShopEquipVo vo)
    {
        if (vo == null || vo.goods == null)
            return false;

        if (vo.state != SHOP_CELLTYPE.sold)
            return false;
        if (!this.list.Contains(vo))
            return false;

        // Pays the cell's gold and pieces and takes them off the waiting totals, then empties the
        // cell.
        Currency.AddGold(vo.Price());
        Currency.AddPieces(vo.Pieces());
        this.totalIncome -= vo.Price();
        this.totalPieces -= vo.Pieces();

        vo.ClearData();

        this.list.Remove(vo);
        // Puts the emptied cell behind the others in list order, so GetEmptyData reaches it after
        // any earlier empty cells.
        this.list.Add(vo);

        Dispatch(Event_DataChange);
        return true;
    }
    public bool GetAllIncome()
    {
        int add = 0;
        int pieces = 0;
        // Walks backward because each collected cell is moved to the end; lower indexes are not
        // touched by that move, so each cell is visited once.
        for (int i = this.list.Count - 1; i >= 0; i--)
        {
            ShopEquipVo vo = this.list[i];
            if (vo.state == SHOP_CELLTYPE.sold)
            {
                add += vo.Price();
                pieces += vo.Pieces();

                vo.ClearData();

                this.list.Remove(vo);
                this.list.Add(vo);
            }
        }
        Currency.AddGold(add);
        Currency.AddPieces(pieces);
        // The totals are reset rather than reduced, since every sold cell has just been collected.
        this.totalIncome = 0;
        totalPieces = 0;

        Dispatch(Event_DataChange);
        return true;
    }

    public ShopEquipVo GetEmptyData()
    {
        foreach(ShopEquipVo vo in list)
        {
            if(vo.state == SHOP_CELLTYPE.empty)
            {
                return vo;
            }
        }
        return null;
    }

    public bool InSell()
    {
        // Reports selling only from shop level 5 up; lower levels always return false.
        if (this.shopData == null || shopData.lev < 5)
            return false;
        foreach(ShopEquipVo vo in list)
        {
            if (vo.state == SHOP_CELLTYPE.selling)
                return true;
        }
        return false;
    }
    public void SellComplete()
    {
        // Sells at most eight selling cells at once, in list order.
        int num = 8;
        foreach (ShopEquipVo vo in list)
        {
            if (vo.state == SHOP_CELLTYPE.selling)
            {
                SellGoods(vo);
                num--;
                if (num <= 0)
                    return;
            }
        }
    }

    public void OpenFastTip()
    {
        Dispatch(Event_ShopFast);
    }

    public void GemstoneComplete()
    {
        // Charges FAST_PRICE and sells; with too few gems it only shows a message.
        void UseGemstone()
        {
            if (Currency.gemstone < FAST_PRICE)
            {
                MessageModel.Show("钻石不足");
            }
            else
            {
                Currency.DecGemstone(FAST_PRICE);
                SellComplete();
            }
        }
        // With the prompt setting on, charges at once; otherwise the charge waits for the alert's
        // confirm button.
        if(GameSetting.GemstoneNoTip)
        {
            UseGemstone();
        }
        else
        {
            Alert.Instance.Event_OnClickOk += UseGemstone;
            Alert.Instance.Show("促销活动需要" + FAST_PRICE + "钻石，确定促销吗？", "确定", "取消");
        }
        
    }

    public void Sell(MarketVo vo)
    {
        if (vo == null || vo.type != MarketType.sell)
        {
            Debug.Log("类型不对");
            return;
        }
        // A market sale needs the required amount of the material on hand, which is then swapped
        // for tickets.
        if(Singleton<BagModel>.Instance.materialBag.CheckMaterial(vo.id, vo.num))
        {
            Singleton<BagModel>.Instance.materialBag.DecMaterial(vo.id, vo.num);
            Currency.AddTicket(vo.price);
            string name = Singleton<Data_Material>.Instance.GetName(vo.id);
            MessageModel.Show("出售 " + name + " 获得 " + vo.price + "兑换券");
        }
        else
        {
            MessageModel.Show("材料数量不足！");
        }
    }
    
    public void Buy(MarketVo vo)
    {
        if (vo == null || vo.type != MarketType.buy)
            return;
        // Buying needs enough tickets; the material is added before the tickets are taken.
        if(Currency.ticket >= vo.price)
        {
            Singleton<BagModel>.Instance.materialBag.AddMaterial(vo.id, vo.num);
            Currency.DecTicket(vo.price);

            string name = Singleton<Data_Material>.Instance.GetName(vo.id);
            MessageModel.Show("购买成功！获得 " + name + "x" + vo.num);
        }
        else
        {
            MessageModel.Show("兑换券不足！");
        }
    }
}
