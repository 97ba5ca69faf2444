/*
 * Drives rewarded video ads. Each AdvertType has an AdvertVo that counts views since the last
 * daily reset and enforces a short cooldown. AdvertStart checks those limits, then either plays
 * from the provider chosen by adPlanList[count] or loads first and replays itself from
 * LoadComplete. PlayEnd grants the reward for the current type, restores audio and preloads the
 * next ad. VIP players with SkipAd set bypass playback and receive the reward at once, spending
 * one adp.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

public class AdvertModel : Singleton<AdvertModel> {
    public static bool SHOW_ADVERT = true;
    public bool isPlaying = false;
    public const int WAIT_TIME = 5;
    /// <summary>
    /// Provider rotation: each entry is cast to AdPlayType, and count advances after each played
    /// ad, wrapping to 0.
    /// </summary>
    public int[] adPlanList = new int[]{ 21, 21 };
    private int count = 0;
    public List<AdvertVo> list = new List<AdvertVo>();
    private AdvertVo currentVo;
    public long today;
    /// <summary>
    /// Set only while a load was started because the ad was not ready. It makes LoadComplete replay
    /// AdvertStart.
    /// </summary>
    private bool isLoadAndPlay = false;
    public event EventType<AdPlayType> Event_LoadAdvert;
    public event EventType<AdPlayType> Event_PlayAdvert;
    public event EventType<AdvertVo> Event_OneDataChange;
    public AdvertModel() { }
    public void Init() {
        Singleton<MyRewardVideoAd>.Instance.Init();
        Singleton<RewardVideoCSJ>.Instance.Init();
        // The first second tick triggers the initial ad load. LoginHandler then unsubscribes
        // itself, so that load runs once.
        Singleton<TimerModel>.Instance.Event_ScendChange += LoginHandler;
    }
    void LoginHandler() {
        Singleton<TimerModel>.Instance.Event_ScendChange -= LoginHandler;
        Debug.Log("Load_AD");
        LoadAdvert();
    }
    void Dispatch(EventType handler) {
        if (handler != null) handler();
    }
    void Dispatch<T>(EventType<T> handler, T data) {
        if (handler != null) handler(data);
    }
    public void SetList(List<AdvertVo> list) {
        this.list = list;
    }
    public void UpdateTime() {
        // Times are in seconds (24 * 3600 is one day). Once a day has passed since today, every
        // type's playTimes is reset.
        if (TimerModel.NowTime() > today + 24 * 3600) {
            FlashData();
            today = TimerModel.Today();
        }
    }
    void FlashData() {
        foreach (AdvertVo avo in list) {
            avo.playTimes = 0;
        }
    }
    bool AddData(AdvertVo vo) {
        if (!list.Contains(vo)) {
            list.Add(vo);
            return true;
        }
        return false;
    }
    public int GetAdType() {
        if (currentVo != null) {
            return (int)currentVo.type;
        }
        return 0;
    }
    /// <summary>
    /// Never returns null: an unknown type gets a new AdvertVo, which is appended to list.
    /// </summary>
    public AdvertVo GetData(AdvertType type) {
        foreach (AdvertVo avo in list) {
            if (avo.type == type)
                return avo;
        }
        AdvertVo vo = new AdvertVo(type);
        list.Add(vo);
        return vo;
    }
    AdPlayType GetAdvertPlayType() {
        return (AdPlayType)adPlanList[count];
    }
    //是否还有广告
    public bool CheckAdvert(AdvertVo vo) {
        if (vo != null) {
            if (vo.playTimes < AdvTimes(vo.type)) {
                // A positive adp balance skips the cooldown check but not the daily limit.
                if (Singleton<VipModel>.Instance.adp > 0 || vo.nextTime <= TimerModel.NowTime()) {
                    return true;
                }
            }
        }
        return false;
    }
    //先加载
    public void LoadAdvert() {
        // Clears the pending-play flag. LoadAndPlay must therefore set the flag after calling this
        // method, or the flag would be wiped.
        isLoadAndPlay = false;
        Dispatch(Event_LoadAdvert, GetAdvertPlayType());
    }
    public void PlayAdvert(AdvertType type) {
        UpdateTime();
        AdvertVo vo = GetData(type);
        Dispatch(Event_OneDataChange, vo);
    }
    public void AdvertStart(AdvertVo vo) {
        // The SkipAd path never touches a provider. It spends one adp and calls PlayEnd directly,
        // which grants the reward.
        if (Singleton<VipModel>.Instance.SkipAd) {
            if (CheckAdvert(vo)) {
                Singleton<VipModel>.Instance.CostAdp(1);
                currentVo = vo;
                PlayEnd();
            } else {
                MessageModel.Show("广告次数已经达到上限");
            }
            return;
        }
        bool isLoaded = false;
        switch (GetAdvertPlayType()) {
            case AdPlayType.GDT_RewardAd:
                isLoaded = Singleton<MyRewardVideoAd>.Instance.IsLoaded;
                break;
            case AdPlayType.CSJ_RewardAd:
                isLoaded = Singleton<RewardVideoCSJ>.Instance.IsLoaded;
                break;
            case AdPlayType.CSJ_FullScreenAd:
                isLoaded = FullScreenAdCSJ.isLoaded;
                break;
        }
        // In the Windows editor an ad counts as loaded, so the play path runs without a provider.
        if (Application.platform == RuntimePlatform.WindowsEditor) {
            isLoaded = true;
        }
        if (CheckAdvert(vo)){
            currentVo = vo;
            if (!isLoaded) {
                LoadAndPlay();
            } else {
                Dispatch(Event_PlayAdvert, GetAdvertPlayType());
                // The provider index moves on only when an ad is actually dispatched for playing.
                // With two entries it goes 0, 1, 0 and so on.
                count++;
                if (count >= adPlanList.Length) count = 0;
            }
        } else {
            long nowTime = TimerModel.NowTime();
            // If the daily limit was reached and no cooldown remains, no message is shown at all.
            if (vo.nextTime > TimerModel.NowTime()) {
                MessageModel.Show("广告观看过于频繁\n请等待" + TimerModel.TimeShow(vo.nextTime - nowTime) + "后再操作");
            }
        }
    }
    /// <summary>
    /// Only a completed view with a current ad grants a reward. The cleanup below runs in every
    /// case.
    /// </summary>
    public void PlayEnd(bool isComplet = true) {
        if (currentVo != null) {
            if (isComplet) {
                PlayerModel.adv_num++;//分析
                currentVo.playTimes++;
                // Starts the WAIT_TIME cooldown of 5 seconds before this type can be watched
                // again.
                currentVo.nextTime = TimerModel.NowTime() + WAIT_TIME;
                Singleton<TaskModel>.Instance.DailyTaskCond(TASK_COND_TYPE.adv);
                switch (currentVo.type) {
                    case AdvertType.gemstone:
                        Currency.AddGemstone(10); MessageModel.Show("获得10钻石"); break;
                    case AdvertType.prestige:
                        Currency.AddPrestige(200); MessageModel.Show("获得200声望"); break;
                    case AdvertType.enchant:
                        Singleton<EnchantModel>.Instance.CurrentVoComplete(); MessageModel.Show("附魔已完成"); break;
                    case AdvertType.auto:
                        Singleton<AutoModel>.Instance.CurrentVoComplete(); MessageModel.Show("获得2小时离线挂机材料奖励"); break;
                    case AdvertType.shop:
                        Singleton<ShopModel>.Instance.SellComplete(); MessageModel.Show("店铺销售完毕"); break;
                    case AdvertType.forgeWeapon:
                        Singleton<ForgeModel>.Instance.FastMakeAD(BUILDING_TYPE.weapon); MessageModel.Show("武器铺打造已加速1小时"); break;
                    case AdvertType.forgeArmor:
                        Singleton<ForgeModel>.Instance.FastMakeAD(BUILDING_TYPE.armor); MessageModel.Show("防具铺打造已加速1小时"); break;
                    case AdvertType.forgeJewelry:
                        Singleton<ForgeModel>.Instance.FastMakeAD(BUILDING_TYPE.jewelry); MessageModel.Show("首饰铺打造已加速1小时"); break;
                    case AdvertType.forgeMaterial:
                        Singleton<ForgeModel>.Instance.FastMakeAD(BUILDING_TYPE.material); MessageModel.Show("加工房已加速1小时"); break;
                    case AdvertType.trans:
                        Singleton<StrenModel>.Instance.CompleteTrans();
                        break;
                    case AdvertType.w1:
                        WelModel.GetWel(1); break;
                    case AdvertType.w2:
                        WelModel.GetWel(2); break;
                    case AdvertType.w3:
                        WelModel.GetWel(3); break;
                    case AdvertType.openbox:
                        Singleton<BoxModel>.Instance.ShowExtendGoods();
                        PlayerModel.box_adv++;//分析专用 额外宝箱
                        break;
                }
            }
        }
        // Re-applies the sound setting to music and effects after playback, then clears state and
        // preloads the next ad.
        MusicBase.Instance.Mute(Singleton<GameSetting>.Instance.SoundPlay);
        SoundBase.Instance.Mute(Singleton<GameSetting>.Instance.SoundPlay);
        currentVo = null;
        isPlaying = false;
        LoadAdvert();
    }
    /// <summary>
    /// Button text for each reward. Types without a case, w1 to w3 among them, get an empty string.
    /// </summary>
    public static string AdvName(AdvertType type) {
        switch (type) {
            case AdvertType.gemstone:
                return "获得10钻石";
            case AdvertType.prestige:
                return "获得200声望";
            case AdvertType.enchant:
                return "立即完成附魔";
            case AdvertType.auto:
                return "获得离线挂机加速";
            case AdvertType.shop :
                return "获得店铺促销,立即卖出大量装备";
            case AdvertType.forgeWeapon:
            case AdvertType.forgeArmor:
            case AdvertType.forgeJewelry:
            case AdvertType.forgeMaterial:
                return "获得打造加速1小时";
            case AdvertType.trans:
                return "立即完成转移";
            case AdvertType.openbox:
                return "获得额外3个奖励";
        }
        return "";
    }
    /// <summary>
    /// Daily view limit per type, doubled for VIP: gemstone, prestige and auto allow 15 (30 with
    /// VIP), openbox 1000 (2000), and every other type 30 (60).
    /// </summary>
    public static int AdvTimes(AdvertType type) {
        int vipAdv = 1;
        if (Singleton<VipModel>.Instance.vip > 0) { vipAdv = 2; }
        switch (type) {
            case AdvertType.gemstone:
                return 15 * vipAdv;
            case AdvertType.prestige:
                return 15 * vipAdv;
            case AdvertType.auto:
                return 15 * vipAdv;
            case AdvertType.openbox:
                return 1000 * vipAdv;
        }
        return 30 * vipAdv;
    }
    //做一个加载广告并播放广告的方法
    void LoadAndPlay() {
        LoadAdvert();
        isLoadAndPlay = true;
        AdLoadAndPlay.Ist.SetActive(true);
    }
    /// <summary>
    /// Runs after a provider finishes loading. Only a play that is waiting from LoadAndPlay is
    /// resumed, by calling AdvertStart again with the same ad.
    /// </summary>
    public void LoadComplete(AdPlayType adType) {
        Debug.Log("广告播放:" + isLoadAndPlay);
        if (isLoadAndPlay) {
            AdvertStart(currentVo);
            AdLoadAndPlay.Ist.SetActive(false);
            isLoadAndPlay = false;
        }
    }
    /// <summary>
    /// Abandons the pending play and hides the loading overlay.
    /// </summary>
    public void LoadFalse() {
        isLoadAndPlay = false;
        AdLoadAndPlay.Ist.SetActive(false);
    }
}

public class AdvertVo {
    public AdvertType type;
    /// <summary>
    /// Earliest NowTime at which this type may play again without adp.
    /// </summary>
    public long nextTime;
    /// <summary>
    /// Views since the last daily reset in UpdateTime.
    /// </summary>
    public int playTimes;
    public int time = 15;//广告播放时间
    public AdvertVo(AdvertType type) {
        this.type = type;
    }
}
