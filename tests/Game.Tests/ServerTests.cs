/*
 * Runs the game against a file-backed server folder: GameFixture.NewFolder makes folders, NewGame
 * and Boot start runs pointed at them, and EditServer changes the server's JSON tables as if
 * another device had written them. Several tests run two games on the same server folder one after
 * the other, so the second game meets the rows the first one left behind. The helpers cover the
 * repeated flows: Register signs up through the system menu, NewPkPlayer starts a registered
 * player with PK open, SetStars rewrites this player's ranking row, and Fight plays one PK battle
 * and returns the level stored in server.json.
 */
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using Xunit;

public class ServerTests
{
    static void Register(string name)
    {
        // The story guide is skipped first, and both windows are closed at the end, so the
        // caller's next clicks start from the main view.
        GameFixture.Play("click StoryHelps.OnClickSkip", "click TopMemu.OpenSystemView", "click SystemView.OnClickRegBtn",
            "type RegistView.txtInput " + name, "click RegistView.OnClickRegist", "close RegistView", "close SystemView");
    }

    static void RegisterElsewhere(string name)
    {
        // Adds a players row keyed by the name plus sKey and holding only the name, with no game
        // running for that player.
        GameFixture.EditServer(tables => tables["players"][name + "sKey"] = new JsonObject { ["name"] = name });
    }

    [Fact]
    public void RegisteredNameLogsInOnAnotherRunAndAnEmptyNameIsRefused()
    {
        // Only the server folder is shared; passing null as the data folder is why the second run
        // starts with an empty username while the server still knows Alice.
        string server = GameFixture.NewFolder();
        GameFixture.NewGame(null, server);
        // Pressing register with nothing typed must be refused; the text Play returns is searched
        // for the refusal message.
        string said = GameFixture.Play("click TopMemu.OpenSystemView", "click SystemView.OnClickRegBtn", "click RegistView.OnClickRegist", "wait 1");
        Assert.Contains("请输入昵称", said);
        Register("Alice");
        Assert.Equal("Alice", Config.username);

        GameFixture.NewGame(null, server);
        Assert.Equal("", Config.username);
        GameFixture.Play("open TestLogin", "type TestLogin.txtInput Alice", "click TestLogin.OnClickRegist");
        Assert.Equal("Alice", Config.username);
        Assert.Contains("没有这个玩家", GameFixture.Play("open TestLogin", "type TestLogin.txtInput Bob", "click TestLogin.OnClickRegist", "wait 1"));

        //other devices on this server register while this game runs: the test login sees them, the game's next write keeps them
        RegisterElsewhere("Bob");
        GameFixture.Play("open TestLogin", "type TestLogin.txtInput Bob", "click TestLogin.OnClickRegist");
        Assert.Equal("Bob", Config.username);
        RegisterElsewhere("Dan");
        Player.Wait(300);
        // The file itself is read, not the tables, so the check covers what was actually written
        // to disk.
        Assert.Contains("Dan", File.ReadAllText(ServerFile));
    }

    [Fact]
    public void SaveMovesToAnotherDataFolderByItsPasswordOnce()
    {
        // a is the first device's data folder, and every Boot below reuses the same server folder.
        string server = GameFixture.NewFolder(), a = GameFixture.NewFolder();
        GameFixture.NewGame(a, server);
        Currency.AddGold(777);
        Player.Wait(6);
        GameFixture.Boot(a, server);
        // Play("show LoginView") returns the view's text, and for a game that has a save it must
        // include the transfer button tranBtn.
        Assert.Contains("tranBtn", GameFixture.Play("show LoginView"));
        GameFixture.Play("click LoginView.OnTran", "click TranView.OnClick_Up");
        // The upload leaves the transfer password in PlayerPrefs under trankey; a positive value
        // means one was issued.
        int key = PlayerPrefs.GetInt("trankey", 0);
        Assert.True(key > 0);

        // Booting with a null data folder acts as a second device that has no save of its own.
        GameFixture.Boot(null, server);
        GameFixture.Play("click LoginView.OnTran", "type TranView.input " + key, "click TranView.OnClick_Load");
        Assert.Contains("存档转移成功", GameFixture.Play("show Alert"));
        GameFixture.Play("click Alert.OnClickOk", "click LoginView.OnClickLoad");
        Assert.Equal(777, Currency.gold);

        // The same password tried a second time must be refused, so one password moves a save only
        // once.
        GameFixture.Boot(null, server);
        GameFixture.Play("click LoginView.OnTran", "type TranView.input " + key, "click TranView.OnClick_Load");
        Assert.Contains("转移密码错误", GameFixture.Play("show Alert"));
        GameFixture.Boot(a, server);
        // After the move the first device no longer has savedata.json, so the save exists in one
        // folder only.
        Assert.False(File.Exists(Path.Combine(a, "savedata.json")));
    }

    static void NewPkPlayer(string server, string name)
    {
        // Each call starts a new game on the shared server, so players made earlier remain only as
        // server rows; pkIsOpen is set on the model to skip the unlock.
        GameFixture.NewGame(null, server);
        Register(name);
        Singleton<OpenModel>.Instance.pkIsOpen = true;
    }

    [Fact]
    public void PkMatchFightsAnotherDevicesTeamAndTheRankingListsBoth()
    {
        string server = GameFixture.NewFolder();
        NewPkPlayer(server, "Bob");
        // Bob's hero 1001 is set to level 7 so that Alice's match can be shown to use Bob's stored
        // team.
        Singleton<HeroModel>.Instance.GetHero(1001).level = 7;
        // With only Bob on the server the match button finds no opponent.
        Assert.Contains("暂时没有对手", GameFixture.Play("click MenuView.OnClickMapView", "click PkView.OnClickBtn", "wait 1"));

        NewPkPlayer(server, "Alice");
        GameFixture.Play("click MenuView.OnClickMapView", "click PkView.OnClickBtn");
        // Alice's match starts scene 300 against Bob's team, whose first hero still has level 7.
        Assert.Equal(300, Singleton<AdventureModel>.Instance.CurrentSceneId);
        Assert.Equal(7, Singleton<PkModel>.Instance.heroList[0].level);

        GameFixture.Play("click MenuView.OnClickMapView", "click PkView.OnClickRankingList");
        string ranking = GameFixture.Play("show PkRanking");
        Assert.Contains("Alice", ranking);
        Assert.Contains("Bob", ranking);
        // Right after the match, a free fight against Bob by name is refused while the first fight
        // is still running.
        Assert.Contains("正在对战中", GameFixture.Play("close PkRanking", "type PkView.txtInputFree Bob", "click PkView.OnClickFreePk", "wait 1"));
        Player.Wait(60);
        // Once the 60-second fight is over, the free fight by name goes through and starts scene
        // 301.
        GameFixture.Play("click BattleEnd.OnClickOk", "click MenuView.OnClickMapView", "click PkView.OnClickFreePk");
        Assert.Equal(301, Singleton<AdventureModel>.Instance.CurrentSceneId);
    }

    /// <summary>
    /// Combines with Server.folder on every read, so it follows the folder the latest NewGame or
    /// Boot set.
    /// </summary>
    static string ServerFile { get { return Path.Combine(Server.folder, "server.json"); } }

    //the server's row for this player, as the server holds it today
    static void SetStars(int level, int num)
    {
        // Writing today's day keeps the row current; callers pass MaxNum as num to put the day's
        // count at its cap.
        GameFixture.EditServer(tables =>
        {
            tables["players"][Config.serverKey]["level"] = level;
            tables["players"][Config.serverKey]["num"] = num;
            tables["day"] = ServerTime.Today();
        });
    }

    static int Fight(string button)
    {
        // Bob is typed as the free-fight target, the given PkView button is pressed, the battle is
        // waited out and the result closed before the server file is read.
        GameFixture.Play("click MenuView.OnClickMapView", "type PkView.txtInputFree Bob", "click PkView." + button);
        Player.Wait(60);
        GameFixture.Play("click BattleEnd.OnClickOk");
        return (int)JsonNode.Parse(File.ReadAllText(ServerFile))["players"][Config.serverKey]["level"];
    }

    [Fact]
    public void PkRewardIsPaidOnceInItsTimeAndOnlyAMatchMovesTheStarsUnderTheDaysCapFromPlatinum()
    {
        string server = GameFixture.NewFolder();
        NewPkPlayer(server, "Bob");
        // Bob presses match once so that he has a row and a team on the server for Alice to meet.
        GameFixture.Play("click MenuView.OnClickMapView", "click PkView.OnClickBtn");

        NewPkPlayer(server, "Alice");
        // The first gift claim pays PkLvGem(0) diamonds; a second claim straight after is refused
        // and gemstone stays the same.
        GameFixture.Play("click MenuView.OnClickMapView", "click PkView.OnClickGift", "click Alert.OnClickOk");
        Assert.Equal(PkModel.PkLvGem(0), Currency.gemstone);
        Assert.Contains("领奖时间未到", GameFixture.Play("click PkView.OnClickGift", "click Alert.OnClickOk", "wait 1"));
        Assert.Equal(PkModel.PkLvGem(0), Currency.gemstone);

        HeroVo hero = Singleton<HeroModel>.Instance.GetHero(1001);
        // The hero goes to level 50 and CalcLevelAtt then Calculate rebuild its stats, so the new
        // level takes effect in the fights below.
        hero.level = 50;
        hero.CalcLevelAtt();
        hero.Calculate();
        SetStars(40, Singleton<PkModel>.Instance.MaxNum);
        // Starting from level 40 with num at MaxNum: a free fight leaves 40, the first match gives
        // 41, and a second match stays at 41.
        Assert.Equal(40, Fight("OnClickFreePk"));
        Assert.Equal(41, Fight("OnClickBtn"));
        Assert.Equal(41, Fight("OnClickBtn"));
    }

    [Fact]
    public void SettingsChangeTheGameAndTheAccountKeyIsShownAndCopied()
    {
        GameFixture.NewGame();
        GameFixture.Play("click StoryHelps.OnClickSkip", "click TopMemu.OpenSystemView", "type SystemView.soundBtn false", "click SystemView.SetSound",
            "type SystemView.normalStyle true", "click SystemView.OnChangeNumStyle2", "click SystemView.OnShowSkeyBg", "click SystemView.OnClickCopyKey");
        Assert.False(Singleton<GameSetting>.Instance.SoundPlay);
        Assert.Equal(2, GameSetting.StepNumStyle);
        Assert.Contains(Config.localKey, GameFixture.Play("show SystemView"));
        // The panel shows localKey, but the key copied to the clipboard is pKey.
        Assert.Equal(Config.pKey, GUIUtility.systemCopyBuffer);
        Assert.Contains("V点", GameFixture.Play("click TopMemu.OpenInfoView", "show CurrencyView"));
        // The currency view's text must not contain gmBtn.
        Assert.DoesNotContain("gmBtn", GameFixture.Play("show CurrencyView"));
    }

    [Fact]
    public void NewPlayerGiftPaysOnceAndRatingPaysPrestigeOnce()
    {
        GameFixture.NewGame();
        GameFixture.Play("click StoryHelps.OnClickSkip", "click TopMemu.OpenSystemView", "click SystemView.OnClickGift", "click Alert.OnClickOk");
        Assert.Equal(100, Currency.gold);
        Assert.Equal(10, Currency.gemstone);
        Assert.Contains("没有可以领取的礼包", GameFixture.Play("click SystemView.OnClickGift", "wait 1"));
        Assert.Equal(100, Currency.gold);
        int steel = Singleton<BagModel>.Instance.materialBag.GetMaterialCount(201101);
        // A server gift row for this pKey with id 7 and 50 gold pays only gold: 100 becomes 150,
        // while gemstone and material 201101 stay as they were.
        GameFixture.EditServer(tables => tables["gifts"][Config.pKey] = new JsonArray(new JsonObject { ["id"] = 7, ["gold"] = 50 }));
        GameFixture.Play("click SystemView.OnClickGift", "click Alert.OnClickOk");
        Assert.Equal(150, Currency.gold);
        Assert.Equal(10, Currency.gemstone);
        Assert.Equal(steel, Singleton<BagModel>.Instance.materialBag.GetMaterialCount(201101));

        // Rating twice pays prestige only once, so it ends at 500.
        GameFixture.Play("click SystemView.OnClickRate", "wait 1", "click SystemView.OnClickRate", "wait 1");
        Assert.Equal(500, Currency.prestige);
    }

    [Fact]
    public void BlacklistedSaveLoadsBehindAForcedUpdate()
    {
        string data = GameFixture.Boot();
        GameFixture.Play("click LoginView.OnClickNewGame");
        // This save takes the first non-empty entry of the comma-separated SaveDataModel.Black as
        // its localKey before saving, so the loaded save is one the list names.
        Config.localKey = SaveDataModel.Black.Split(',').First(k => k != "");
        Singleton<SaveDataModel>.Instance.SaveGame();
        GameFixture.Boot(data);
        GameFixture.Play("click LoginView.OnClickLoad");
        string shown = GameFixture.Play("show ToUpdate");
        Assert.Contains("有新版本更新", shown);
        // With no noBtn in the text, the update cannot be declined.
        Assert.DoesNotContain("noBtn", shown);
    }

    [Fact]
    public void PauseAfterThreeHoursLinksTheServerAgain()
    {
        GameFixture.NewGame();
        // loginTime is put one second past three hours ago, so a pause now crosses the limit;
        // afterwards loginTime must be within two seconds of Time.time.
        Server.loginTime = Time.time - 3 * 3600 - 1;
        GameFixture.Play("pause", "wait 1");
        Assert.True(Time.time - Server.loginTime < 2);
    }
}
