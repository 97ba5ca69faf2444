/*
 * Runs a hero shop of at most SHOP_ITEM_NUM offers that are bought with prestige. FlashData draws
 * a random row and price to create each offer. Init seeds up to two offers and hooks Timer to the
 * per-tick event. Timer drops offers past their staytime and adds one offer per elapsed FLASH_TIME
 * period. Buying a new hero adds it to HeroModel and refreshes every hero's collection bonus,
 * while buying an owned hero grants its material instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public enum HEROSHOP_CELLTYPE {
    selling, sold, lockSell, unknow
}

public class HeroShopModel : Singleton<HeroShopModel> {
    public event EventType Event_DataChange;
    public event EventType Event_NewHeroAdd;
    /// <summary>
    /// FLASH_PRICE is the prestige cost of a manual refresh. FLASH_TIME and STAY_TIME are offsets
    /// added to TimerModel.NowTime, in the same units.
    /// </summary>
    public const int FLASH_PRICE = 50;
    public const int FLASH_TIME = 3600;
    public const int STAY_TIME = 21600;
    public const int SHOP_ITEM_NUM = 6;
    public long nextTime;
    public List<HeroShopVo> list = new List<HeroShopVo>();

    public HeroShopModel() {

    }

    public void Init() {
        FlashData();
        FlashData();
        nextTime = TimerModel.NowTime() + FLASH_TIME;
        // Removing the handler before adding it keeps Timer subscribed only once, even if Init or
        // SetList runs more than once.
        TimerModel.Instance.Event_ScendChange -= Timer;
        TimerModel.Instance.Event_ScendChange += Timer;
    }

    void Dispatch(EventType handler) {
        if (handler != null) {
            handler();
        }
    }

    public void SetList(List<HeroShopVo> list) {
        this.list = list;
        Dispatch(Event_DataChange);
        TimerModel.Instance.Event_ScendChange -= Timer;
        TimerModel.Instance.Event_ScendChange += Timer;
        // Collection bonuses depend on which heroes are owned, so every hero is recalculated after
        // a new list arrives.
        this.UpdateCollection();
    }

    private void UpdateCollection() {
        foreach(HeroVo hvo in HeroModel.Instance.list) {
            hvo.CalcCollection();
        }    
    }

    /// <summary>
    /// 定时器
    /// </summary>
    private void Timer() {
        long now = TimerModel.NowTime();

        // 一段时间后消失的英雄
        for (int i = list.Count - 1; i >= 0; i--) {
            if (list[i].staytime < now) {
                RemoveData(list[i]);
            }
        }

        // 自动刷新英雄
        if (nextTime <= now) {
            bool newAdd = false;
            // Adds one offer per overdue FLASH_TIME period, up to SHOP_ITEM_NUM passes. Example:
            // with nextTime 7300 behind now, passes one and two each add an offer and advance
            // nextTime by 3600. Pass three adds an offer and breaks, because nextTime + 3600 is
            // then past now.
            for (int i = 0; i < HeroShopModel.SHOP_ITEM_NUM; i++) {
                // The flag stays true once any pass adds an offer. FlashData returns false when
                // the shop is full.
                newAdd |= FlashData();
                if (nextTime + FLASH_TIME > now) {
                    break;
                }
                nextTime += FLASH_TIME;
            }
            // The schedule restarts a full period from now, not from the old slot.
            nextTime = now + FLASH_TIME;
            if (newAdd) {
                MessageModel.Show("酒馆有新的英雄到来");
            }
        }
    }

    public void AddData(HeroShopVo vo) {
        foreach (var v in list) {
            // Compares references, so the same object is never listed twice.
            if (v == vo) {
                return;
            }
        }
        list.Add(vo);
        Dispatch(Event_DataChange);
    }

    public void RemoveData(HeroShopVo vo) {
        list.Remove(vo);
        Dispatch(Event_DataChange);
    }

    private bool FlashData() {
        if (!IsShopFull()) {
            HeroShopVo data = new HeroShopVo();
            HeroShopBasic basic = Data_HeroShop.Instance.GetRandom();
            data.basic = basic;
            data.heroBasic = Data_Hero.Instance.Get(basic.id);
            data.state = HEROSHOP_CELLTYPE.selling;
            // The upper bound of this Random.Range int overload is exclusive, so + 1 lets
            // max_price itself be drawn.
            data.price = UnityEngine.Random.Range(basic.min_price, basic.max_price + 1);
            data.staytime = TimerModel.NowTime() + STAY_TIME;
            AddData(data);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 购买英雄
    /// </summary>
    public bool BuyHero(HeroShopVo data) {
        // The offer must still be listed and in the selling state, which blocks a second purchase
        // of the same object after RemoveData.
        if (list.Contains(data) && data.state == HEROSHOP_CELLTYPE.selling) {
            if (Currency.prestige >= data.price) {
                Currency.DecPrestige(data.price);
                HeroVo hero = HeroModel.Instance.GetHero(data.basic.id);
                if (hero == null) {
                    HeroModel.Instance.AddHero(data.basic.id);
                    Alert.Instance.Show("恭喜获得新英雄 " + data.heroBasic.name, "确定", null);
                    this.UpdateCollection();
                    Dispatch(Event_NewHeroAdd);    // 新英雄出现
                }
                else {
                    // 碎片处理
                    BagModel.Instance.materialBag.AddMaterial(data.basic.stuffid, data.basic.stuffnum);
                    string str = "本次招募获得 " + data.basic.stuffnum + "个" + Data_Material.Instance.GetName(data.basic.stuffid);
                    // A one-star hero gets a blocking alert; a hero with more stars gets only a
                    // message.
                    if (hero.star == 1) {
                        Alert.Instance.Show("已经拥有该英雄了。" + str, "确定", null);
                    }
                    else {
                        MessageModel.Show(str);
                    }
                }
                data.state = HEROSHOP_CELLTYPE.sold;
                RemoveData(data);
                return true;
            }
            else {
                MessageModel.Show("声望不足，招募失败。");
                return false;
            }
        }
        return false;
    }

    public bool FlashHeroShop() {
        if (IsShopFull()) {
            Alert.Instance.Show("酒馆已经进满英雄了。", "确定", null);
        }
        else if (Currency.prestige >= FLASH_PRICE) {
            UseprestigeToFlash();
        }
        else {
            Alert.Instance.Show("本次刷新需要消耗" + FLASH_PRICE + "声望。声望不足。", "确定", null);
        }
        return true;
    }

    private void UseprestigeToFlash() {
        // Prestige is checked again here, so the deduction only runs when the balance covers it.
        if(Currency.prestige >= FLASH_PRICE) {
            Currency.DecPrestige(FLASH_PRICE);
            FlashData();
        }
    }

    public bool IsShopFull() {
        return list.Count >= SHOP_ITEM_NUM;
    }
}
