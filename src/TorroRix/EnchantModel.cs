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
        Timer();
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
        goods.enchatList = RandomList(goods.basicData.level, goods.basicData.type, goods.enchatList.Count);
        goods.Calculate();
        MessageModel.Show("附魔属性已重置");
    }

    public static List<Enchant> RandomList(int equipLv, GOODS_TYPE type, int num)
    {
        int level = Mathf.Clamp((equipLv - 1) / 4 + 1, 1, 4);
        List<EnchantBasic> basics = Singleton<Data_Enchant>.Instance.GetList(level, type);
        List<Enchant> enchants = new List<Enchant>();
        while (enchants.Count < num && basics.Count > 0)
        {
            EnchantBasic eb = basics[Random.Range(0, basics.Count)];
            basics.Remove(eb);
            Enchant e = new Enchant() { type = eb.type, value = Random.Range(eb.min, eb.max + 1) / eb.denominator };
            e.Calculate();
            enchants.Add(e);
        }
        return enchants;
    }
}
