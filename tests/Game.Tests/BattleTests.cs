/*
 * Drives whole battles through the Player's click commands and checks what each outcome leaves in
 * the models. Tests start a fresh game with GameFixture.NewGame, open a fight through map buttons,
 * step frames with WaitBattleEnd until an active BattleEnd appears, then assert on models reached
 * through Singleton instances. Where loot matters, it is counted on the battle while the bag stays
 * unchanged, then looked for in the bag after BattleEnd.OnClickOk.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests
{
    /// <summary>
    /// Read through the property on each use, since GameFixture.Reset clears every Singleton's
    /// stored instance between games.
    /// </summary>
    static AdventureModel Adventure { get { return Singleton<AdventureModel>.Instance; } }

    //the bag and the currencies that loot can hold
    static int BagCount()
    {
        // Mixes material counts with four currencies into one number, so it only serves
        // before-and-after comparisons: 3 materials and 50 gold give 53.
        return Singleton<BagModel>.Instance.materialBag.list.Sum(m => m.num) + Currency.gold + Currency.prestige + Currency.pieces + Currency.gemstone;
    }

    //the map's button of that scene, as the adventure view lists them
    static void Enter(int sceneId)
    {
        GameFixture.Play("click MenuView.OnClickMapView");
        // Only active MapItems count, so n is the scene's position in the list the view shows;
        // FindIndex gives -1 when the scene is not listed.
        List<Component> maps = Player.All(typeof(MapItem)).Where(c => c.gameObject.activeInHierarchy).ToList();
        int n = maps.FindIndex(c => ((MapItem)c).GetData().id == sceneId);
        GameFixture.Play("click MapItem#" + n + ".OnClick");
    }

    //runs frames until BattleEnd shows
    static BattleEnd WaitBattleEnd()
    {
        // Bounded at 600 frames, so a battle that never ends fails the test instead of hanging it.
        for (int i = 0; i < 600; i++)
        {
            Engine.Frame(Player.FRAME);
            BattleEnd end = (BattleEnd)Player.All(typeof(BattleEnd)).FirstOrDefault(c => c.gameObject.activeInHierarchy);
            if (end != null) return end;
        }
        throw new Xunit.Sdk.XunitException("no battle end");
    }

    static void MakeStrong(HeroVo hero)
    {
        hero.hp_lim = hero.hp = 1000000000;
        hero.patk = hero.matk = 2000000000;
        hero.agility = 100000;
    }

    [Fact]
    public void WonFightAddsTheDropsOnOkAndGoesToTheNextEncounter()
    {
        GameFixture.NewGame();
        int before = BagCount();
        Enter(101);
        WaitBattleEnd();
        Assert.Equal(BATTLE_RESULT.a_win, BattleModel.Instance.GetBattleResult());
        int drops = BattleModel.Instance.GetDropGoods().Sum(d => d.list.Sum(m => m.num));
        Assert.True(drops > 0);
        // Drops are counted on the battle but reach the bag only when OK is clicked.
        Assert.Equal(before, BagCount());
        Assert.Equal(1, Singleton<TaskModel>.Instance.list.Count);
        GameFixture.Play("click BattleEnd.OnClickOk");
        Assert.Equal(before + drops, BagCount());
        Assert.Equal(2, Adventure.aIndex);
        Assert.Equal(AdventureState.moving, Adventure.state);
    }

    [Fact]
    public void LostFightEndsTheAdventure()
    {
        GameFixture.NewGame();
        bool ended = false;
        Adventure.Event_AdventureEnd += b => ended = b;
        // Scene 108 must be added before it appears on the map; a new game's team loses there.
        Singleton<SceneModel>.Instance.AddScene(108);
        Enter(108);
        WaitBattleEnd();
        Assert.Equal(BATTLE_RESULT.b_win, BattleModel.Instance.GetBattleResult());
        Assert.True(Adventure.heroList[0].hp < Adventure.heroList[0].hp_lim);
        GameFixture.Play("click BattleEnd.OnClickOk");
        Assert.True(ended);
        Assert.Equal(AdventureState.stop, Adventure.state);
    }

    [Fact]
    public void BoxMonsterLootReachesTheBagOnce()
    {
        GameFixture.NewGame();
        int before = BagCount();
        // Forces the next encounter to monster team 12001; PickupAll after OK must not add that
        // loot a second time.
        Adventure.nextMonster = new MonsterTeam(12001);
        Enter(101);
        WaitBattleEnd();
        int loot = Adventure.dropGoods.Sum(d => d.list.Sum(m => m.num));
        Assert.True(loot > 0);
        GameFixture.Play("click BattleEnd.OnClickOk");
        Assert.Equal(before + loot, BagCount());
        Adventure.PickupAll();
        Assert.Equal(before + loot, BagCount());
    }

    [Fact]
    public void TowerWinRaisesTheLevelAndPaysDiamonds()
    {
        GameFixture.NewGame();
        MakeStrong(Adventure.heroList[0]);
        Singleton<OpenModel>.Instance.towerIsOpen = true;
        GameFixture.Play("click MenuView.OnClickMapView", "click TowerMapItem.OnClickBtn");
        WaitBattleEnd();
        Assert.Equal(BATTLE_RESULT.a_win, BattleModel.Instance.GetBattleResult());
        Assert.Equal(2, Singleton<TowerBossModel>.Instance.towerLevel);
        // Equality holds only if a new game starts with no diamonds.
        Assert.Equal(TowerBossModel.WIN_GEMSTONE, Currency.gemstone);
    }

    [Fact]
    public void BossFallOpensItsFeature()
    {
        GameFixture.NewGame();
        MakeStrong(Adventure.heroList[0]);
        Singleton<SceneModel>.Instance.AddScene(102);
        // Killing monster 10205 in scene 102 is what brings its boss, as the next assert checks.
        Singleton<SceneModel>.Instance.KillMonster(102, 10205);
        Assert.True(Singleton<SceneModel>.Instance.IsBossCome(102));
        Enter(102);
        GameFixture.Play("click ExploreMono.ToBoss");
        // The boss fight runs under its own scene id, 1102, and OK returns to 102.
        Assert.Equal(1102, Adventure.CurrentSceneId);
        WaitBattleEnd();
        Assert.True(Singleton<OpenModel>.Instance.magicIsOpen);
        GameFixture.Play("click BattleEnd.OnClickOk");
        Assert.Equal(102, Adventure.CurrentSceneId);
    }

    static string Reports()
    {
        // One entry per action, written as actor,skill: followed by unit/damage/type for each
        // target, entries joined by semicolons; equal strings mean equal fights.
        return string.Join(";", BattleModel.Instance.GetReport().Select(r => r.actor + "," + r.skillId + ":" + string.Join(",", r.targets.Select(t => t.unit + "/" + t.damage + "/" + t.type))));
    }

    [Fact]
    public void PkFightsWithTheSameRandomNumbersGiveTheSameReports()
    {
        // Both games share this server folder: the first registers rival and uploads its team, the
        // second plays as tester against it.
        string server = GameFixture.NewFolder();
        GameFixture.NewGame(null, server);
        Server.Instance.Reg("rival");
        Server.Instance.Pk("rival", Singleton<SaveDataModel>.Instance.SaveTeam());
        GameFixture.NewGame(null, server);
        Server.Instance.Reg("tester");
        Singleton<OpenModel>.Instance.pkIsOpen = true;
        GameFixture.Play("click MenuView.OnClickMapView", "click PkView.OnClickBtn");
        WaitBattleEnd();
        string first = Reports();
        Assert.Equal(300, Adventure.CurrentSceneId);
        GameFixture.Play("click BattleEnd.OnClickOk");
        Assert.Equal(AdventureState.stop, Adventure.state);

        GameFixture.Play("click MenuView.OnClickMapView", "click PkView.OnClickBtn");
        WaitBattleEnd();
        Assert.Equal(first, Reports());
    }

    [Fact]
    public void SkillBossWinGivesANewSkillAndRaisesItsLevel()
    {
        GameFixture.NewGame();
        MakeStrong(Adventure.heroList[0]);
        // Skill boss scene opened at state 1; a win raises bossLevel from 1 to 2 and adds a second
        // skill to the one a new game has.
        Singleton<SceneModel>.Instance.AddSceneState(new SceneStateVo(SkillBossModel.SCENE_ID, 1));
        Enter(SkillBossModel.SCENE_ID);
        WaitBattleEnd();
        Assert.Equal(2, Singleton<SkillBossModel>.Instance.bossLevel);
        Assert.Equal(2, Singleton<SkillModel>.Instance.list.Count);
    }

    [Fact]
    public void IdleRewardsGatherOverTimeAndTheSpeedUpCostsDiamonds()
    {
        //a game saved before any map went idle, loaded again
        GameFixture.NewGame();
        GameFixture.Play("click StoryHelps.OnClickSkip");
        Singleton<SaveDataModel>.Instance.SaveGame();
        // Reboots on the same data and server folders, so only the saved file carries the game
        // across.
        GameFixture.Boot(Application.persistentDataPath, Server.folder);
        GameFixture.Play("click LoginView.OnClickLoad");
        Singleton<SceneModel>.Instance.AddSceneState(new SceneStateVo(101, 3));
        AutoVo idle = Singleton<AutoModel>.Instance.GetData(101);
        // Moves server time ten idle periods ahead, then Wait(1) runs the game on before the
        // gathered drops are read.
        ServerTime.time += 10 * idle.basic.time;
        Player.Wait(1);
        int gathered = idle.AllDrop.Sum(m => m.num);
        int before = Singleton<BagModel>.Instance.materialBag.list.Sum(m => m.num);
        GameFixture.Play("click MenuView.OnClickMapView", "click AdventureStartView.AutoGotClick");
        Assert.True(gathered > 0);
        Assert.Equal(before + gathered, Singleton<BagModel>.Instance.materialBag.list.Sum(m => m.num));

        // Without diamonds the speed-up is refused and its message is in the output.
        Assert.Contains("钻石不足", GameFixture.Play("click MapItem#0.OnFastClick", "click AutoFastTip.OnFastClick", "wait 1"));
        Currency.AddGemstone(AutoModel.FAST_PRICE);
        int sped = idle.AllDrop.Sum(m => m.num);
        GameFixture.Play("click MapItem#0.OnFastClick", "click AutoFastTip.OnFastClick");
        // Adding exactly FAST_PRICE and ending at 0 shows the speed-up takes that price.
        Assert.Equal(0, Currency.gemstone);
        Assert.True(idle.AllDrop.Sum(m => m.num) > sped);
    }
}
