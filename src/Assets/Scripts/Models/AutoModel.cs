/*
 * Runs timed idle rewards per scene from Data_Auto config: every basic.time seconds, a batch of
 * materials and exp is added to the scene's AutoVo. AutoEnd grants all batches that are due, on
 * each second tick and when data loads, counting at most OFFLINE_TIME seconds of backlog. Gem or
 * ad speed-ups move nextTime back two hours and settle immediately. AutoAdventureVo, AutoBasic and
 * AutoVo hold the per-scene state and config used by the auto models.
 */
using System.Collections.Generic;
using UnityEngine;

public class AutoModel : Singleton<AutoModel> {
    public const int OFFLINE_TIME = 36000;
    public const int FAST_PRICE = 10;
    private AutoVo currentVo;
    public List<AutoVo> list = new List<AutoVo>();
    public event EventType Event_DataChange;
    public event EventType<AutoVo> Event_OneDataChange;
    public event EventType<AutoVo> Event_AutoFast;
    public AutoModel() { }
    void Dispatch(EventType handler) {
        if (handler != null) handler();
    }
    void Dispatch(EventType<AutoVo> handler, AutoVo data) {
        if (handler != null) handler(data);
    }
    public void Init() {
        Singleton<TimerModel>.Instance.Event_ScendChange -= Timer;
        Singleton<TimerModel>.Instance.Event_ScendChange += Timer;
    }
    public void SetList(List<AutoVo> list) {
        this.list = list;
        AutoEnd();
        Singleton<TimerModel>.Instance.Event_ScendChange -= Timer;
        Singleton<TimerModel>.Instance.Event_ScendChange += Timer;
        Dispatch(Event_DataChange);
    }
    void Timer() {
        AutoEnd();
    }
    public void AddData(int scene_id) {
        if (GetData(scene_id) != null) return;
        AutoBasic back = Singleton<Data_Auto>.Instance.Get(scene_id);
        if (back != null) {
            AutoVo avo = new AutoVo();
            avo.scene_id = scene_id;
            avo.basic = back;
            // The first batch falls due one interval after the scene is added.
            avo.nextTime = back.time + TimerModel.NowTime();
            avo.AddDefaultDrop();
            list.Add(avo);
            Dispatch(Event_DataChange);
        }
    }
    public AutoVo GetData(int scene_id) {
        foreach (AutoVo avo in list) {
            if (avo.scene_id == scene_id) {
                return avo;
            }
        }
        return null;
    }
    //计算离线掉落
    void AutoEnd() {
        long nowTime = TimerModel.NowTime();
        foreach (AutoVo avo in list) {
            long gap = nowTime - avo.nextTime;
            if (gap >= 0) {
                if (gap > OFFLINE_TIME) gap = OFFLINE_TIME;
                // The + 1 counts the batch due at nextTime itself. For example, with time 60,
                // nextTime 1000 and now 1130: gap is 130, so 3 batches are paid (those due at
                // 1000, 1060 and 1120), and nextTime becomes 1130 + (60 - 10) = 1180.
                int times = Mathf.FloorToInt(1f * gap / avo.basic.time) + 1;
                avo.AddDrop(times);
                avo.nextTime = nowTime + (avo.basic.time - gap % avo.basic.time);
                Dispatch(Event_OneDataChange, avo);
            }
        }
    }
    public int GetDrops(AutoVo avo) {
        Singleton<BagModel>.Instance.materialBag.AddList(avo.AllDrop);
        int exp = avo.exp;
        // Grants only as much exp as keeps Currency.exp at or below 500000000.
        if (Currency.exp + exp > 500000000) {
            Currency.AddExp(500000000 - Currency.exp);
        }else {
            Currency.AddExp(avo.exp);
        }
        int num1 = 0;
        foreach (MaterialVo mvo in avo.AllDrop) {
            num1 += mvo.num;
        }
        avo.AllDrop.Clear();
        avo.AddDefaultDrop();
        avo.exp = 0;
        Dispatch(Event_OneDataChange, avo);
        if (num1 > 0) {
            MessageModel.Show(Singleton<Data_Scene>.Instance.GetName(avo.scene_id) + " 离线挂机收获材料x" + num1 + "，经验+" + exp);
        }
        // Returns the number of materials collected, which GetDropsAllMap uses to decide whether
        // the daily task counts.
        return num1;
    }
    public void GetDropsAllMap() {
        int num = 0;
        foreach (AutoVo avo in list) {
            num += GetDrops(avo);
        }
        if (num > 0) {
            Singleton<TaskModel>.Instance.DailyTaskCond(TASK_COND_TYPE.auto);
        }
    }
    public void CurrentVoSelect(AutoVo vo) {
        currentVo = vo;
    }
    public void CurrentVoComplete() {
        if (currentVo != null) {
            // Moving the due time back two hours (7200 seconds) makes the following AutoEnd pay
            // two hours of batches, still within the OFFLINE_TIME cap.
            currentVo.nextTime -= 7200;
            AutoEnd();
        }
        currentVo = null;
    }
    public void OpenFastTip(AutoVo vo) {
        Dispatch(Event_AutoFast, vo);
    }
    public void GemstoneComplete(AutoVo vo) {
        if (GameSetting.GemstoneNoTip) {
            Gemstone();
        }else {
            Alert.Instance.Event_OnClickOk += Gemstone;
            Alert.Instance.Show("加速需要" + FAST_PRICE + "钻石，确定加速吗？", "确定", "取消");
        }
        // Shared by the immediate path and the alert's OK handler. The gem check happens at the
        // moment of confirmation.
        void Gemstone() {
            if (Currency.gemstone < FAST_PRICE) {
                MessageModel.Show("钻石不足");
                return;
            }
            Currency.DecGemstone(FAST_PRICE);
            currentVo = vo;
            this.CurrentVoComplete();
        }
    }

}

public class AutoAdventureVo {
    public int scene_team_id;//这个scene就是队伍id和场景id
    /// <summary>
    /// Next encounter index. NextMonsterList wraps it to 0 at the scene's last index, so idle
    /// fights cycle through the scene.
    /// </summary>
    public int aIndex;//下一场怪物列表
    public AutoAdventureState state = AutoAdventureState.off;
    /// <summary>
    /// Time at which the pending fight's nextDrop is banked and the following fight is simulated.
    /// </summary>
    public long nextTime;
    public List<MaterialVo> nextDrop = new List<MaterialVo>();
    public List<MaterialVo> AllDrop = new List<MaterialVo>();
    public AutoAdventurePower power_tip;//敌军增加这个说明是离线后打不过的强化怪物
    //计算掉落
    public void AddDrop() {
        // Merges by material id into AllDrop. An id not yet present is added as the same
        // MaterialVo object from nextDrop.
        foreach (MaterialVo mvo in nextDrop) {
            bool b = false;
            foreach (MaterialVo mvo1 in  AllDrop) {
                if (mvo1.id == mvo.id) {
                    mvo1.num += mvo.num;
                    b = true;
                    break;
                }
            }
            if (!b) {
                AllDrop.Add(mvo);
            }
        }
        nextDrop.Clear();
    }
    //重置
    public void Restart() {
        aIndex = 0;
    }
    //下一次
    public MonsterVo[] NextMonsterList() {
        SceneVo span = Singleton<SceneModel>.Instance.GetData(scene_team_id);
        if (span != null) {
            MonsterTeam mt = span.Encounter(aIndex++);
            // Wrapping happens after the encounter is taken, so the team loops back to the start
            // after the last index.
            if (aIndex >= span.LastIndex()) {
                Restart();
            }
            if (mt != null) {
                return mt.MonsterList;
            }
        }
        return null;
    }
    //初始化地图掉落
    public void AddDefaultDrop() {
        SceneBasic basic = Singleton<Data_Scene>.Instance.Get(scene_team_id);
        if (basic != null && basic.drops != null) {
            foreach (int id in basic.drops) {
                AllDrop.Add(new MaterialVo(id, 0));
            }
        }
    }
}

public class AutoBasic {
    public int id;
    /// <summary>
    /// Seconds per batch, as used by AutoModel.AddData and AutoEnd.
    /// </summary>
    public int time;
    /// <summary>
    /// Items per batch, shared among all drops.
    /// </summary>
    public int num;
    public int[] drops;
    public int exp;
}

public class AutoVo {
    public const int MAX_DROP_NUM = 200;
    public AutoBasic basic;
    public int scene_id;
    public long nextTime;
    public int exp;
    public List<MaterialVo> AllDrop = new List<MaterialVo>();
    public void AddDrop(int times) {
        // Random weight per drop in 0..99. The total count is times * basic.num.
        int num = times * basic.num; float allPower = 0f;
        int[] powers = new int[basic.drops.Length];
        for (int i = 0; i < powers.Length; i++) {
            int power = UnityEngine.Random.Range(0, 100);
            allPower += power; powers[i] = power;
        }
        int numt = 0;
        // Above 200 items, half the count is split evenly and the other half by weight. For 500
        // items over 3 drops: numt = round(250 / 3) = 83, and weights 20, 30 and 50 share the
        // remaining 250 as 50, 75 and 125. That gives 133, 158 and 208, and the last is capped to
        // 200.
        if (num > MAX_DROP_NUM) {
            numt = Mathf.RoundToInt(0.5f * num / powers.Length); num /= 2;
        }
        int[] nums = new int[basic.drops.Length];
        for (int i = 0; i < nums.Length; i++) {
            int num1 = numt + Mathf.RoundToInt(num * (powers[i] / allPower));//50%按手气 50%平分
            num1 = num1 < MAX_DROP_NUM ? num1 : MAX_DROP_NUM;
            nums[i] = num1;
        }
        for (int i = 0; i < basic.drops.Length; i++) {
            int goodsId = basic.drops[i];
            int num1 = nums[i];
            bool b = false;
            foreach (MaterialVo mvo1 in AllDrop) {
                if (mvo1.id == goodsId) {
                    // The stored amount of each material never exceeds MAX_DROP_NUM. Anything
                    // above 200 is lost.
                    if (mvo1.num + num1 > MAX_DROP_NUM) {
                        mvo1.num = MAX_DROP_NUM;
                    } else {
                        mvo1.num += num1;
                    }
                    b = true;
                    break;
                }
            }
            if (!b) AllDrop.Add(new MaterialVo(goodsId, num1));
        }
        // Unlike materials, exp is not capped here. GetDrops limits it only when it is granted.
        exp += times * basic.exp;
    }
    //初始化地图掉落
    public void AddDefaultDrop() {
        SceneBasic basic = Singleton<Data_Scene>.Instance.Get(scene_id);
        if (basic != null && basic.drops != null) {
            foreach (int id in basic.drops) {
                AllDrop.Add(new MaterialVo(id, 0));
            }
        }
    }
}
