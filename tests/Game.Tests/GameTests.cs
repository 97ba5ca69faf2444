/*
 * Checks starting, saving and loading through the login screen. Each test boots on a fresh temp
 * data folder, and the load tests boot again on that same folder, so only savedata.json carries
 * the game from one boot to the next.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class NewGameAndSaveTests
{
    [Fact]
    public void NewGameStartsWithTheFirstHeroSkillSceneAndTask()
    {
        GameFixture.Boot();
        string screen = GameFixture.Play("show");
        Assert.DoesNotContain("adLayer", screen);
        GameFixture.Play("click LoginView.OnClickNewGame");
        Assert.Equal(1001, Singleton<HeroModel>.Instance.GetHeroTeam(1)[0].id);
        Assert.Contains(Singleton<SkillModel>.Instance.list, s => s.id == 1103);
        Assert.NotNull(Singleton<SceneModel>.Instance.GetData(101));
        Assert.Contains("在武器铺打造一把匕首", GameFixture.Play("show SimpleTask"));
    }

    [Fact]
    public void SavedGameLoadsWithTheSameHeroGoldTaskAndSkippedGuide()
    {
        string data = GameFixture.Boot();
        Assert.Contains("newBtn", GameFixture.Play("show LoginView"));
        GameFixture.Play("click LoginView.OnClickNewGame", "click StoryHelps.OnClickSkip");
        Currency.AddGold(123);
        Player.Wait(6);
        // Player.Wait(6) gives the game time to write its save.
        Assert.True(File.Exists(Path.Combine(data, "savedata.json")));

        GameFixture.Boot(data);
        Assert.Contains("loadBtn", GameFixture.Play("show LoginView"));
        GameFixture.Play("click LoginView.OnClickLoad");
        Assert.Equal(3, MainGame.isGameStart);
        Assert.Equal(123, Currency.gold);
        Assert.Equal(1001, Singleton<HeroModel>.Instance.GetHeroTeam(1)[0].id);
        Assert.Equal(100, Singleton<TaskModel>.Instance.list[0].basic.id);
        Assert.True(Singleton<StoryModel>.Instance.isSkip);
        Assert.Null(Singleton<StoryModel>.Instance.curStory);
        // A skipped guide stays skipped: triggering the shop guide does not start it.
        Singleton<StoryModel>.Instance.TriggerGuide(GUIDE_TYPE.shopGuide);
        Assert.False(Singleton<StoryModel>.Instance.IsGuiding(GUIDE_TYPE.shopGuide));
    }

    [Fact]
    public void SaveChangedByHandIsRefused()
    {
        string data = GameFixture.Boot();
        GameFixture.Play("click LoginView.OnClickNewGame");
        Player.Wait(6);
        string file = Path.Combine(data, "savedata.json");
        // Raises the saved level by hand; the loader must notice and refuse the file.
        File.WriteAllText(file, File.ReadAllText(file).Replace("\"level\":1,", "\"level\":30,"));

        GameFixture.Boot(data);
        // StartLoadGame returns false and shows an alert; the load button afterwards still leaves
        // the game unstarted.
        Assert.False(Singleton<MainGame>.Instance.StartLoadGame(LoginView.gamefile));
        Assert.Contains("存档数据被破坏了！", GameFixture.Play("show Alert"));
        GameFixture.Play("click Alert.OnClickOk", "click LoginView.OnClickLoad");
        Assert.NotEqual(3, MainGame.isGameStart);
    }
}
