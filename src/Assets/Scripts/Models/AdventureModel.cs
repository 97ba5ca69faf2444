/*
 * Holds the current manual adventure as a singleton: the active scene, progress index, the next
 * monster team, three hero slots and the loot gathered so far. Hero slot changes arrive from
 * HeroModel's join-team event and raise Event_DataChange. A scene is entered through IntoScene,
 * then Into, which resets progress and heals heroes. After that, AdventureNext steps through the
 * scene's encounters until IsEnd, looping or stopping depending on the scene state. Box monsters
 * are rolled through weighted draws into dropGoods, which PickupAll moves into the material bag.
 */
using System.Collections.Generic;
using UnityEngine;

public class AdventureModel : Singleton<AdventureModel> {
    public AdventureState state;//当前探险状态
    public SceneVo scene;//当前探险场景
    /// <summary>
    /// Index of the next encounter in the scene; AdventureNext post-increments it, and Restart sets
    /// it back to 0.
    /// </summary>
    public int aIndex = 0;//探险进度
    public MonsterTeam nextMonster;
    //data
    public int teamNum = 1;
    /// <summary>
    /// Slot i holds the hero whose teamPos is i + 1; null marks an empty slot.
    /// </summary>
    public HeroVo[] heroList = new HeroVo[3];
    public List<DropGoods> dropGoods = new List<DropGoods>();
    public List<int> dropSkillList = new List<int>();
    public event EventType Event_ClickGotoScene;
    public event EventType Event_DataChange;
    public event EventType Event_OpenTeamView;
    public event EventType Event_ChangeMap;
    public event EventType Event_BoxMonster;
    public event EventType<AdventureState> Event_StateChange;
    public event EventType<bool> Event_AdventureEnd;
    /// <summary>
    /// Subscribes to HeroModel so that team changes reach heroList; the finalizer removes the
    /// handler.
    /// </summary>
    public AdventureModel() {
        Singleton<HeroModel>.Instance.Event_HeroJoinTeam += HeroJoinTeam;
    }
    ~AdventureModel() {
        Singleton<HeroModel>.Instance.Event_HeroJoinTeam -= HeroJoinTeam;
    }
    public void SetLoadData(int sid) {
        scene = Singleton<SceneModel>.Instance.GetData(sid);
        if (scene != null) {
            // Re-raises the current state so listeners refresh against the newly loaded scene.
            StateChange(state);
        }
    }
    private void HeroJoinTeam(HeroVo hvo) {
        bool b = false;
        // First clears any slot already holding this hero id, so a hero that moves never sits in
        // two slots. For example, hero 7 moving from position 1 to position 3 clears slot 0 and
        // then fills slot 2.
        for (int i = 0; i < 3; i++) {
            HeroVo hvo1 = heroList[i];
            if (hvo1 != null && hvo1.id == hvo.id) {//以前的亲移走
                heroList[i] = null;
                b = true;
            }
        }
        // Only positions 1..3 of the team matching teamNum are placed. A hero joining another team
        // is only removed from this one.
        if (hvo.teamNum == teamNum && (hvo.teamPos >= 1 && hvo.teamPos <= 3)) {//队伍换了位置
            heroList[hvo.teamPos - 1] = hvo;
            b = true;
        }
        if (b) {
            Dispatch(Event_DataChange);
        }
    }
    void Dispatch(EventType handler) {
        if (handler != null) handler();
    }
    public void StateChange(AdventureState newState) {
        state = newState;
        if (Event_StateChange != null) {
            Event_StateChange(newState);
        }
    }
    public int HeroNum() {
        int num = 0;
        for (int i = 0; i < 3; i++) {
            if (heroList[i] != null) { num++; }
        }
        return num;
    }
    //宝箱
    public bool IsBoxMonster() {
        if (nextMonster != null) {
            for (int i = 0; i < nextMonster.MonsterList.Length; i++) {
                MonsterVo monster = nextMonster.MonsterList[i];
                if (monster != null && monster.basic.type == MonsterType.box) {
                    return true;
                }
            }
        }
        return false;
    }
    public void OpenBoxMonster() {
        MessageModel.SystemShow("探险队发现了宝箱");
        Dispatch(Event_BoxMonster);
    }
    /// <summary>
    /// Rolls loot for the first box monster found in nextMonster, records it in dropGoods and
    /// returns it. Returns null when there is no next team or no box monster in it.
    /// </summary>
    public DropGoods GetBoxMonsterAward() {
        if (nextMonster != null) {
            for (int i = 0; i < nextMonster.MonsterList.Length; i++) {
                MonsterVo monster = nextMonster.MonsterList[i];
                if (monster != null && monster.basic.type == MonsterType.box) {
                    DropGoods dg = new DropGoods();
                    dg.list = BoxMonsterDrop(monster.basic.dropProb);
                    dropGoods.Add(dg);
                    return dg;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Picks up to three distinct goods types, one after another. Each pick is removed from the
    /// pool before the next draw, so a pool with fewer types gives fewer entries.
    /// </summary>
    public List<MaterialVo> BoxMonsterDrop(DropVo[] dropList) {
        List<MaterialVo> mvoList = new List<MaterialVo>();
        //按权重掉落3种
        DropVo dvo1 = RandomDropVo(dropList);
        if (dvo1 != null) {
            // Random.Range with ints excludes the upper bound, so the + 1 lets the quantity reach
            // num_max.
            int num1 = Random.Range(dvo1.num_min, dvo1.num_max + 1);
            MaterialVo mvo1 = new MaterialVo(dvo1.goodsType, num1);
            mvoList.Add(mvo1);
            List<DropVo> dropList2 = new List<DropVo>();
            foreach (DropVo dvo in dropList) {
                if (dvo.goodsType != dvo1.goodsType) { dropList2.Add(dvo); }
            }
            DropVo dvo2 = RandomDropVo(dropList2.ToArray());
            if (dvo2 != null) {
                int num2 = Random.Range(dvo2.num_min, dvo2.num_max + 1);
                MaterialVo mvo2 = new MaterialVo(dvo2.goodsType, num2);
                mvoList.Add(mvo2);
                List<DropVo> dropList3 = new List<DropVo>();
                foreach (DropVo dvo in dropList2) {
                    if (dvo.goodsType != dvo2.goodsType) { dropList3.Add(dvo); }
                }
                DropVo dvo3 = RandomDropVo(dropList3.ToArray());
                if (dvo3 != null) {
                    int num3 = Random.Range(dvo3.num_min, dvo3.num_max + 1);
                    MaterialVo mvo3 = new MaterialVo(dvo3.goodsType, num3);
                    mvoList.Add(mvo3);
                }
            }
        }
        return mvoList;
    }
    /// <summary>
    /// Weighted pick. It sums the weights, draws rp in [0, sum) and walks the list subtracting each
    /// weight until one exceeds rp. For weights 10, 30 and 60 with rp = 25: 10 is not above 25, so
    /// rp becomes 15, and 30 is above 15, so the second entry is returned. With all weights 0, rp
    /// is 0 and nothing exceeds it, so null results.
    /// </summary>
    DropVo RandomDropVo(DropVo[] dropList) {
        if (dropList != null && dropList.Length > 0) {
            int allProb = 0;
            for (int i = 0; i < dropList.Length; i++) { allProb += dropList[i].prob; }
            int rp = Random.Range(0, allProb);
            for (int i = 0; i < dropList.Length; i++) {
                if (dropList[i].prob > rp) { return dropList[i]; }
                rp -= dropList[i].prob;
            }
        }
        return null;
    }
    public DropGoods GetDropGoods(int index) {
        // Scans newest first, so the latest entry with a matching index wins.
        for (int i = dropGoods.Count - 1; i >= 0; i--) {
            DropGoods goods = dropGoods[i];
            if (goods.index == index) { return goods; }
        }
        return null;
    }
    public void PickupAll() {
        for (int i = dropGoods.Count - 1; i >= 0; i--) {
            Singleton<BagModel>.Instance.materialBag.AddList(dropGoods[i].list);
        }
        dropGoods.Clear();
    }
    public int CurrentSceneId {
        get {
            if (scene != null) { return scene.id; }
            return 0;
        }
    }
    public void RebackScene() {
        if (scene != null && scene.basic.type == SCENE_TYPE.boss) {
            Into(Singleton<SceneModel>.Instance.BossSceneReback(CurrentSceneId));
        }
    }
    public void IntoScene(SceneVo scene) {
        // While scene 300 is active, switching scenes is refused outright.
        if (this.scene != null && state != AdventureState.stop && this.scene.id == 300) {
            Alert.Instance.Show("正在对战中", "确定");
            return;
        }
        if (this.scene != null && state != AdventureState.stop && this.scene.basic.type == SCENE_TYPE.boss) {
            // For an active boss scene, entering waits for the player to confirm through the
            // alert's OK button.
            Alert.Instance.Event_OnClickOk += () => { Into(scene); };
            Alert.Instance.Show("正在挑战BOSS中，是否要放弃挑战？", "是", "否");
        } else {
            Into(scene);
        }
    }
    void Into(SceneVo scene) {
        // Stopping first makes listeners see the old adventure end before the scene changes. When
        // scene is null, the model is left stopped with no scene.
        StateChange(AdventureState.stop);
        this.scene = scene;
        if (scene != null) {
            Restart();
            Dispatch(Event_ChangeMap);
            // Scenes of type pk go straight to battle and do not step through encounters.
            if (scene.basic.type == SCENE_TYPE.pk) {
                StateChange(AdventureState.battle);
            } else {
                AdventureNext();
            }
        }
    }
    //无论怎样都前进并返回下一步结果
    public void AdventureNext() {
        // Once the end is reached, scenes whose state is above 1 loop back to the first encounter.
        // For example, with LastIndex 5, aIndex 5 and state 2, Restart sets aIndex to 0, and this
        // call then encounters index 0 and leaves aIndex at 1.
        if (IsEnd() && scene.state > 1) {
            Restart();
        }
        // With no heroes, or at the end of a non-looping scene, the adventure stops and asks for
        // the team view.
        if (!IsEnd() && HeroNum() > 0) {
            nextMonster = scene.Encounter(aIndex++);
            StateChange(AdventureState.moving);
        }else{
            StateChange(AdventureState.stop);
            Dispatch(Event_OpenTeamView);
        }
    }
    public bool IsEnd() {
        // Reports an end both when no scene is set and when aIndex has reached LastIndex.
        if (scene != null && aIndex < scene.LastIndex()) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Resets progress and restores every present hero to full hp_lim.
    /// </summary>
    public void Restart() {
        aIndex = 0;
        for (int i = 0; i < 3; i++) {
            HeroVo hvo = heroList[i];
            if (hvo != null) hvo.SetHp(hvo.hp_lim);
        }
    }
    public void BattleEnd() {  //靠战斗恢复的方法的英雄
        for (int i = 0; i < 3; i++) {
            HeroVo hvo = heroList[i];
            if (hvo != null) {
                hvo.AgilityReHp();
            }
        }
    }
    public void AdventureEnd(bool b) {
        if (Event_AdventureEnd != null) {
            Event_AdventureEnd(b);
        }
    }
    public void OpenTeamView() {
        Dispatch(Event_OpenTeamView);
    }
    //探险完成后开启已经全部探险的星际的下一个场景
    public void UnlockNewScene() {
        // Adds every scene id listed in basic.next to SceneModel. Nothing happens without a
        // current scene or a next list.
        if (scene != null) {
            if (scene.basic.next != null) {
                for (int i = 0; i < scene.basic.next.Length; i++) {
                    Singleton<SceneModel>.Instance.AddScene(scene.basic.next[i]);
                }
            }
        }
    }
    public void ClickGotoScene() {
        if (Event_ClickGotoScene != null) {
            Event_ClickGotoScene();
        }
    }
}
