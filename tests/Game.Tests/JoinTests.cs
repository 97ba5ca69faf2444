/*
 * Drives whole play sessions by replaying named UI clicks through GameFixture.Play and Player,
 * then checks the singleton models those clicks change. Each test starts from its own
 * GameFixture.NewGame or Boot call before it touches any model. The ad test moves ServerTime.time
 * by hand to get past the ad cooldown instead of waiting it out.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JoinTests
{
    [Fact]
    public void ForgeAdSpeedsUpAnHourOnceAndCountsAgainstTheDailyCap()
    {
        GameFixture.NewGame();
        Player.Wait(2);
        GameFixture.Play("click HomeMapView.OnClickOpenWeaponView", "click Alert.OnClickOk",
            "click ForgeEquipCell#0.OnClick", "click ForgeView.OnClick");
        // The weapon entry is taken from the forge's make list once and read again later, so the
        // asserts see changes made to that same object.
        ForgingVo making = Singleton<ForgeModel>.Instance.makelist.First(m => m.type == BUILDING_TYPE.weapon);
        // end is the baseline that each accepted ad is measured against.
        long end = making.completeTime;
        GameFixture.Play("click ForgeView.OnClickAD", "click AdvertTip.OnOkClick");
        AdvertVo ad = Singleton<AdvertModel>.Instance.GetData(AdvertType.forgeWeapon);
        // One accepted ad takes 3600 seconds off completion: an end of 10000 becomes 6400, and
        // playTimes becomes 1.
        Assert.Equal(end - 3600, making.completeTime);
        Assert.Equal(1, ad.playTimes);

        // A second ad straight away changes nothing, because AdvertModel.WAIT_TIME has not yet
        // passed since the first one.
        GameFixture.Play("click ForgeView.OnClickAD", "click AdvertTip.OnOkClick");
        Assert.Equal(end - 3600, making.completeTime);
        ServerTime.time += AdvertModel.WAIT_TIME;
        GameFixture.Play("click ForgeView.OnClickAD", "click AdvertTip.OnOkClick");
        Assert.Equal(end - 7200, making.completeTime);
        Assert.Equal(2, ad.playTimes);
        // Raising playTimes to AdvTimes for this ad type fills the daily cap, so CheckAdvert
        // refuses even after the wait has passed.
        ad.playTimes = AdvertModel.AdvTimes(AdvertType.forgeWeapon);
        ServerTime.time += AdvertModel.WAIT_TIME;
        Assert.False(Singleton<AdvertModel>.Instance.CheckAdvert(ad));
    }

    [Fact]
    public void BossThatCameAndTheAdventureInProgressSurviveSaveAndLoad()
    {
        // The folder Boot returns is reused by Boot(data) below, so the second run loads the save
        // this run writes.
        string data = GameFixture.Boot();
        GameFixture.Play("click LoginView.OnClickNewGame");
        // The monster is killed on the model directly, not through play, so that scene 101's boss
        // is due before the save.
        Singleton<SceneModel>.Instance.KillMonster(101, 10105);
        GameFixture.Play("click MenuView.OnClickMapView", "click MapItem#0.OnClick");
        // The six-second wait comes before the reboot, so the boss and the running adventure are
        // in the save that is loaded next.
        Player.Wait(6);

        GameFixture.Boot(data);
        GameFixture.Play("click LoginView.OnClickLoad");
        Assert.Equal(3, MainGame.isGameStart);
        Assert.True(Singleton<SceneModel>.Instance.IsBossCome(101));
        Assert.Equal(101, Singleton<AdventureModel>.Instance.CurrentSceneId);
        Assert.NotEqual(AdventureState.stop, Singleton<AdventureModel>.Instance.state);
    }

    [Fact]
    public void OpenCrystalBossMapItemStartsTheChallenge()
    {
        GameFixture.NewGame();
        Singleton<OpenModel>.Instance.towerIsOpen = true;
        Singleton<TowerBossModel>.Instance.towerLevel = 11;
        Singleton<CrysBossModel>.Instance.crysLevel = CrysBossModel.MAX_LEVEL;
        GameFixture.Play("click MenuView.OnClickMapView");
        // Only items with activeInHierarchy are counted, because Player.All may also return hidden
        // MapItems.
        Component crystal = Player.All(typeof(MapItem)).Last(c => c.gameObject.activeInHierarchy);
        Assert.Equal(500, ((MapItem)crystal).GetData().id);
        // n is the index of the last active item, which is the one Play's MapItem#n clicks to open
        // the crystal boss.
        int n = Player.All(typeof(MapItem)).Count(c => c.gameObject.activeInHierarchy) - 1;
        GameFixture.Play("click MapItem#" + n + ".OnClick");
        Assert.Equal(CrysBossModel.SCENE_ID, Singleton<AdventureModel>.Instance.CurrentSceneId);
    }
}
