/*
 * Owns the enchanting jobs and advances them on TimerModel's per-second event, subscribed in the
 * constructor. BeginEnchant takes the potion and the item out of the bag, rolls the enchantments
 * at once and adds a Working job. Timer or CurrentVoComplete later marks the job Finish and puts
 * the rolled list on the item. GetEnchantEquip returns the item to the bag and drops the job. Each
 * change raises Event_RedPointChange.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnchantModel : Singleton<EnchantModel>
{
    public const int RECAST_ID = 202301;//附魔重置药水
    public event EventType Event_RedPointChange;
    public List<EnchantVo> list = new List<EnchantVo>();

    public EnchantModel()
    {
        Singleton<TimerModel>.Instance.Event_ScendChange += Timer;
    }

    void Dispatch(EventType handler)
    {
        if (handler != null) handler();
    }

    public void SetList(List<EnchantVo> list)
    {
        this.list = list;
        // Completes jobs whose end time has already passed when the list is set, then notifies
        // even if nothing changed.
        Timer();
        Dispatch(Event_RedPointChange);
    }

    void Timer()
    {
        bool change = false;
        foreach (EnchantVo vo in list)
        {
            if (vo.state == FROGE_STATE.Working && TimerModel.NowTime() >= vo.endTime)
            {
                Complete(vo);
                change = true;
            }
        }
        // Sends one notification per tick, however many jobs finished.
        if (change) Dispatch(Event_RedPointChange);
    }

    void Complete(EnchantVo vo)
    {
        vo.state = FROGE_STATE.Finish;
        if (vo.goods != null)
        {
            vo.goods.enchatList = vo.list;
            vo.goods.Calculate();
        }
    }

    //开始附魔：消耗一瓶附魔药水，按药水等级(202201为1级...202204为4级)抽取同样条数的附魔属性，用时为药水的制作时间
    public void BeginEnchant(GoodsVo goods, int stoneId)
    {
        // The same number serves as both the level and the count passed to Draw; e.g. 202203 gives
        // level 3 and up to three enchantments.
        int level = stoneId - 202200;
        Singleton<BagModel>.Instance.materialBag.DecMaterial(stoneId, 1);
        Singleton<BagModel>.Instance.DecGoods(goods.id);
        EnchantVo vo = new EnchantVo() { state = FROGE_STATE.Working, goods = goods, stoneVo = new MaterialVo(stoneId, 1) };
        vo.startTime = TimerModel.NowTime();
        vo.endTime = vo.startTime + Singleton<Data_MakeMaterial>.Instance.Get(stoneId).time;
        vo.list = Draw(level, goods.basicData.type, level);
        list.Add(vo);
        switch (level)
        {
            case 1: Statistics.magicNs1++; break;
            case 2: Statistics.magicNs2++; break;
            case 3: Statistics.magicNs3++; break;
            case 4: Statistics.magicNs4++; break;
        }
        Dispatch(Event_RedPointChange);
    }

    //取回附魔完成的装备
    public void GetEnchantEquip(EnchantVo vo)
    {
        Singleton<BagModel>.Instance.AddGoods(vo.goods);
        list.Remove(vo);
        Dispatch(Event_RedPointChange);
    }

    //有附魔完成
    public bool CheckComplete()
    {
        foreach (EnchantVo vo in list)
        {
            if (vo.state == FROGE_STATE.Finish) return true;
        }
        return false;
    }

    //广告加速当前附魔
    public void CurrentVoComplete()
    {
        // Only the first Working job is finished, because the loop returns after it.
        foreach (EnchantVo vo in list)
        {
            if (vo.state == FROGE_STATE.Working)
            {
                vo.endTime = TimerModel.NowTime();
                Complete(vo);
                Dispatch(Event_RedPointChange);
                return;
            }
        }
    }

    //重置附魔属性
    public void Recast(GoodsVo goods)
    {
        Singleton<BagModel>.Instance.materialBag.DecMaterial(RECAST_ID, 1);
        goods.enchatList = new List<Enchant>();
        goods.Calculate();
        MessageModel.Show("附魔属性已重置");
    }

    /// <summary>
    /// Draws without replacement from the templates for this level and slot type. It stops at num
    /// or when the pool runs out, so fewer than num can come back.
    /// </summary>
    static List<Enchant> Draw(int level, GOODS_TYPE type, int num)
    {
        List<EnchantBasic> basics = Singleton<Data_Enchant>.Instance.GetList(level, type);
        List<Enchant> enchants = new List<Enchant>();
        while (enchants.Count < num && basics.Count > 0)
        {
            EnchantBasic eb = basics[Random.Range(0, basics.Count)];
            basics.Remove(eb);
            // The int Random.Range excludes its upper bound, so the +1 makes max reachable before
            // the division.
            Enchant e = new Enchant() { type = eb.type, value = Random.Range(eb.min, eb.max + 1) / eb.denominator };
            e.Calculate();
            enchants.Add(e);
        }
        return enchants;
    }
}
