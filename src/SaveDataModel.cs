using LitJson;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Fields ver and skipTime belong to this instance, while the autosave counter, last save text and
/// ban time are static and so shared with any other code that reads SaveDataModel directly.
/// </summary>
public class SaveDataModel : Singleton<SaveDataModel>
{
    /// <summary>
    /// Full text of the last save, checksum included; only SaveGame assigns it.
    /// </summary>
    public static string last_sd = "";
    /// <summary>
    /// Comma-separated list that ReadGame searches with IndexOf, so a key counts as listed when it
    /// appears anywhere inside this string as a substring, not only as a whole entry.
    /// </summary>
    public static string Black = ",,VNP57GUZ,W04NXWHJ,6OOCHFUB,C6PR0Q88,0YD5M820,BAAZG1RZ,9GGK9YFN,G5USCE0K,0CDCP9OS,,";
    /// <summary>
    /// Tick counter for SaveUpdate; it runs from 0 up to saveUpdateTime and SaveNow also sets it.
    /// </summary>
    public static int t = 0;
    /// <summary>
    /// When false, SaveUpdate does nothing and SaveNow skips its deferral and saves at once.
    /// </summary>
    public static bool autoSave = true;
    /// <summary>
    /// Time value in the units of TimerModel.NowTime(); 0 means no ban. GameData sets it and writes
    /// it into each save, and ReadGame reads it back and checks it after loading.
    /// </summary>
    public static int banTime = 0;

    /// <summary>
    /// Written as "version" into every save and compared with ver on load and on save.
    /// </summary>
    public const int version = 15005;
    /// <summary>
    /// Placeholder kept in the "vercode" slot while the text is hashed. Its length of 16 matters:
    /// the 12-character prefix {"vercode":" plus these 16 characters give the 28 that SaveGame,
    /// SaveTeam, ReadGame and ReadTeam cut and rebuild.
    /// </summary>
    public const string randCode = "wb03dyRreQFUD4i1";//随机验证码
    /// <summary>
    /// ReadTeam also accepts this value in the vercode slot in place of a matching hash; ReadGame
    /// does not.
    /// </summary>
    public const string pkCode = "DCuQsIUonLCfMN9R";
    public const string game_file = "savedata.json";
    /// <summary>
    /// Number of SaveUpdate calls between automatic saves.
    /// </summary>
    public const int saveUpdateTime = 5;//存档时间间隔

    /// <summary>
    /// Version read from the most recently loaded save. SaveGame uses it to refuse saving, and
    /// ParseAutoVo uses it during the same load, so it must already be set when the "auto" key is
    /// read, which depends on "version" being visited earlier in ReadGame's key loop.
    /// </summary>
    int ver = 0;
    /// <summary>
    /// Counts consecutive SaveGame calls skipped while an advert is playing; reset by the first
    /// call that gets past that check.
    /// </summary>
    int skipTime = 0;

    /// <summary>
    /// Each call advances t and every saveUpdateTime-th call saves. For example, t goes 0→1→2→3→4
    /// without saving, and the call that makes it 5 resets t to 0 and calls SaveGame.
    /// </summary>
    public void SaveUpdate()
    {
        if (!autoSave) return;
        if (++t >= saveUpdateTime)
        {
            t = 0;
            SaveGame();
        }
    }

    /// <summary>
    /// Requests a save soon. With autosave on and t at 0 or 4, it only sets t to 4, so the next
    /// SaveUpdate reaches 5 and saves. With t at 1, 2 or 3, or with autosave off, it resets t and
    /// saves at once.
    /// </summary>
    public void SaveNow()
    {
        if (autoSave)
        {
            if (t == 0 || t == saveUpdateTime - 1)
            {
                t = saveUpdateTime - 1;
                return;
            }
        }
        t = 0;
        SaveGame();
    }

    /// <summary>
    /// Returns the length of the saved JSON, or 0 when a guard skips the save. Splicing swaps 16
    /// characters for 16, so the returned length equals the length of the text written.
    /// </summary>
    public int SaveGame(string fname = null)
    {
        // isGameStart becomes 3 only at the end of a successful ReadGame, so no save is written
        // before a load has completed.
        if (MainGame.isGameStart != 3)
            return 0;
        // Refuses to overwrite a save made by a newer build. For example, a loaded ver of 15006
        // against version 15005 blocks saving, while ver values of 1000000 and above, and 0, are
        // not checked.
        if (ver > 0 && ver > SaveDataModel.version && ver < 1000000)
        {
            Debug.Log("存档失败，游戏版本低于存档版本！" + ver + ":" + SaveDataModel.version);
            return 0;
        }
        // While an advert plays, saves are skipped. The 21st consecutive skip clears isPlaying,
        // yet that call still returns 0, so the next call saves.
        if (Singleton<AdvertModel>.Instance.isPlaying)
        {
            skipTime++;
            if (skipTime > 20)
                Singleton<AdvertModel>.Instance.isPlaying = false;
            return 0;
        }
        skipTime = 0;
        string fn = fname;
        if (fname == null) fn = game_file;
        var txt = GameData();
        // The hash is taken over text that still holds randCode in the vercode slot; ReadGame
        // rebuilds exactly that text before comparing.
        var ecode = SaveDataModel.EncryptCode(txt);
        // Drops the first 28 characters ({"vercode":" plus the 16-character randCode) and puts the
        // same prefix followed by the 16-character hash in their place; the kept remainder starts
        // with the closing quote. This relies on vercode being the first key written.
        last_sd = "{\"vercode\":\"" + ecode + txt.Remove(0, 28);
        SaveTxtFile(fn, last_sd);
        return txt.Length;
    }

    /// <summary>
    /// Builds the save JSON. Each key here needs a matching branch in ReadGame's loop. Every
    /// ParseList overload returns null for a null or empty collection, and ReadGame skips null
    /// values, so an empty collection leaves that model's current list unchanged on load instead of
    /// clearing it.
    /// </summary>
    public string GameData()
    {
        var jd = new JsonData();
        // Written first so it sits at the front of the serialized text where the checksum splice
        // expects it.
        jd["vercode"] = SaveDataModel.randCode;//防止恶意修改存档
        jd["version"] = SaveDataModel.version;
        // Whole seconds played since MainGame.StartTime. ReadGame sets StartTime to Time.time
        // minus this value so the count carries on across loads.
        jd["gametime"] = Mathf.FloorToInt(Time.time - MainGame.StartTime);
        // On load, a saved time later than the current NowTime() moves ServerTime.time forward by
        // the difference.
        jd["time"] = TimerModel.NowTime();
        jd["auto_increment"] = AutoIncrementData();
        jd["config"] = SaveConfig();
        // Saved under "hero_x"; ReadGame accepts "hero", "hero_x" and "team" for the same list.
        jd["hero_x"] = ParseList(Singleton<HeroModel>.Instance.list);
        jd["goods"] = ParseList(Singleton<BagModel>.Instance.list);
        jd["currency"] = SaveCurrency();
        jd["material"] = ParseList(Singleton<BagModel>.Instance.materialBag.list);
        jd["skill"] = SaveSkillModel();
        jd["shop"] = ParseList(Singleton<ShopModel>.Instance.list);
        jd["shop_time"] = Singleton<ShopModel>.Instance.nextTime;
        jd["scene"] = ParseList(Singleton<SceneModel>.Instance.list);
        jd["bossCome"] = ParseList(Singleton<SceneModel>.Instance.bsList);
        // Holds the current scene id, state, step index and queued monsters; it is null when
        // AdventureModel has no scene.
        jd["adventure1_scene"] = ParseAdventureModel(Singleton<AdventureModel>.Instance);
        // Positional array with no keys, so its order must match the reads in ParseStatistics.
        jd["stati"] = SaveStatistics();
        jd["identify"] = ParseList(Singleton<IdentifyModel>.Instance.list);
        jd["enchant"] = ParseList(Singleton<EnchantModel>.Instance.list);
        jd["building"] = ParseList(Singleton<ForgeModel>.Instance.building);
        jd["makelist"] = ParseList(Singleton<ForgeModel>.Instance.makelist);
        jd["task"] = ParseList(Singleton<TaskModel>.Instance.list);
        jd["daily"] = ParseList(Singleton<TaskModel>.Instance.daily);
        jd["daily_ts"] = TaskModel.ts;
        // On load this list is held back until after the key loop, like "order".
        jd["heroshop"] = ParseList(Singleton<HeroShopModel>.Instance.list);
        jd["heroshop_time"] = Singleton<HeroShopModel>.Instance.nextTime;
        jd["order"] = ParseList(Singleton<OrderModel>.Instance.list);
        jd["auto"] = ParseList(Singleton<AutoModel>.Instance.list);
        jd["setting"] = SaveGameSetting();
        jd["artifact"] = ParseList(Singleton<ArtifactModel>.Instance.list);
        jd["artifact_nextid"] = Singleton<ArtifactModel>.Instance.nextId;
        jd["badge"] = ParseList(Singleton<BadgeModel>.Instance.list);
        jd["badge_nextid"] = Singleton<BadgeModel>.Instance.nextId;
        jd["story_index"] = Singleton<StoryModel>.Instance.curIndex;
        jd["story_skip"] = Singleton<StoryModel>.Instance.isSkip;
        jd["open"] = SaveOpenModel();
        jd["advert_time"] = Singleton<AdvertModel>.Instance.today;
        jd["adv"] = ParseList(Singleton<AdvertModel>.Instance.list);
        jd["tower"] = SaveTowerBossModel();
        jd["gift"] = ParseList(Singleton<GiftModel>.Instance.list);
        jd["wel"] = SaveWelModel();
        jd["box"] = SaveBoxModel();
        // Null when StrenModel has no pending transVo.
        jd["stren"] = ParseVo(Singleton<StrenModel>.Instance.transVo);
        jd["player"] = SavePlayerModel();
        jd["pk_ts"] = Singleton<PkModel>.Instance.ts;
        jd["vip"] = SaveVipModel();
        // Only evaluated when no ban is set, Server.gm is 0 and the VIP level is 0. Either
        // gemstone above 80000 or prestige above 1000000 sets banTime to now plus 60*60*10 =
        // 36000; both branches set the same value, so meeting both changes nothing further.
        // Building the save therefore also changes static state.
        if (banTime == 0 && Server.gm == 0 && Singleton<VipModel>.Instance.vip == 0) {
            if (Currency.gemstone > 80000)
            {
                banTime = TimerModel.NowTime();
                banTime += 60 * 60 * 10;//屏蔽多久
            }
            if (Currency.prestige > 100 * 10000) {
                banTime = TimerModel.NowTime();
                banTime += 60 * 60 * 10;//屏蔽多久
            }
        }
        jd["banTime"] = banTime;
        return JsonMapper.ToJson(jd);
    }
    /// <summary>
    /// Returns the first 16 of the 32 hex characters from Encrypt; this is the code stored in the
    /// vercode slot.
    /// </summary>
    public static string EncryptCode(string txt)
    {
        return Encrypt(txt).Substring(0, 16);
    }
    /// <summary>
    /// Hashes the UTF-8 bytes with MD5 and writes each of the 16 bytes as two lowercase hex digits.
    /// For example, byte 0x0a gives "a", padded to "0a". The result is always 32 characters, so the
    /// final PadLeft changes nothing.
    /// </summary>
    public static string Encrypt(string txt)
    {
        MD5 md5 = MD5.Create();
        byte[] inputArray = md5.ComputeHash(Encoding.UTF8.GetBytes(txt));
        md5.Clear();
        string str = "";
        for (int i = 0; i < inputArray.Length; i++)
        {
            str += System.Convert.ToString(inputArray[i], 16).PadLeft(2, '0');
        }
        return str.PadLeft(32, '0');
    }
    /// <summary>
    /// Builds a team-only document (random numbers, adventure team, artifacts) with the same
    /// checksum splice as SaveGame, and returns it as a string without writing a file. Null heroes
    /// in the team are written as JSON nulls, so slot positions survive.
    /// </summary>
    public string SaveTeam()
    {
        var jd = new JsonData();
        jd["vercode"] = SaveDataModel.randCode;//防止恶意修改存档
        jd["version"] = SaveDataModel.version;
        jd["time"] = TimerModel.NowTime();
        jd["r"] = ParseList(PkModel.RandomNum());
        jd["team"] = ParseList(Singleton<AdventureModel>.Instance.heroList);
        jd["artifact"] = ParseList(Singleton<ArtifactModel>.Instance.list);
        var txt = JsonMapper.ToJson(jd);
        var ecode = SaveDataModel.EncryptCode(txt);
        return "{\"vercode\":\"" + ecode + txt.Remove(0, 28);
    }
    /// <summary>
    /// Checks and loads a team document into PkModel. The local ver hides the field, so reading a
    /// team never changes the version used by SaveGame.
    /// </summary>
    public bool ReadTeam(string txt)
    {
        int ver = 0;
        // Null or empty input is rejected before any string indexing.
        if (txt == null || txt.Length == 0) {
            return false;
        }
        // Whitespace is trimmed before the first '{' is located; the 16-character code is read
        // right after the 12-character {"vercode":" prefix.
        txt = txt.Trim();
        int si = txt.IndexOf("{");
        var ecode = txt.Substring(si + 12, 16);
        // Rebuilds the text as it was when hashed by putting randCode back in place of the stored
        // code.
        txt = "{\"vercode\":\"" + SaveDataModel.randCode + txt.Remove(si, 28);
        // The check is skipped on the iPhone player. Elsewhere the document is accepted if the
        // hash matches, or if the stored code is randCode itself or pkCode; otherwise a message is
        // shown and nothing is loaded.
        if (Application.platform != RuntimePlatform.IPhonePlayer && Encrypt(txt).Substring(0, 16) != ecode && ecode != SaveDataModel.randCode && ecode != pkCode) {
            MessageModel.Show("队伍数据被损坏！"); return false;
        }
        JsonData jd = JsonMapper.ToObject(txt);
        // Only "version", "r", "team" and "artifact" are used; any other key is ignored.
        foreach (var item in jd.Keys) {
            if (jd[item] != null) {
                if (item == "version") {
                    ver = (int)jd[item];
                }
                if (item == "r") {
                    Singleton<PkModel>.Instance.rand = ParseIntArray(jd[item]);
                }
                if (item == "team") {
                    // keepNull is true so empty team slots stay as nulls and each hero keeps its
                    // position.
                    Singleton<PkModel>.Instance.SetHeroList(ParseHeroList(jd[item], true));
                }
                if (item == "artifact") {
                    Singleton<PkModel>.Instance.SetArtifact(ParseArtifactList(jd[item]));
                }
            }
        }
        // Called only after the random numbers, heroes and artifacts have been set.
        Singleton<PkModel>.Instance.InitData();
        return true;
    }

    /// <summary>
    /// Restores the whole game from save text. isGameStart is 1 while loading, 2 after an exception
    /// and 3 on success. The early returns for a bad checksum or a ban leave it at 1, so SaveGame
    /// stays disabled in those cases too.
    /// </summary>
    public bool ReadGame(string txt)
    {
        MainGame.isGameStart = 1;
        try
        {
            // Scene id from "adventure1_scene", passed to AdventureModel.SetLoadData after the
            // loop; it stays 0 if that key is absent or null.
            int stage = 0;
            // "order" and "heroshop" are only stored during the loop and parsed after the other
            // models are set up. If either key is missing, its model gets an empty list, whereas
            // other missing keys leave their models unchanged.
            JsonData jd_order = null;
            JsonData jd_adv = null;
            //如果游戏数据正常解密 
            int si = txt.IndexOf("{");
            //读取出加密码
            var ecode = txt.Substring(si + 12, 16);
            txt = "{\"vercode\":\"" + SaveDataModel.randCode + txt.Remove(si, 28);
            Debug.Log("eCode=" + ecode);
            // Same check as ReadTeam except that pkCode is not accepted here.
            if (Application.platform != RuntimePlatform.IPhonePlayer && Encrypt(txt).Substring(0, 16) != ecode && ecode != SaveDataModel.randCode)
            {
                Alert.Instance.Show("存档数据被破坏了！", "确定", null);
                return false;
            }
            //读取数据
            JsonData jd = JsonMapper.ToObject(txt);
            // Keys are handled in whatever order the JSON holds them and unknown keys are ignored;
            // null values are skipped so the matching model keeps what it had.
            foreach (var item in jd.Keys)
            {
                if (jd[item] != null)
                {
                    if (item == "version")
                    {
                        ver = (int)jd[item];
                    }
                    if (item == "gametime")
                    {
                        // Rewinds StartTime so that Time.time minus StartTime equals the saved
                        // play time.
                        MainGame.StartTime = Time.time - (int)jd[item];
                    }
                    if (item == "time")
                    {
                        // For example, a saved time of 1000 against a current 900 adds 100 to
                        // ServerTime.time; a saved time in the past changes nothing.
                        var time1 = (int)jd[item];
                        var time2 = TimerModel.NowTime();
                        if (time1 > time2)
                        {
                            ServerTime.time += (time1 - time2);
                        }
                    }
                    // Three key names feed the same list, and whichever of them is visited last
                    // wins.
                    if (item == "hero" || item == "hero_x" || item == "team")
                    {
                        Singleton<HeroModel>.Instance.SetList(ParseHeroList(jd[item]));
                    }
                    if (item == "goods")
                    {
                        Singleton<BagModel>.Instance.SetList(ParseGoodsList(jd[item]));
                    }
                    if (item == "currency")
                    {
                        ParseCurrency(jd[item]);
                    }
                    if (item == "material")
                    {
                        Singleton<BagModel>.Instance.materialBag.SetList(ParseMaterialList(jd[item]));
                    }
                    if (item == "adventure1_scene")
                    {
                        stage = ParseAdventureModel(jd[item]);
                    }
                    if (item == "scene")
                    {
                        Singleton<SceneModel>.Instance.SetList(ParseSceneList(jd[item]));
                    }
                    if (item == "skill")
                    {
                        ParseSkillModel(jd[item]);
                    }
                    if (item == "order")
                    {
                        jd_order = jd[item];
                    }
                    // Buildings and forge jobs both go through ForgeModel.SetList, with a list of
                    // a different element type each time.
                    if (item == "building")
                    {
                        Singleton<ForgeModel>.Instance.SetList(ParseBuildingList(jd[item]));
                    }
                    if (item == "makelist")
                    {
                        Singleton<ForgeModel>.Instance.SetList(ParseMakeList(jd[item]));
                    }
                    if (item == "shop")
                    {
                        Singleton<ShopModel>.Instance.SetList(ParseShopList(jd[item]));
                    }
                    if (item == "shop_time")
                    {
                        Singleton<ShopModel>.Instance.nextTime = (int)jd[item];
                    }
                    if (item == "identify")
                    {
                        Singleton<IdentifyModel>.Instance.SetList(ParseIdentifyList(jd[item]));
                    }
                    if (item == "enchant")
                    {
                        Singleton<EnchantModel>.Instance.SetList(ParseEnchantList(jd[item]));
                    }
                    // ParseAutoIncrement reads "GoodsId" without a presence check, so a missing
                    // key throws into the catch below.
                    if (item == "auto_increment")
                    {
                        ParseAutoIncrement(jd[item]);
                    }
                    if (item == "task")
                    {
                        Singleton<TaskModel>.Instance.SetList(ParseTaskList(jd[item]));
                    }
                    if (item == "daily")
                    {
                        Singleton<TaskModel>.Instance.SetDaily(ParseTaskList(jd[item]));
                    }
                    if (item == "daily_ts")
                    {
                        TaskModel.ts = (int)jd[item];
                    }
                    if (item == "heroshop")
                    {
                        jd_adv = jd[item];
                    }
                    if (item == "heroshop_time")
                    {
                        Singleton<HeroShopModel>.Instance.nextTime = (int)jd[item];
                    }
                    // ParseAutoVo reads the field ver, so the result depends on "version" having
                    // been handled earlier in this loop.
                    if (item == "auto")
                    {
                        Singleton<AutoModel>.Instance.SetList(ParseAutoList(jd[item]));
                    }
                    if (item == "setting")
                    {
                        ParseGameSetting(jd[item]);
                    }
                    if (item == "artifact")
                    {
                        Singleton<ArtifactModel>.Instance.SetList(ParseArtifactList(jd[item]));
                    }
                    if (item == "artifact_nextid")
                    {
                        Singleton<ArtifactModel>.Instance.nextId = (int)jd[item];
                    }
                    if (item == "badge")
                    {
                        Singleton<BadgeModel>.Instance.SetList(ParseBadgeList(jd[item]));
                    }
                    if (item == "badge_nextid")
                    {
                        Singleton<BadgeModel>.Instance.nextId = (int)jd[item];
                    }
                    if (item == "story_index")
                    {
                        Singleton<StoryModel>.Instance.curIndex = (int)jd[item];
                    }
                    if (item == "story_skip")
                    {
                        Singleton<StoryModel>.Instance.isSkip = (bool)jd[item];
                    }
                    if (item == "open")
                    {
                        ParseOpenModel(jd[item]);
                    }
                    if (item == "adv")
                    {
                        Singleton<AdvertModel>.Instance.SetList(ParseAdvertList(jd[item]));
                    }
                    if (item == "advert_time")
                    {
                        Singleton<AdvertModel>.Instance.today = (int)jd[item];
                    }
                    if (item == "tower")
                    {
                        ParseTowerBossModel(jd[item]);
                    }
                    if (item == "config")
                    {
                        ParseConfig(jd[item]);
                    }
                    if (item == "stati")
                    {
                        ParseStatistics(jd[item]);
                    }
                    if (item == "bossCome")
                    {
                        Singleton<SceneModel>.Instance.SetBsList(ParseSceneBossList(jd[item]));
                    }
                    if (item == "gift")
                    {
                        Singleton<GiftModel>.Instance.SetList(ParseIntList(jd[item]));
                    }
                    // A ban stored in the save is restored here and checked after the loop.
                    if (item == "banTime")
                    {
                        SaveDataModel.banTime = (int)jd[item];
                    }
                    if (item == "wel")
                    {
                        ParseWelModel(jd[item]);
                    }
                    if (item == "box")
                    {
                        ParseBoxModel(jd[item]);
                    }
                    if (item == "stren")
                    {
                        Singleton<StrenModel>.Instance.transVo = ParseStrenTransVo(jd[item]);
                    }
                    if (item == "player")
                    {
                        ParsePlayerModel(jd[item]);
                    }
                    if (item == "pk_ts")
                    {
                        Singleton<PkModel>.Instance.ts = (int)jd[item];
                    }
                    if (item == "vip")
                    {
                        ParseVipModel(jd[item]);
                    }
                }
            }
            //修复英雄技能
            Singleton<HeroModel>.Instance.InitSkillUser();
            // The deferred values are applied here, followed by each model's Init in this fixed
            // order after all keys are in.
            Singleton<AdventureModel>.Instance.SetLoadData(stage);
            Singleton<OrderModel>.Instance.SetList(ParseOrderList(jd_order));
            Singleton<HeroShopModel>.Instance.SetList(ParseHeroShopList(jd_adv));
            Singleton<AdvertModel>.Instance.Init();
            Singleton<StoryModel>.Instance.Init();
            Singleton<AdvertModel>.Instance.UpdateTime();
            Singleton<BadgeModel>.Instance.Repair();
            Singleton<WelModel>.Instance.Init();
            Singleton<TaskModel>.Instance.Init();
            Singleton<BoxModel>.Instance.Init();
            Singleton<AutoModel>.Instance.Init();
            // Upgrading a save older than this build whose tower level is above 100 adds task 131.
            // ver still holds the previous value if the save had no version key.
            if (ver < SaveDataModel.version && Singleton<TowerBossModel>.Instance.towerLevel > 100) {
                Singleton<TaskModel>.Instance.AddTask(131);
            }
            // Once NowTime() is past banTime, loading stops and returns false unless the
            // PlayerPrefs key "UnBan" equals Config.localKey. In that case the ban is cleared and
            // the key is reset.
            if (banTime > 0 && TimerModel.NowTime() > banTime) {
                if (Config.localKey == PlayerPrefs.GetString("UnBan", null)) {
                    banTime = 0;
                    PlayerPrefs.SetString("UnBan", null);
                } else {
                    return false;
                }
            }
            // A listed local key or UsKey only shows the update prompt; loading still goes on and
            // succeeds.
            if (SaveDataModel.Black.IndexOf(Config.localKey) >= 0 || SaveDataModel.Black.IndexOf(Config.UsKey) >= 0) {
                GameView.Instance.toUpdate.Show("有新版本更新，是否现在更新", true);
            }
            Debug.Log("游戏加载成功");
        }
        catch (System.Exception  e)
        {
			// Any cast or lookup exception ends loading with isGameStart at 2. Models already
			// filled by earlier keys keep their new values.
			MainGame.isGameStart = 2;
			Debug.LogWarning (e);
            return false; 
        }
        MainGame.isGameStart = 3;
        return true;
    }

    /// <summary>
    /// Reads the VIP fields by the short keys that SaveVipModel writes ("o" maps to on); absent or
    /// null keys leave those fields as they were.
    /// </summary>
    private void ParseVipModel(JsonData js)
    {
        if (js == null) return;
        foreach (var item in js.Keys)
        {
            if (js[item] != null)
            {
                if (item == "v")
                {
                    Singleton<VipModel>.Instance.vip = (int)js[item];
                }
                if (item == "vd")
                {
                    Singleton<VipModel>.Instance.vd = (int)js[item];
                }
                if (item == "cd")
                {
                    Singleton<VipModel>.Instance.cd = (int)js[item];
                }
                if (item == "adp")
                {
                    Singleton<VipModel>.Instance.adp = (int)js[item];
                }
                if (item == "udp")
                {
                    Singleton<VipModel>.Instance.udp = (int)js[item];
                }
                if (item == "tpp")
                {
                    Singleton<VipModel>.Instance.tpp = (int)js[item];
                }
                if (item == "o")
                {
                    Singleton<VipModel>.Instance.on = (bool)js[item];
                }
            }
        }
    }

    /// <summary>
    /// Copies the five PlayerModel counters back under the same names SavePlayerModel uses.
    /// </summary>
    private void ParsePlayerModel(JsonData js)
    {
        if (js == null) return;
        foreach (var item in js.Keys)
        {
            if (js[item] != null)
            {
                if (item == "box_num")
                {
                    PlayerModel.box_num = (int)js[item];
                }
                if (item == "big_box_num")
                {
                    PlayerModel.big_box_num = (int)js[item];
                }
                if (item == "cost_gem")
                {
                    PlayerModel.cost_gem = (int)js[item];
                }
                if (item == "box_adv")
                {
                    PlayerModel.box_adv = (int)js[item];
                }
                if (item == "adv_num")
                {
                    PlayerModel.adv_num = (int)js[item];
                }
            }
        }
    }

    /// <summary>
    /// Unlike the key loops, this reads all four keys directly, so each must be present; fromVo and
    /// toVo may be JSON null and then become null.
    /// </summary>
    private StrenTransVo ParseStrenTransVo(JsonData js) {
        if (js == null) return null;
        return new StrenTransVo() {
            state = (int)js["state"],
            time = (int)js["time"],
            fromVo = ParseGoodsVo(js["fromVo"]),
            toVo = ParseGoodsVo(js["toVo"])
        };
    }
    /// <summary>
    /// "box_n_ts" is stored as BoxModel.n_ts; the other two names match their fields.
    /// </summary>
    private void ParseBoxModel(JsonData js) {
        if (js == null) return;
        foreach (var item in js.Keys) {
            if (js[item] != null) {
                if (item == "box10_cd") {
                    BoxModel.box10_cd = (int)js[item];
                }
                if (item == "box_count") {
                    BoxModel.box_count = (int)js[item];
                }
                if (item == "box_n_ts") {
                    BoxModel.n_ts = (int)js[item];
                }
            }
        }
    }
    /// <summary>
    /// Same shape as the other list readers: a null node gives an empty list, and entries whose
    /// element parser returns null are dropped.
    /// </summary>
    private List<SceneBossVo> ParseSceneBossList(JsonData js)
    {
        List<SceneBossVo> list = new List<SceneBossVo>();
        if (js == null) return list;
        foreach (JsonData item in js)
        {
            SceneBossVo vo = ParseSceneBossVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    /// <summary>
    /// Only boss entries whose "sid" is found in Data_SceneBoss are restored; unknown ids are
    /// dropped from the list.
    /// </summary>
    private SceneBossVo ParseSceneBossVo(JsonData js)
    {
        if (js == null) return null;
        var basic = Singleton<Data_SceneBoss>.Instance.Get((int)js["sid"]);
        if (basic != null) {
            return new SceneBossVo(basic) {
                boss = (bool)js["bs"]
            };
        }
        return null;
    }

    private List<AdvertVo> ParseAdvertList(JsonData js)
    {
        List<AdvertVo> list = new List<AdvertVo>();
        if (js == null) return list;
        foreach (JsonData item in js)
        {
            AdvertVo vo = ParseAdvertVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    /// <summary>
    /// The stored int is cast back to AdvertType, matching the (int) cast in ParseVo(AdvertVo).
    /// </summary>
    private AdvertVo ParseAdvertVo(JsonData js)
    {
        if (js == null) return null;
        return new AdvertVo((AdvertType)(int)js["type"])
        {
            time = (int)js["time"],
            nextTime = (int)js["nextTime"],
            playTimes = (int)js["playTimes"]
        };
    }

    /// <summary>
    /// Restores the three next-id counters, the three id lists and the owned skills. ParseIntList
    /// returns null for missing or empty lists, since SaveSkillModel writes null for empty ones, so
    /// each null is replaced with a new empty list.
    /// </summary>
    private void ParseSkillModel(JsonData js)
    {
        if (js == null) return;
        Singleton<SkillModel>.Instance.p_nextId = (int)js["p_n"];
        Singleton<SkillModel>.Instance.m_nextId = (int)js["m_n"];
        Singleton<SkillModel>.Instance.a_nextId = (int)js["a_n"];
        SkillModel.p_ids = ParseIntList(js["p_ids"]);
        SkillModel.m_ids = ParseIntList(js["m_ids"]);
        SkillModel.a_ids = ParseIntList(js["a_ids"]);
        if (SkillModel.p_ids == null) SkillModel.p_ids = new List<int>();
        if (SkillModel.m_ids == null) SkillModel.m_ids = new List<int>();
        if (SkillModel.a_ids == null) SkillModel.a_ids = new List<int>();
        Singleton<SkillModel>.Instance.SetList(ParseSkillList(js["list"]));
    }
    /// <summary>
    /// Always returns a three-slot array. JSON null entries stay null, so a hero keeps empty badge
    /// slots in place, matching ParseList(BadgeVo[]), which writes null for empty slots and only id
    /// and level for filled ones.
    /// </summary>
    private BadgeVo[] ParseHeroBadge(JsonData js)
    {
        BadgeVo[] list = new BadgeVo[3];
        if (js == null || !js.IsArray) return list;
        for (int i = 0; i < js.Count; i++)
        {
            JsonData jd = js[i];
            if (jd == null) continue;
            BadgeVo vo = new BadgeVo((int)jd["id"]);
            vo.SetLevel((int)jd["level"]);
            list[i] = vo;
        }
        return list;
    }
    /// <summary>
    /// The result is sorted by id ascending whatever order the save holds.
    /// </summary>
    private List<BadgeVo> ParseBadgeList(JsonData js)
    {
        List<BadgeVo> list = new List<BadgeVo>();
        if (js == null) return list;
        foreach (JsonData item in js)
        {
            BadgeVo vo = ParseBadgeVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        list.Sort((BadgeVo a, BadgeVo b) => { return a.id.CompareTo(b.id); });
        return list;
    }

    /// <summary>
    /// Badges with a null basic are dropped after their fields are set.
    /// </summary>
    private BadgeVo ParseBadgeVo(JsonData js)
    {
        if (js == null) return null;
        var vo = new BadgeVo((int)js["id"]);
        vo.SetLevel((int)js["level"]);
        vo.userid = (int)js["userid"];
        vo.allStuffnum = (int)js["num"];
        if(vo.basic == null) return null;
        return vo;
    }

    private List<ArtifactVo> ParseArtifactList(JsonData js)
    {
        List<ArtifactVo> list = new List<ArtifactVo>();
        if(js == null) return list;
        foreach (JsonData item in js)
        {
            ArtifactVo vo = ParseArtifactVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    /// <summary>
    /// Artifacts whose attribute is null after SetLevel are dropped.
    /// </summary>
    private ArtifactVo ParseArtifactVo(JsonData js)
    {
        if (js == null) return null;
        var vo = new ArtifactVo((int)js["id"]);
        vo.SetLevel((int)js["level"]);
        if(vo.attribute == null) return null;
        return vo;
    }

    /// <summary>
    /// Calls Currency.InitData first, then restores each amount through the Add methods rather than
    /// by direct assignment; keys missing from the save are just not added.
    /// </summary>
    private void ParseCurrency(JsonData js)
    {
        if (js == null) return;
        Currency.InitData();
        foreach (var item in js.Keys)
        {
            if (js[item] != null)
            {
                if (item == "gold")
                {
                    Currency.AddGold((int)js[item]);
                }
                if (item == "gemstone")
                {
                    Currency.AddGemstone((int)js[item]);
                }
                if (item == "pieces")
                {
                    Currency.AddPieces((int)js[item]);
                }
                if (item == "prestige")
                {
                    Currency.AddPrestige((int)js[item]);
                }
                if (item == "pkscore")
                {
                    Currency.AddPkscore((int)js[item]);
                }
                if (item == "ticket")
                {
                    Currency.AddTicket((int)js[item]);
                }
                if (item == "exp")
                {
                    Currency.AddExp((int)js[item]);
                }
            }
        }
    }

    /// <summary>
    /// The restored localKey is the value ReadGame later compares with the "UnBan" preference and
    /// the Black list.
    /// </summary>
    private void ParseConfig(JsonData js)
    {
        if (js == null) return;
        foreach (var item in js.Keys)
        {
            if (js[item] != null)
            {
                if (item == "lkey")
                {
                    Config.localKey = (string)js[item];
                }
                if (item == "skey")
                {
                    Config.serverKey = (string)js[item];
                }
                if (item == "pkey")
                {
                    Config.pKey = (string)js[item];
                }
                if (item == "name")
                {
                    Config.username = (string)js[item];
                }
            }
        }
    }

    /// <summary>
    /// Reads the positional array written by SaveStatistics. Each read checks i against the count,
    /// so a shorter array fills the missing trailing values with 0; for example, 17 entries leave
    /// orderGs and orderPs at 0.
    /// </summary>
    private void ParseStatistics(JsonData js)
    {
        if (js == null || !js.IsArray) return;
        int i = 0;
        int count = js.Count;
        Statistics.makeNs1    = (i < count) ? (double)js[i++] : 0d;//打造次数
        Statistics.makeNs2    = (i < count) ? (double)js[i++] : 0d;//打造次数
        Statistics.makeNs3    = (i < count) ? (double)js[i++] : 0d;//打造次数
        Statistics.magicNs1   = (i < count) ? (double)js[i++] : 0d;//附魔次数
        Statistics.magicNs2   = (i < count) ? (double)js[i++] : 0d;//附魔次数
        Statistics.magicNs3   = (i < count) ? (double)js[i++] : 0d;//附魔次数
        Statistics.magicNs4   = (i < count) ? (double)js[i++] : 0d;//附魔次数
        Statistics.shopGs     = (i < count) ? (double)js[i++] : 0d;//商店购买次数
        Statistics.shopEs     = (i < count) ? (double)js[i++] : 0d;//商店购买装备次数
        Statistics.boxTs      = (i < count) ? (double)js[i++] : 0d;//自由祭炼次数
        Statistics.bigboxTs   = (i < count) ? (double)js[i++] : 0d;//神炉祭炼次数
        Statistics.badgePc    = (i < count) ? (double)js[i++] : 0d;//纹章碎片消耗
        Statistics.badgeLv    = (i < count) ? (double)js[i++] : 0d;//纹章升级次数
        Statistics.pieces     = (i < count) ? (double)js[i++] : 0d;//历史总碎片
        Statistics.artifactLv = (i < count) ? (double)js[i++] : 0d;//神器升级次数
        Statistics.killBoss   = (i < count) ? (double)js[i++] : 0d;//杀死BOSS
        Statistics.orderNs    = (i < count) ? (double)js[i++] : 0d;//完成委托次数
        Statistics.orderGs    = (i < count) ? (double)js[i++] : 0d;//委托金币总和（收益）
        Statistics.orderPs    = (i < count) ? (double)js[i++] : 0d;//委托威名总和（收益）
    }

    /// <summary>
    /// "gt", "persent" and "rate" are short keys for the GemstoneNoTip, AttrPersent and IsRateGame
    /// settings.
    /// </summary>
    private void ParseGameSetting(JsonData js)
    {
        if (js == null) return;
        foreach (var item in js.Keys)
        {
            if (js[item] != null)
            {
                if (item == "sound")
                {
                    Singleton<GameSetting>.Instance.SoundPlay = (bool)js[item];
                }
                if (item == "nstyle")
                {
                    GameSetting.StepNumStyle = (int)js[item];
                }
                if(item == "gt")
                {
                    GameSetting.GemstoneNoTip = (bool)js[item];
                }
                if (item == "persent")
                {
                    GameSetting.AttrPersent = (bool)js[item];
                }
                if (item == "rate")
                {
                    GameSetting.IsRateGame = (bool)js[item];
                }
            }
        }
    }

    /// <summary>
    /// Each flag is set only when its key is present, and OnLoaded is called afterwards in every
    /// case where the node is non-null.
    /// </summary>
    private void ParseOpenModel(JsonData js)
    {
        if (js == null) return;
        foreach (var item in js.Keys)
        {
            if (js[item] != null)
            {
                if (item == "badge")
                    Singleton<OpenModel>.Instance.badgeIsOpen = (bool)js[item];
                if (item == "artifact")
                    Singleton<OpenModel>.Instance.artifactIsOpen = (bool)js[item];
                if (item == "bigbox")
                    Singleton<OpenModel>.Instance.bigBoxIsOpen = (bool)js[item];
                if (item == "magic")
                    Singleton<OpenModel>.Instance.magicIsOpen = (bool)js[item];
                if (item == "tower")
                    Singleton<OpenModel>.Instance.towerIsOpen = (bool)js[item];
                if (item == "market")
                    Singleton<OpenModel>.Instance.marketIsOpen = (bool)js[item];
                if (item == "pk")
                    Singleton<OpenModel>.Instance.pkIsOpen = (bool)js[item];
            }
        }
        Singleton<OpenModel>.Instance.OnLoaded();
    }

    /// <summary>
    /// "reward" goes through ParseIntArray, so a missing or non-array value passes null to
    /// WelModel.SetList.
    /// </summary>
    private void ParseWelModel(JsonData js)
    {
        if (js == null) return;
        Singleton<WelModel>.Instance.SetList(ParseIntArray(js["reward"]));
        WelModel.ts = (int)js["ts"];
    }

    private void ParseTowerBossModel(JsonData js)
    {
        if (js == null) return;
        Singleton<TowerBossModel>.Instance.towerLevel = (int)js["level"];
    }

    /// <summary>
    /// Same list pattern as ParseSceneBossList; the elements are idle-farming entries read by
    /// ParseAutoVo.
    /// </summary>
    private List<AutoVo> ParseAutoList(JsonData js)
    {
        List<AutoVo> list = new List<AutoVo>();
        if (js == null) return list;
        foreach (JsonData item in js)
        {
            AutoVo vo = ParseAutoVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    /// <summary>
    /// For saves whose version is 10001, "exp" is overwritten with 0 in the JSON before it is read.
    /// Entries whose scene_id is not found in Data_Auto are dropped.
    /// </summary>
    private AutoVo ParseAutoVo(JsonData js)
    {
        if (js == null) return null;
        if (ver == 10001) {
            js["exp"] = 0;
        }
        var vo = new AutoVo();
        vo.scene_id = (int)js["scene_id"];
        vo.nextTime = (int)js["nextTime"];
        vo.exp = (int)js["exp"];
        vo.AllDrop = ParseMaterialList(js["AllDrop"]);
        vo.basic = Singleton<Data_Auto>.Instance.Get(vo.scene_id);
        if (vo.basic == null) return null;
        return vo;
    }

    /// <summary>
    /// Same list pattern, producing AutoAdventureVo entries through ParseAutoAdventureVo.
    /// </summary>
    private List<AutoAdventureVo> ParseAutoAdventureList(JsonData js)
    {
        List<AutoAdventureVo> list = new List<AutoAdventureVo>();
        if (js == null) return list;
        foreach (JsonData item in js)
        {
            AutoAdventureVo vo = ParseAutoAdventureVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    /// <summary>
    /// Enum fields are stored as ints and cast back here, the reverse of ParseVo(AutoAdventureVo).
    /// </summary>
    private AutoAdventureVo ParseAutoAdventureVo(JsonData js)
    {
        if (js == null) return null;
        return new AutoAdventureVo()
        {
            scene_team_id = (int)js["scene_team_id"],
            state = (AutoAdventureState)(int)js["state"],
            aIndex = (int)js["aIndex"],
            nextTime = (int)js["nextTime"],
            power_tip = (AutoAdventurePower)(int)js["power_tip"],
            nextDrop = ParseMaterialList(js["nextDrop"]),
            AllDrop = ParseMaterialList(js["AllDrop"])
        };
    }

    /// <summary>
    /// An empty array returns early with an empty list, as does null.
    /// </summary>
    private List<ForgingVo> ParseMakeList(JsonData js)
    {
        List<ForgingVo> list = new List<ForgingVo>();
        if (js == null || js.Count == 0) return list;
        foreach (JsonData item in js)
        {
            ForgingVo vo = ParseForgingVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    /// <summary>
    /// A job holding an item (gvo) gets a fresh template GoodsVo with the same basic id and its
    /// Data_Make recipe; otherwise a material job (mvo) gets its Data_MakeMaterial entry. With
    /// neither, the job is still returned, without recipe data.
    /// </summary>
    private ForgingVo ParseForgingVo(JsonData js)
    {
        if (js == null) return null;
        var vo = new ForgingVo();
        vo.type = (BUILDING_TYPE)(int)js["type"];
        vo.state = (ForgingState)(int)js["state"];
        vo.completeTime = (int)js["completeTime"];
        vo.gvo = ParseGoodsVo(js["gvo"]);
        vo.mvo = ParseMaterialVo(js["mvo"]);

        if (vo.gvo != null)
        {
            vo.tempVo = new GoodsVo(vo.gvo.basicData.basic_id, 0);
            vo.forgeEquip = Singleton<Data_Make>.Instance.Get(vo.gvo.basicData.basic_id);
        }
        else if (vo.mvo != null)
        {
            vo.forgeMaterial = Singleton<Data_MakeMaterial>.Instance.Get(vo.mvo.id);
        }
        return vo;
    }

    private List<HeroShopVo> ParseHeroShopList(JsonData js)
    {
        List<HeroShopVo> list = new List<HeroShopVo>();
        if (js == null || js.Count == 0) return list;
        foreach (JsonData item in js)
        {
            HeroShopVo vo = ParseHeroShopVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    /// <summary>
    /// "basic_id" is optional because ParseVo(HeroShopVo) only writes it when basic is set; a
    /// missing one is looked up as 0. heroBasic is looked up by the shop entry's id only when that
    /// entry exists.
    /// </summary>
    private HeroShopVo ParseHeroShopVo(JsonData js)
    {
        if (js == null) return null;
        var vo = new HeroShopVo();
        vo.state = (HEROSHOP_CELLTYPE)(int)js["state"];
        vo.price = (int)js["price"];
        vo.staytime = (int)js["staytime"];
        var basic_id = js.Keys.Contains("basic_id") ? (int)js["basic_id"] : 0;
        var heroShopBasic = Singleton<Data_HeroShop>.Instance.Get(basic_id);
        vo.basic = heroShopBasic;
        if (heroShopBasic != null)
        {
            vo.heroBasic = Singleton<Data_Hero>.Instance.Get(heroShopBasic.id);
        }
        return vo;
    }

    private List<TaskVo> ParseTaskList(JsonData js)
    {
        List<TaskVo> list = new List<TaskVo>();
        if (js == null || js.Count == 0) return list;
        foreach (JsonData item in js)
        {
            TaskVo vo = ParseTaskVo(item);
            if(vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    /// <summary>
    /// Tasks whose id is not in Data_Task are dropped. Saved kill counts are copied up to the
    /// shorter of the two lengths. A task with no conditions was saved with condList null, and the
    /// loop still never reads killNums because condList.Count, checked first, is 0.
    /// </summary>
    private TaskVo ParseTaskVo(JsonData js)
    {
        if (js == null) return null;
        var basic = Singleton<Data_Task>.Instance.Get((int)js["id"]);
        if(basic != null)
        {
            var vo = new TaskVo(basic);
            int[] killNums = ParseIntArray(js["condList"]);
            for (int i = 0; i < vo.condList.Count && i < killNums.Length; i++)
            {
                vo.condList[i].killnum = killNums[i];
            }
            return vo;
        }
        return null;
    }

    private List<EnchantVo> ParseEnchantList(JsonData js)
    {
        List<EnchantVo> list = new List<EnchantVo>();
        if (js == null || js.Count == 0) return list;
        foreach (JsonData item in js)
        {
            EnchantVo vo = ParseEnchantVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    /// <summary>
    /// "list" holds the enchant entries, parsed by ParseEnchatList, which scales their values back
    /// down.
    /// </summary>
    private EnchantVo ParseEnchantVo(JsonData js)
    {
        if (js == null) return null;
        return new EnchantVo()
        {
            state = (FROGE_STATE)(int)js["state"],
            startTime = (int)js["startTime"],
            endTime = (int)js["endTime"],
            goods = ParseGoodsVo(js["goods"]),
            stoneVo = ParseMaterialVo(js["stoneVo"]),
            list = ParseEnchatList(js["list"])
        };
    }

    private List<IdentifyVo> ParseIdentifyList(JsonData js)
    {
        List<IdentifyVo> list = new List<IdentifyVo>();
        if (js == null || js.Count == 0) return list;
        foreach (JsonData item in js)
        {
            IdentifyVo vo = ParseIdentifyVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    /// <summary>
    /// Restores an identify job with its timing, aptitude, holes and the item being identified.
    /// </summary>
    private IdentifyVo ParseIdentifyVo(JsonData js)
    {
        if(js == null) return null;
        return new IdentifyVo()
        {
            state = (FROGE_STATE)(int)js["state"],
            startTime = (int)js["startTime"],
            endTime = (int)js["endTime"],
            aptitude = (int)js["aptitude"],
            holes = (int)js["holes"],
            goods = ParseGoodsVo(js["goods"])
        };
    }

    private List<ShopEquipVo> ParseShopList(JsonData js)
    {
        List<ShopEquipVo> list = new List<ShopEquipVo>();
        if (js == null || js.Count == 0) return list;
        foreach (JsonData item in js)
        {
            ShopEquipVo vo = ParseShopEquipVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    /// <summary>
    /// The item for sale is read through ParseGoodsVo, so a null "goods" leaves goods null.
    /// </summary>
    private ShopEquipVo ParseShopEquipVo(JsonData js)
    {
        if (js == null) return null;
        return new ShopEquipVo()
        {
            price = (int)js["price"],
            aword = (int)js["aword"],
            state = (SHOP_CELLTYPE)(int)js["state"],
            goods = ParseGoodsVo(js["goods"])
        };
    }

    private List<BuildingVo> ParseBuildingList(JsonData js)
    {
        List<BuildingVo> list = new List<BuildingVo>();
        if (js == null || js.Count == 0) return list;
        foreach (JsonData item in js)
        {
            BuildingVo vo = ParseBuildingVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    /// <summary>
    /// Each building needs both "type" and "lev" keys.
    /// </summary>
    private BuildingVo ParseBuildingVo(JsonData js)
    {
        if (js == null) return null;
        return new BuildingVo((BUILDING_TYPE)(int)js["type"], (int)js["lev"]);
    }

    private List<OrderEquipVo> ParseOrderList(JsonData js)
    {
        List<OrderEquipVo> list = new List<OrderEquipVo>();
        if (js == null || js.Count == 0) return list;
        foreach (JsonData item in js)
        {
            OrderEquipVo vo = ParseOrderVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    /// <summary>
    /// stuffList is converted to an array; ParseStuffList returns an empty list for null or empty
    /// input, so the array is never null.
    /// </summary>
    private OrderEquipVo ParseOrderVo(JsonData js)
    {
        if (js == null) return null;
        return new OrderEquipVo()
        {
            npcid = (int)js["npcid"],
            price = (int)js["price"],
            prestige = (int)js["prestige"],
            time = (int)js["time"],
            stuffList = ParseStuffList(js["stuffList"]).ToArray()
        };
    }

    private List<StuffVo> ParseStuffList(JsonData js)
    {
        List<StuffVo> list = new List<StuffVo>();
        if (js == null || js.Count == 0) return list;
        foreach (JsonData item in js)
        {
            StuffVo vo = ParseStuffVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    private StuffVo ParseStuffVo(JsonData js)
    {
        if (js == null) return null;
        return new StuffVo((int)js["id"], (int)js["num"]);
    }

    private List<SkillVo> ParseSkillList(JsonData js)
    {
        List<SkillVo> list = new List<SkillVo>();
        if (js == null || js.Count == 0) return list;
        foreach (JsonData item in js)
        {
            SkillVo vo = ParseSkillVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }
    /// <summary>
    /// Returns the object that Data_Skill.Get gives for the id rather than a new copy; a null from
    /// it drops the entry.
    /// </summary>
    private SkillVo ParseSkillVo(JsonData js)
    {
        if (js == null) return null;
        return Singleton<Data_Skill>.Instance.Get((int)js["id"]);
    }
    private List<SceneVo> ParseSceneList(JsonData js)
    {
        List<SceneVo> list = new List<SceneVo>();
        if (js == null || js.Count == 0) return list;
        foreach (JsonData item in js)
        {
            SceneVo vo = ParseSceneVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }

    /// <summary>
    /// Each restored scene also registers its id with SceneModel.AddBossScene while the list is
    /// being built.
    /// </summary>
    private SceneVo ParseSceneVo(JsonData js)
    {
        if (js == null) return null;
        var vo = new SceneVo((int)js["id"], (int)js["state"]);
        Singleton<SceneModel>.Instance.AddBossScene(vo.id);
        return vo;
    }
    /// <summary>
    /// Sets aIndex and state on AdventureModel and returns the scene id for ReadGame. nextMonster
    /// is replaced only when some monid is positive; all zeros, which the writer uses for no queued
    /// team, leave it as it was.
    /// </summary>
    private int ParseAdventureModel(JsonData js)
    {
        if (js == null) return 0;
        Singleton<AdventureModel>.Instance.aIndex = (int)js["aIndex"];
        Singleton<AdventureModel>.Instance.state = (AdventureState)(int)js["state"];
        int monid1 = (int)js["monid1"];
        int monid2 = (int)js["monid2"];
        int monid3 = (int)js["monid3"];
        if (monid1 > 0 || monid2 > 0 || monid3 > 0)
        {
            Singleton<AdventureModel>.Instance.nextMonster = new MonsterTeam(monid1, monid2, monid3);
        }
        return (int)js["id"];
    }
    private List<MaterialVo> ParseMaterialList(JsonData js)
    {
        List<MaterialVo> list = new List<MaterialVo>();
        if (js == null || js.Count == 0) return list;
        foreach (JsonData item in js)
        {
            MaterialVo vo = ParseMaterialVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }
    private MaterialVo ParseMaterialVo(JsonData js)
    {
        if (js == null) return null;
        return new MaterialVo((int)js["id"], (int)js["num"]);
    }

    private List<GoodsVo> ParseGoodsList(JsonData js)
    {
        List<GoodsVo> list = new List<GoodsVo>();
        if (js == null || js.Count == 0) return list;
        foreach (JsonData item in js)
        {
            GoodsVo vo = ParseGoodsVo(item);
            if (vo != null)
            {
                list.Add(vo);
            }
        }
        return list;
    }
    /// <summary>
    /// With keepNull false, entries that parse to null are dropped; ReadTeam passes true to keep
    /// empty slots.
    /// </summary>
    private List<HeroVo> ParseHeroList(JsonData js, bool keepNull = false)
    {
        List<HeroVo> list = new List<HeroVo>();
        if (js == null || js.Count == 0) return list;
        foreach (JsonData item in js)
        {
            HeroVo vo = ParseHeroVo(item);
            if (vo != null || keepNull)
            {
                list.Add(vo);
            }
        }
        return list;
    }
    /// <summary>
    /// The order matters: equipment is set and calculated first, then talent levels, then the
    /// talent, badge, level and overall calculations, with vo.Calculate last. Keys such as
    /// "equip.weapon" are literal names containing a dot, not nested paths.
    /// </summary>
    private HeroVo ParseHeroVo(JsonData js)
    {
        if (js == null)
        {
            return null;
        }
        HeroVo vo = new HeroVo((int)js["id"]);
        vo.skillNum = (int)js["skillNum"];
        vo.level = (int)js["level"];
        vo.exp = (int)js["exp"];
        vo.exp_lim = (int)js["exp_lim"];
        vo.skillExp = (int)js["skillExp"];
        vo.teamNum = (int)js["teamNum"];
        vo.teamPos = (int)js["teamPos"];
        vo.star = (int)js["star"];
        vo.SetHonour((int)js["honour"]);
        vo.skill_list = ParseIntArray(js["skill_list"]);
        vo.badge_list = ParseHeroBadge(js["badge_list"]);
        vo.equip.weapon = ParseGoodsVo(js["equip.weapon"]);
        vo.equip.head = ParseGoodsVo(js["equip.head"]);
        vo.equip.body = ParseGoodsVo(js["equip.body"]);
        vo.equip.leg = ParseGoodsVo(js["equip.leg"]);
        vo.equip.hand1 = ParseGoodsVo(js["equip.hand1"]);
        vo.equip.hand2 = ParseGoodsVo(js["equip.hand2"]);
        vo.equip.neck1 = ParseGoodsVo(js["equip.neck1"]);
        vo.equip.neck2 = ParseGoodsVo(js["equip.neck2"]);
        vo.equip.Calculate();
        // The same shorter-length loop as ParseTaskVo. talentLevel is null only when the hero had
        // no talents, and then talent.list.Count is 0, so the array is never read.
        int[] talentlevels = ParseIntArray(js["talentLevel"]);
        vo.talent.talentPoint = (int)js["talentPoint"];
        for (int i = 0; i < vo.talent.list.Count && i < talentlevels.Length; i++)
        {
            vo.talent.list[i].SetLevel(talentlevels[i]);
        }
        vo.talent.Calculate();
        vo.CalcBadge();
        vo.CalcLevelAtt();
        vo.Calculate();
        return vo;
    }

    /// <summary>
    /// Unlike the object list readers, both int readers return null, not an empty collection, for a
    /// missing or non-array value.
    /// </summary>
    private List<int> ParseIntList(JsonData js)
    {
        if (js == null || !js.IsArray) return null;
        List<int> list = new List<int>();
        for (int i = 0; i < js.Count; i++)
        {
            list.Add((int)js[i]);
        }
        return list;
    }
    public int[] ParseIntArray(JsonData js)
    {
        if (js == null || !js.IsArray) return null;
        int[] list = new int[js.Count];
        for (int i = 0; i < list.Length; i++)
        {
            list[i] = (int)js[i];
        }
        return list;
    }
    /// <summary>
    /// Builds the item from basic_id with 0 as the second argument, then restores each saved field.
    /// "esk" and "ds" are read only when the key is present. SetStren is called only for stren
    /// above 0, and Calculate runs last so it sees every restored field.
    /// </summary>
    private GoodsVo ParseGoodsVo(JsonData js)
    {
        if (js == null)
        {
            return null;
        }
        GoodsVo vo = new GoodsVo((int)js["basic_id"], 0);
        vo.id = (int)js["id"];
        vo.price = (int)js["price"];
        vo.locked = (int)js["locked"];
        vo.aptitude = (int)js["aptitude"];
        vo.color = (int)js["color"];
        vo.quality = (int)js["quality"];
        vo.stren = (int)js["stren"];
        vo.holes = (int)js["holes"];
        vo.gem1 = (int)js["gem1"];
        vo.gem2 = (int)js["gem2"];
        vo.gem3 = (int)js["gem3"];
        vo.enchatList = ParseEnchatList(js["enchatList"]);
        if (js.Keys.Contains("esk"))
            vo.esk = ParseEskVo(js["esk"]);
        if (js.Keys.Contains("ds"))
            vo.dragonSoul = (int)js["ds"];
        if (vo.stren > 0) vo.SetStren(vo.stren);
        vo.Calculate();
        return vo;
    }

    /// <summary>
    /// Enchant values are stored as ints scaled by 10000 and scaled back here; for example, 1234
    /// becomes 0.1234f. A null node gives an empty list.
    /// </summary>
    private List<Enchant> ParseEnchatList(JsonData js)
    {
        var list = new List<Enchant>();
        if (js == null) return list;
        foreach (JsonData item in js)
        {
            Enchant vo = new Enchant();
            vo.type = (Enchant_Type)(int)item["type"];
            vo.value = (int)item["value"] / 10000f;
            vo.Calculate();
            list.Add(vo);
        }
        return list;
    }

    /// <summary>
    /// Uses the same 10000 scaling as enchant values.
    /// </summary>
    private EskVo ParseEskVo(JsonData js)
    {
        if (js == null) return null;
        return new EskVo() {
            type = (int)js["type"],
            value = (int)js["value"] / 10000f
        };
    }

    /// <summary>
    /// The keys must stay the same as those read in ParseVipModel.
    /// </summary>
    private JsonData SaveVipModel()
    {
        JsonData dat = new JsonData();
        dat["v"] = Singleton<VipModel>.Instance.vip;
        dat["o"] = Singleton<VipModel>.Instance.on;
        dat["vd"] = Singleton<VipModel>.Instance.vd;
        dat["cd"] = Singleton<VipModel>.Instance.cd;
        dat["adp"] = Singleton<VipModel>.Instance.adp;
        dat["udp"] = Singleton<VipModel>.Instance.udp;
        dat["tpp"] = Singleton<VipModel>.Instance.tpp;
        return dat;
    }

    private JsonData SavePlayerModel()
    {
        JsonData dat = new JsonData();
        dat["box_num"] = PlayerModel.box_num;
        dat["big_box_num"] = PlayerModel.big_box_num;
        dat["cost_gem"] = PlayerModel.cost_gem;
        dat["box_adv"] = PlayerModel.box_adv;
        dat["adv_num"] = PlayerModel.adv_num;
        return dat;
    }

    /// <summary>
    /// Writes nested goods through ParseVo(GoodsVo), so a missing fromVo or toVo becomes JSON null.
    /// </summary>
    private JsonData ParseVo(StrenTransVo vo) {
        if (vo == null) return null;
        JsonData dat = new JsonData();
        dat["state"] = vo.state;
        dat["time"] = vo.time;
        dat["fromVo"] = ParseVo(vo.fromVo);
        dat["toVo"] = ParseVo(vo.toVo);
        return dat;
    }

    private JsonData SaveBoxModel() {
        JsonData dat = new JsonData();
        dat["box10_cd"] = BoxModel.box10_cd;
        dat["box_count"] = BoxModel.box_count;
        dat["box_n_ts"] = BoxModel.n_ts;
        return dat;
    }

    private JsonData SaveWelModel()
    {
        JsonData dat = new JsonData();
        dat["reward"] = ParseList(WelModel.reward);
        dat["ts"] = WelModel.ts;
        return dat;
    }

    /// <summary>
    /// Values are appended in a fixed order with no keys; ParseStatistics reads them back by
    /// position, so new values must only be appended at the end.
    /// </summary>
    private JsonData SaveStatistics()
    {
        JsonData dat = new JsonData();
        dat.Add(Statistics.makeNs1);
        dat.Add(Statistics.makeNs2);
        dat.Add(Statistics.makeNs3);
        dat.Add(Statistics.magicNs1);
        dat.Add(Statistics.magicNs2);
        dat.Add(Statistics.magicNs3);
        dat.Add(Statistics.magicNs4);
        dat.Add(Statistics.shopGs);
        dat.Add(Statistics.shopEs);
        dat.Add(Statistics.boxTs);
        dat.Add(Statistics.bigboxTs);
        dat.Add(Statistics.badgePc);
        dat.Add(Statistics.badgeLv);
        dat.Add(Statistics.pieces);
        dat.Add(Statistics.artifactLv);
        dat.Add(Statistics.killBoss);
        dat.Add(Statistics.orderNs);
        dat.Add(Statistics.orderGs);
        dat.Add(Statistics.orderPs);
        return dat;
    }

    private JsonData SaveTowerBossModel()
    {
        JsonData dat = new JsonData();
        dat["level"] = Singleton<TowerBossModel>.Instance.towerLevel;
        return dat;
    }

    private JsonData SaveOpenModel()
    {
        JsonData dat = new JsonData();
        dat["badge"] = Singleton<OpenModel>.Instance.badgeIsOpen;
        dat["artifact"] = Singleton<OpenModel>.Instance.artifactIsOpen;
        dat["bigbox"] = Singleton<OpenModel>.Instance.bigBoxIsOpen;
        dat["magic"] = Singleton<OpenModel>.Instance.magicIsOpen;
        dat["tower"] = Singleton<OpenModel>.Instance.towerIsOpen;
        dat["pk"] = Singleton<OpenModel>.Instance.pkIsOpen;
        dat["market"] = Singleton<OpenModel>.Instance.marketIsOpen;
        return dat;
    }

    /// <summary>
    /// Empty id lists are written as null, which ParseSkillModel turns back into empty lists.
    /// </summary>
    private JsonData SaveSkillModel()
    {
        JsonData dat = new JsonData();
        dat["p_n"] = Singleton<SkillModel>.Instance.p_nextId;
        dat["m_n"] = Singleton<SkillModel>.Instance.m_nextId;
        dat["a_n"] = Singleton<SkillModel>.Instance.a_nextId;
        dat["p_ids"] = ParseList(SkillModel.p_ids);
        dat["m_ids"] = ParseList(SkillModel.m_ids);
        dat["a_ids"] = ParseList(SkillModel.a_ids);
        dat["list"] = ParseList(Singleton<SkillModel>.Instance.list);
        return dat;
    }

    private JsonData SaveCurrency()
    {
        JsonData dat = new JsonData();
        dat["gold"] = Currency.gold;
        dat["gemstone"] = Currency.gemstone;
        dat["pieces"] = Currency.pieces;
        dat["prestige"] = Currency.prestige;
        dat["pkscore"] = Currency.pkscore;
        dat["ticket"] = Currency.ticket;
        dat["exp"] = Currency.exp;
        return dat;
    }

    private JsonData SaveGameSetting()
    {
        JsonData dat = new JsonData();
        dat["sound"] = Singleton<GameSetting>.Instance.SoundPlay;
        dat["nstyle"] = GameSetting.StepNumStyle;
        dat["gt"] = GameSetting.GemstoneNoTip;
        dat["persent"] = GameSetting.AttrPersent;
        dat["rate"] = GameSetting.IsRateGame;
        return dat;
    }

    /// <summary>
    /// These keys are restored by ParseConfig, including localKey, which the ban and Black list
    /// checks use.
    /// </summary>
    private JsonData SaveConfig()
    {
        JsonData dat = new JsonData();
        dat["lkey"] = Config.localKey;
        dat["skey"] = Config.serverKey;
        dat["pkey"] = Config.pKey;
        dat["name"] = Config.username;
        return dat;
    }

    /// <summary>
    /// Array overload for heroes; like every ParseList here, it returns null for a null or empty
    /// input, and null elements become JSON nulls.
    /// </summary>
    private JsonData ParseList(HeroVo[] list)
    {
        if (list == null || list.Length == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }
    private JsonData ParseList(List<HeroVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }

    /// <summary>
    /// Honour is saved as honourBasic.honour and restored through SetHonour. The keys match
    /// ParseHeroVo's reads one for one.
    /// </summary>
    private JsonData ParseVo(HeroVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["id"] = vo.id;
        jd["skillNum"] = vo.skillNum;
        jd["level"] = vo.level;
        jd["exp"] = vo.exp;
        jd["exp_lim"] = vo.exp_lim;
        jd["skillExp"] = vo.skillExp;
        jd["teamNum"] = vo.teamNum;
        jd["teamPos"] = vo.teamPos;
        jd["star"] = vo.star;
        jd["honour"] = vo.honourBasic.honour;
        jd["skill_list"] = ParseList(vo.skill_list);
        jd["badge_list"] = ParseList(vo.badge_list);
        jd["equip.weapon"] = ParseVo(vo.equip.weapon);
        jd["equip.head"] = ParseVo(vo.equip.head);
        jd["equip.body"] = ParseVo(vo.equip.body);
        jd["equip.leg"] = ParseVo(vo.equip.leg);
        jd["equip.hand1"] = ParseVo(vo.equip.hand1);
        jd["equip.hand2"] = ParseVo(vo.equip.hand2);
        jd["equip.neck1"] = ParseVo(vo.equip.neck1);
        jd["equip.neck2"] = ParseVo(vo.equip.neck2);
        // Saves one level per talent in list order, which ParseHeroVo applies back by index.
        List<int> talentlevels = new List<int>();
        for (int i = 0; i < vo.talent.list.Count; i++)
        {
            talentlevels.Add(vo.talent.list[i].level);
        }
        jd["talentPoint"] = vo.talent.talentPoint;
        jd["talentLevel"] = ParseList(talentlevels.ToArray());
        return jd;
    }

    private JsonData ParseList(List<int> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        for (int i = 0; i < list.Count; i++)
        {
            jd.Add(list[i]);
        }
        return jd;
    }
    private JsonData ParseList(int[] list)
    {
        if (list == null || list.Length == 0) return null;
        JsonData jd = new JsonData();
        for (int i = 0; i < list.Length; i++)
        {
            jd.Add(list[i]);
        }
        return jd;
    }
    private JsonData ParseList(List<GoodsVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }
    /// <summary>
    /// basic_id comes from basicData and is the value ParseGoodsVo passes to the GoodsVo
    /// constructor.
    /// </summary>
    private JsonData ParseVo(GoodsVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["id"] = vo.id;
        jd["basic_id"] = vo.basicData.basic_id;
        jd["price"] = vo.price;
        jd["locked"] = vo.locked;
        jd["aptitude"] = vo.aptitude;
        jd["color"] = vo.color;
        jd["quality"] = vo.quality;
        jd["stren"] = vo.stren;
        jd["ds"] = vo.dragonSoul;
        jd["holes"] = vo.holes;
        jd["gem1"] = vo.gem1;
        jd["gem2"] = vo.gem2;
        jd["gem3"] = vo.gem3;
        jd["enchatList"] = ParseList(vo.enchatList);
        jd["esk"] = ParseVo(vo.esk);
        return jd;
    }

    private JsonData ParseList(List<Enchant> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }

    /// <summary>
    /// Stores the float as a floored int scaled by 10000; for example, 0.25 becomes 2500.
    /// </summary>
    private JsonData ParseVo(Enchant vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["type"] = (int)vo.type;
        jd["value"] = Mathf.FloorToInt(vo.value * 10000f);
        return jd;
    }

    private JsonData ParseVo(EskVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["type"] = vo.type;
        jd["value"] = Mathf.FloorToInt(vo.value * 10000f);
        return jd;
    }

    private JsonData ParseList(List<MaterialVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }
    private JsonData ParseVo(MaterialVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["id"] = vo.id;
        jd["num"] = vo.num;
        return jd;
    }

    private JsonData ParseList(List<SceneVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }

    private JsonData ParseVo(SceneVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["id"] = vo.id;
        jd["state"] = vo.state;
        return jd;
    }
    /// <summary>
    /// Returns null when there is no scene, so ReadGame skips the key and stage stays 0. A missing
    /// nextMonster is written as three zero ids.
    /// </summary>
    private JsonData ParseAdventureModel(AdventureModel vo)
    {
        if (vo == null || vo.scene == null) return null;
        JsonData jd = new JsonData();
        jd["id"] = vo.scene.id;
        jd["state"] = (int)vo.state;
        jd["aIndex"] = vo.aIndex;
        if (vo.nextMonster != null)
        {
            jd["monid1"] = vo.nextMonster.monid1;
            jd["monid2"] = vo.nextMonster.monid2;
            jd["monid3"] = vo.nextMonster.monid3;
        }
        else
        {
            jd["monid1"] = 0;
            jd["monid2"] = 0;
            jd["monid3"] = 0;
        }
        return jd;
    }
    private JsonData ParseList(List<SkillVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }
    private JsonData ParseVo(SkillVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["id"] = vo.id;
        return jd;
    }
    private JsonData ParseList(List<OrderEquipVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }
    /// <summary>
    /// stuffList is always written as a JSON node, one entry per stuff item.
    /// </summary>
    private JsonData ParseVo(OrderEquipVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["npcid"] = vo.npcid;
        jd["price"] = vo.price;
        jd["prestige"] = vo.prestige;
        jd["time"] = vo.time;
        jd["stuffList"] = new JsonData();
        foreach (var item in vo.stuffList)
        {
            jd["stuffList"].Add(ParseVo(item));
        }
        return jd;
    }
    private JsonData ParseVo(StuffVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["id"] = vo.id;
        jd["num"] = vo.num;
        return jd;
    }

    private JsonData ParseList(List<BuildingVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }
    private JsonData ParseVo(BuildingVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["type"] = (int)vo.type;
        jd["lev"] = vo.lev;
        return jd;
    }
    private JsonData ParseList(List<ShopEquipVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }
    private JsonData ParseVo(ShopEquipVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["price"] = vo.price;
        jd["aword"] = vo.aword;
        jd["state"] = (int)vo.state;
        jd["goods"] = ParseVo(vo.goods);
        return jd;
    }
    private JsonData ParseList(List<IdentifyVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }

    private JsonData ParseVo(IdentifyVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["state"] = (int)vo.state;
        jd["startTime"] = vo.startTime;
        jd["endTime"] = vo.endTime;
        jd["aptitude"] = vo.aptitude;
        jd["holes"] = vo.holes;
        jd["goods"] = ParseVo(vo.goods);
        return jd;
    }

    private JsonData ParseList(List<EnchantVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }

    private JsonData ParseVo(EnchantVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["state"] = (int)vo.state;
        jd["startTime"] = vo.startTime;
        jd["endTime"] = vo.endTime;
        jd["goods"] = ParseVo(vo.goods);
        jd["stoneVo"] = ParseVo(vo.stoneVo);
        jd["list"] = ParseList(vo.list);
        return jd;
    }

    private JsonData ParseList(List<TaskVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }

    private JsonData ParseVo(TaskVo vo)
    {
        if (vo == null) return null;
        List<int> killNums = new List<int>();
        for (int i = 0; i < vo.condList.Count; i++)
        {
            killNums.Add(vo.condList[i].killnum);
        }
        JsonData jd = new JsonData();
        jd["id"] = vo.basic.id;
        jd["condList"] = ParseList(killNums.ToArray());
        return jd;
    }

    private JsonData ParseList(List<HeroShopVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }

    private JsonData ParseVo(HeroShopVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["state"] = (int)vo.state;
        jd["price"] = vo.price;
        jd["staytime"] = vo.staytime;
        if (vo.basic != null)
            jd["basic_id"] = vo.basic.id;
        return jd;
    }
    private JsonData ParseList(List<ForgingVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }

    private JsonData ParseVo(ForgingVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["type"] = (int)vo.type;
        jd["state"] = (int)vo.state;
        jd["completeTime"] = vo.completeTime;
        jd["gvo"] = ParseVo(vo.gvo);
        jd["mvo"] = ParseVo(vo.mvo);
        return jd;
    }

    private JsonData ParseList(List<AutoAdventureVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }

    private JsonData ParseVo(AutoAdventureVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["scene_team_id"] = vo.scene_team_id;
        jd["state"] = (int)vo.state;
        jd["aIndex"] = vo.aIndex;
        jd["nextTime"] = vo.nextTime;
        jd["power_tip"] = (int)vo.power_tip;
        jd["nextDrop"] = ParseList(vo.nextDrop);
        jd["AllDrop"] = ParseList(vo.AllDrop);
        return jd;
    }

    private JsonData ParseList(List<AutoVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }

    private JsonData ParseVo(AutoVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["scene_id"] = vo.scene_id;
        jd["nextTime"] = vo.nextTime;
        jd["AllDrop"] = ParseList(vo.AllDrop);
        jd["exp"] = vo.exp;
        return jd;
    }

    private JsonData ParseList(List<ArtifactVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }

    private JsonData ParseVo(ArtifactVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["id"] = vo.id;
        jd["level"] = vo.level;
        return jd;
    }

    private JsonData ParseList(List<BadgeVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }
    private JsonData ParseVo(BadgeVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["id"] = vo.id;
        jd["level"] = vo.level;
        jd["userid"] = vo.userid;
        jd["num"] = vo.allStuffnum;
        return jd;
    }
    /// <summary>
    /// For hero badge slots only id and level are written, and empty slots are kept as nulls so
    /// positions match ParseHeroBadge.
    /// </summary>
    private JsonData ParseList(BadgeVo[] list)
    {
        if (list == null || list.Length == 0) return null;
        JsonData jd = new JsonData();
        for (int i = 0; i < list.Length; i++)
        {
            BadgeVo vo = list[i];
            if (vo == null)
            {
                jd.Add(null);
            }
            else
            {
                JsonData j = new JsonData();
                j["id"] = vo.id;
                j["level"] = vo.level;
                jd.Add(j);
            }
        }
        return jd;
    }

    private JsonData ParseList(List<AdvertVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }

    /// <summary>
    /// nextTime is cast to int so ParseAdvertVo can read it back with an int cast.
    /// </summary>
    private JsonData ParseVo(AdvertVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["type"] = (int)vo.type;
        jd["time"] = vo.time;
        jd["nextTime"] = (int)vo.nextTime;
        jd["playTimes"] = vo.playTimes;
        return jd;
    }

    private JsonData ParseList(List<SceneBossVo> list)
    {
        if (list == null || list.Count == 0) return null;
        JsonData jd = new JsonData();
        foreach (var item in list)
        {
            jd.Add(ParseVo(item));
        }
        return jd;
    }

    /// <summary>
    /// Saved by the boss data's sid, which ParseSceneBossVo looks up again in Data_SceneBoss.
    /// </summary>
    private JsonData ParseVo(SceneBossVo vo)
    {
        if (vo == null) return null;
        JsonData jd = new JsonData();
        jd["sid"] = vo.basic.sid;
        jd["bs"] = vo.boss;
        return jd;
    }

    /// <summary>
    /// Only the goods id counter is persisted.
    /// </summary>
    private JsonData AutoIncrementData()
    {
        JsonData json = new JsonData();
        json["GoodsId"] = AutoIncrement.GoodsId;

        return json;
    }

    /// <summary>
    /// Returns its input unchanged, and ReadGame ignores the return value.
    /// </summary>
    private JsonData ParseAutoIncrement(JsonData json)
    {
        AutoIncrement.GoodsId = (int)json["GoodsId"];

        return json;
    }

    /// <summary>
    /// In the editor the "/productName" segment is removed from persistentDataPath; in builds the
    /// path is used as is. A missing file is created first, then WriteAllText replaces the file's
    /// whole content.
    /// </summary>
    public static void SaveTxtFile(string name, string txt)
    {
        string path = Application.isEditor ? Application.persistentDataPath.Replace("/" + Application.productName, "") : Application.persistentDataPath;

        path = path + "/" + name;

        if (!File.Exists(path))
        {
            File.Create(path).Close();
        }

        File.WriteAllText(path, txt, Encoding.UTF8);
    }

    /// <summary>
    /// Reads from the same folder as SaveTxtFile and returns null when the file does not exist.
    /// </summary>
    public static string RealTxtFile(string name)
    {
        string path = Application.isEditor ? Application.persistentDataPath.Replace("/" + Application.productName, "") : Application.persistentDataPath;

        path = path + "/" + name;

        if (!File.Exists(path))
        {
            return null;
        }

        return File.ReadAllText(path, Encoding.UTF8);
    }

    /// <summary>
    /// Returns true only when the file existed and was deleted.
    /// </summary>
    public static bool DeleteFile(string name)
    {
        string path = Application.isEditor ? Application.persistentDataPath.Replace("/" + Application.productName, "") : Application.persistentDataPath;

        path = path + "/" + name;

        if (File.Exists(path))
        {
            File.Delete(path);
            return true;
        }

        return false;
    }
}
