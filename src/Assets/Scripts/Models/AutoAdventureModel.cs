/*
 * Simulates idle adventuring for each scene, where the scene id doubles as the team id. Every
 * second tick, and once when saved data is loaded, AutoAdventureEnd replays any battles that fell
 * due. Each replay banks the previous battle's drops and simulates the next fight to set the next
 * due time. Heroes entering or leaving a team re-run the simulation straight away. GetDrops moves
 * the banked materials into the bag.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;
//离线挂机 每一张地图有一个队伍
public class AutoAdventureModel : Singleton<AutoAdventureModel> {
    public const int ADVENT_TIME = 10;
    /// <summary>
    /// Factor of 8 applied to the battle length. One fight takes (report count + ADVENT_TIME) * 8
    /// seconds, so a 12-report fight takes (12 + 10) * 8 = 176 seconds.
    /// </summary>
    public const float ADVENT_TIME_RATE = 48f/6f;
    /// <summary>
    /// Caps catch-up time at 36000 seconds, which is 10 hours.
    /// </summary>
    public const int OFFLINE_TIME = 36000;//离线最大时间
    public List<AutoAdventureVo> list = new List<AutoAdventureVo>();
    private List<string> msgList = new List<string>();
    public event EventType Event_DataChange;
    public event EventType<AutoAdventureVo> Event_OneDataChange;
    public AutoAdventureModel() { }
    void Dispatch(EventType handler) {
        if (handler != null) handler();
    }
    void Dispatch(EventType<AutoAdventureVo> handler, AutoAdventureVo data) {
        if (handler != null) handler(data);
    }
    public void Init() {
        Singleton<TimerModel>.Instance.Event_ScendChange -= Timer;
        // Removing the handler before adding it keeps Timer registered once, however often Init or
        // SetList runs.
        Singleton<TimerModel>.Instance.Event_ScendChange += Timer;
    }
    public void SetList(List<AutoAdventureVo> list) {
        this.list = list;
        float newTime = Time.realtimeSinceStartup;
        // Catches up all offline battles for the loaded list before the per-second timer resumes.
        AutoAdventureEnd();
        string msg = "计算离线费时"+ (Time.realtimeSinceStartup - newTime);
        Debug.Log(msg);
        MessageModel.SystemShow(msg);
        Singleton<TimerModel>.Instance.Event_ScendChange -= Timer;
        Singleton<TimerModel>.Instance.Event_ScendChange += Timer;
        Dispatch(Event_DataChange);
    }
    void Timer() {
        AutoAdventureEnd();
    }
    public void AddData(int scene_id) {
        foreach (AutoAdventureVo avo in list) {
            if (avo.scene_team_id == scene_id) return;
        }
        AutoAdventureVo avo0 = new AutoAdventureVo();
        avo0.scene_team_id = scene_id;
        avo0.AddDefaultDrop();
        list.Add(avo0);
        Dispatch(Event_DataChange);
    }
    //队伍进入
    public void HeroInTeam(AutoAdventureVo avo,HeroVo hvo,int teamPos) {
        // Only heroes that are not yet in a team (teamNum 0) can join.
        if (hvo.teamNum == 0) {
            Singleton<HeroModel>.Instance.HeroJoinToTeam(hvo, avo.scene_team_id, teamPos);
            long nowTime = TimerModel.NowTime();
            if (avo.state == AutoAdventureState.off) {
                avo.state = AutoAdventureState.on;
                avo.nextTime = nowTime;
                // A team that was off starts its first fight at the current time.
                AutoAdventureNext(avo, nowTime, false);
            } else {
                // compareTime keeps the existing schedule if the re-simulated fight would finish
                // later than it.
                AutoAdventureNext(avo, nowTime, true);
            }
            Dispatch(Event_OneDataChange,avo);
        }
    }
    //队伍出去
    public void HeroOutTeam(AutoAdventureVo avo, HeroVo hvo) {
        // Ignored unless the hero belongs to this scene's team. Progress restarts and the fight is
        // re-simulated without the hero.
        if (hvo.teamNum == avo.scene_team_id) {
            Singleton<HeroModel>.Instance.HeroJoinToTeam(hvo, 0, 0);
            avo.Restart();
            long nowTime = TimerModel.NowTime();
            AutoAdventureNext(avo, nowTime);
            Dispatch(Event_OneDataChange,avo);
        }
    }
    //计算离线掉落
    void AutoAdventureEnd() {
        long nowTime = TimerModel.NowTime();
        foreach (AutoAdventureVo avo in list) {
            // Pulls nextTime forward so that at most OFFLINE_TIME seconds of battles are replayed.
            if (avo.nextTime + OFFLINE_TIME < nowTime) avo.nextTime = nowTime - OFFLINE_TIME;
            if (avo.state == AutoAdventureState.on) {
                int maxNum = 5000;//防止逻辑出现问题死循环
                // Each pass banks the drops of the battle that has just come due. It then
                // simulates the next battle starting at that due time, which pushes nextTime
                // forward. The maxNum limit stops the loop after 5000 passes.
                while (avo.nextTime <= nowTime) {
                    avo.AddDrop();
                    AutoAdventureNext(avo, avo.nextTime);
                    if (--maxNum == 0) break;
                }
                // Listeners are notified only if at least one battle came due.
                if (maxNum < 5000) Dispatch(Event_OneDataChange, avo);
            }
        }
    }
    void AutoAdventureNext(AutoAdventureVo avo,long nowTime, bool compareTime = false) {
        HeroVo[] heroTeam = Singleton<HeroModel>.Instance.GetHeroTeam(avo.scene_team_id);
        MonsterVo[] mvoList = avo.NextMonsterList();
        List<BattleUnit> battleData = BattleModel.InitBattleData(heroTeam, mvoList);
        if (battleData != null) {
            BattleModel.Instance.BeginFight(battleData);
            List<BattleReport> reports = BattleModel.Instance.GetReport();
            float time = (1f * reports.Count + ADVENT_TIME) * ADVENT_TIME_RATE;
            long startTime = nowTime + Mathf.FloorToInt(time);
            // Returns before touching nextTime or nextDrop, so the earlier schedule and drops
            // remain.
            if (compareTime && startTime > avo.nextTime) return;
            avo.nextTime = startTime;
            // nextDrop holds this fight's loot. It is moved into AllDrop by AddDrop only once
            // nextTime has passed.
            avo.nextDrop.Clear();
            List<DropGoods> goodsList = BattleModel.Instance.GetDropGoods();
            foreach (DropGoods goods in goodsList) {
                foreach (MaterialVo mvo in goods.list) {
                    avo.nextDrop.Add(mvo);
                }
            }
            // Drops are recorded even for a lost fight. Only power_tip marks the loss.
            if (BattleModel.Instance.GetBattleResult() != BATTLE_RESULT.a_win) {
                avo.power_tip = AutoAdventurePower.fail;
            } else {
                avo.power_tip = AutoAdventurePower.normal;
            }
        } else {
            Debug.Log(avo.scene_team_id + "关闭离线挂机");
            // With no battle data (no monsters or no heroes), the team is switched off and stops
            // simulating.
            avo.state = AutoAdventureState.off;
        }
    }
    //掉落
    public void GetDrops(AutoAdventureVo avo) {
        Singleton<BagModel>.Instance.materialBag.AddList(avo.AllDrop);
        foreach (MaterialVo mvo in avo.AllDrop) {
            MessageModel.Show("获得 " + mvo.basic.name + " x " + mvo.num);
        }
        // Clearing and then re-seeding keeps a zero-count entry for each scene drop, ready for
        // display.
        avo.AllDrop.Clear();
        avo.AddDefaultDrop();
        Dispatch(Event_OneDataChange,avo);
    }
}
