using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests
{
    static AdventureModel Adventure { get { return Singleton<AdventureModel>.Instance; } }

    //the bag and the currencies that loot can hold
    static int BagCount()
    {
        return Singleton<BagModel>.Instance.materialBag.list.Sum(m => m.num) + Currency.gold + Currency.prestige + Currency.pieces + Currency.gemstone;
    }

    static void Enter(SceneVo scene)
    {
        GameFixture.Play("open ExploreMono");
        Adventure.IntoScene(scene);
    }

    //runs frames until BattleEnd shows
    static BattleEnd WaitBattleEnd()
    {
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
        Enter(Singleton<SceneModel>.Instance.GetData(101));
        WaitBattleEnd();
        Assert.Equal(BATTLE_RESULT.a_win, BattleModel.Instance.GetBattleResult());
        int drops = BattleModel.Instance.GetDropGoods().Sum(d => d.list.Sum(m => m.num));
        Assert.True(drops > 0);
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
        Enter(new SceneVo(1104, 2));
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
        Enter(Singleton<SceneModel>.Instance.GetData(101));
        Adventure.nextMonster = new MonsterTeam(12001);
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
        GameFixture.Play("open ExploreMono");
        Singleton<TowerBossModel>.Instance.StartChallenge();
        WaitBattleEnd();
        Assert.Equal(BATTLE_RESULT.a_win, BattleModel.Instance.GetBattleResult());
        Assert.Equal(2, Singleton<TowerBossModel>.Instance.towerLevel);
        Assert.Equal(TowerBossModel.WIN_GEMSTONE, Currency.gemstone);
    }

    [Fact]
    public void BossFallOpensItsFeature()
    {
        GameFixture.NewGame();
        MakeStrong(Adventure.heroList[0]);
        Singleton<SceneModel>.Instance.AddScene(102);
        Singleton<SceneModel>.Instance.KillMonster(102, 10205);
        Assert.True(Singleton<SceneModel>.Instance.IsBossCome(102));
        Enter(Singleton<SceneModel>.Instance.GetData(102));
        Singleton<SceneModel>.Instance.InToBossScene(102);
        WaitBattleEnd();
        Assert.True(Singleton<OpenModel>.Instance.magicIsOpen);
        GameFixture.Play("click BattleEnd.OnClickOk");
        Assert.Equal(102, Adventure.CurrentSceneId);
    }

    static string Reports()
    {
        return string.Join(";", BattleModel.Instance.GetReport().Select(r => r.actor + "," + r.skillId + ":" + string.Join(",", r.targets.Select(t => t.unit + "/" + t.damage + "/" + t.type))));
    }

    [Fact]
    public void PkFightsWithTheSameRandomNumbersGiveTheSameReports()
    {
        GameFixture.NewGame();
        Server.Instance.Ser();
        Server.Instance.Reg("rival");
        Server.Instance.Pk("rival", Singleton<SaveDataModel>.Instance.SaveTeam());
        Server.Instance.Reg("tester");
        GameFixture.Play("open PkView", "click PkView.OnClickBtn");
        WaitBattleEnd();
        string first = Reports();
        Assert.Equal(300, Adventure.CurrentSceneId);
        GameFixture.Play("click BattleEnd.OnClickOk");
        Assert.Equal(AdventureState.stop, Adventure.state);

        GameFixture.Play("open PkView", "click PkView.OnClickBtn");
        WaitBattleEnd();
        Assert.Equal(first, Reports());
    }
}
