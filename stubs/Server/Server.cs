// Stand-in for the game's server (Server): in process, no network. It keeps what the game sends it (players,
// teams, scores, saves, VIP points, gifts) in one JSON file in a server folder that every data folder on this
// machine shares, and answers each call from that, raising the events that the game's code subscribes to.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

public class Server
{
    public static Server Instance = new Server();
    public static int gm = 0;
    public static int OpenVd = 0;
    public static int PkState = 1;
    public static float loginTime = 0;

    public event EventType Event_LINK_OK;
    public event EventType Event_LOGIN_OK;
    public event EventType Event_PK_OK;
    public event EventType Event_RANKING_LIST;
    public event EventType Event_Reg_OK;
    public event EventType<string> Event_ERROR;
    public event EventType<string, string> Event_LoadHtml;

    /// <summary>a registered player: name, pk score and the last team sent</summary>
    public class Player
    {
        public string name;
        public int level;
        public int num;
        public string team;
    }

    /// <summary>the server's tables, kept in server.json in the server folder</summary>
    public class Tables
    {
        public Dictionary<string, Player> players = new Dictionary<string, Player>();
        public Dictionary<string, int> vipPoints = new Dictionary<string, int>();
        public Dictionary<int, string> transfers = new Dictionary<int, string>();
        public List<int> loaded = new List<int>();
        /// <summary>gifts for a player's key, as an operator puts them in the file</summary>
        public Dictionary<string, List<GiftVo>> gifts = new Dictionary<string, List<GiftVo>>();
        /// <summary>the last data that Player_data (the device's key) and UpData (the save) sent for each player's key</summary>
        public Dictionary<string, string> devices = new Dictionary<string, string>();
        public Dictionary<string, string> saves = new Dictionary<string, string>();
        public int season = 1;
        /// <summary>the server's day (ServerTime.Today) when the daily star-up counts were last reset</summary>
        public int day;
    }

    /// <summary>the folder that holds server.json (the Player's second argument); each call reads it again, as
    /// other devices on this machine may have changed it</summary>
    public static string folder = "server";
    static readonly JsonSerializerOptions json = new JsonSerializerOptions() { IncludeFields = true };
    public Tables db = new Tables();
    public readonly List<string> reports = new List<string>();
    bool linked;

    void Read()
    {
        string file = Path.Combine(folder, "server.json");
        db = File.Exists(file) ? JsonSerializer.Deserialize<Tables>(File.ReadAllText(file), json) : new Tables();
    }

    void Write()
    {
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "server.json"), JsonSerializer.Serialize(db, json));
    }

    /// <summary>a new server day resets each player's daily star-up count</summary>
    void NewDay()
    {
        if (db.day == ServerTime.Today()) return;
        db.day = ServerTime.Today();
        foreach (Player p in db.players.Values) p.num = 0;
        Write();
    }

    void Error(string flag, string msg)
    {
        MessageModel.Show(msg);
        if (Event_ERROR != null) Event_ERROR(flag);
    }

    public bool CheckServ()
    {
        return linked;
    }

    public void Ser()
    {
        linked = true;
        Read();
        TranView.tranOpen = 1;
        OpenVd = 1;
        ServerTime.webTime = true;
        loginTime = Time.time;
        if (Event_LINK_OK != null) Event_LINK_OK();
    }

    public void Reg(string name)
    {
        Read();
        name = name == null ? "" : name.Trim();
        if (name == "")
        {
            Error("reg", "请输入昵称");
            return;
        }
        foreach (Player p in db.players.Values)
        {
            if (p.name == name)
            {
                Error("reg", "昵称已经被使用了");
                return;
            }
        }
        string key = Config.RandKey(16);
        db.players[key] = new Player() { name = name };
        Config.username = name;
        Config.serverKey = key;
        Write();
        if (Event_Reg_OK != null) Event_Reg_OK();
    }

    public void Test_login(string name)
    {
        Read();
        foreach (var kv in db.players)
        {
            if (kv.Value.name == name)
            {
                Config.username = name;
                Config.serverKey = kv.Key;
                if (Event_LOGIN_OK != null) Event_LOGIN_OK();
                return;
            }
        }
        Error("login", "没有这个玩家");
    }

    Player Me()
    {
        Player p;
        return db.players.TryGetValue(Config.serverKey, out p) ? p : null;
    }

    public void PkScore()
    {
        Read();
        Player p = Me();
        if (p == null) return;
        NewDay();
        PkModel pk = Singleton<PkModel>.Instance;
        pk.pkLevel = p.level;
        pk.pkNum = p.num;
        pk.season = db.season;
        pk.NetInit = true;
        if (Event_PK_OK != null) Event_PK_OK();
    }

    public void Pk(string flag, string teamJson)
    {
        Read();
        Player me = Me();
        if (me == null)
        {
            Error(flag, "请先注册");
            return;
        }
        me.team = teamJson;
        Write();
        Player rival = null;
        foreach (Player p in db.players.Values)
        {
            if (p != me && p.team != null && (rival == null || Math.Abs(p.level - me.level) < Math.Abs(rival.level - me.level))) rival = p;
        }
        if (rival == null) Error(flag, "暂时没有对手");
        else if (Event_LoadHtml != null) Event_LoadHtml(flag, rival.team);
    }

    public void PkFree(string flag, string username, string teamJson)
    {
        Read();
        Player me = Me();
        if (me != null) me.team = teamJson;
        Write();
        foreach (Player p in db.players.Values)
        {
            if (p.name == username && p.team != null)
            {
                if (Event_LoadHtml != null) Event_LoadHtml(flag, p.team);
                return;
            }
        }
        Error(flag, "找不到该玩家");
    }

    public void PkResult(PK_RESULT result)
    {
        Read();
        Player me = Me();
        if (me == null) return;
        NewDay();
        PkModel pk = Singleton<PkModel>.Instance;
        //段位提升到铂金之后，限制每天最多提升MaxNum星
        bool capped = me.level >= Array.FindIndex(Singleton<Data_PkLevel>.Instance.data, name => name.StartsWith("铂金"));
        if (result == PK_RESULT.win && (!capped || me.num < pk.MaxNum))
        {
            me.level++;
            if (capped) me.num++;
        }
        else if (result == PK_RESULT.lose && me.level > 0)
        {
            me.level--;
        }
        Write();
        PkScore();
    }

    public void Ranking_list()
    {
        Read();
        List<Player> list = new List<Player>(db.players.Values);
        list.Sort((a, b) => b.level.CompareTo(a.level));
        PkModel pk = Singleton<PkModel>.Instance;
        pk.ranking_list = new List<RankingVo>();
        for (int i = 0; i < list.Count; i++)
        {
            pk.ranking_list.Add(new RankingVo() { index = i + 1, level = list[i].level, nickname = list[i].name });
        }
        pk.ranking_flashtime = TimerModel.NowTime();
        if (Event_RANKING_LIST != null) Event_RANKING_LIST();
    }

    /// <summary>VIP points kept per player key; only the GM tool (ChargeView, with gm set) adds them</summary>
    public void SetVip(string pkey, string rmb, int istest)
    {
        Read();
        if (gm <= 0)
        {
            ChargeView.UpdateMsg("没有权限");
            return;
        }
        int value;
        if (!int.TryParse(rmb, out value) || value <= 0)
        {
            ChargeView.UpdateMsg("金额错误");
            return;
        }
        int points;
        db.vipPoints.TryGetValue(pkey, out points);
        db.vipPoints[pkey] = points + value * 10;
        Write();
        ChargeView.UpdateMsg(string.Format("{0} 充值{1}元，V点{2}", pkey, value, db.vipPoints[pkey]));
        if (pkey == Config.pKey) Vip();
    }

    public void Vip()
    {
        Read();
        int points;
        db.vipPoints.TryGetValue(Config.pKey, out points);
        Singleton<VipModel>.Instance.SetVip(points > 0 ? 1 : 0, points);
    }

    public void Gift()
    {
        Read();
        List<GiftVo> list;
        if (db.gifts.TryGetValue(Config.pKey, out list))
        {
            db.gifts.Remove(Config.pKey);
            Write();
            Singleton<GiftModel>.Instance.GotGift(list);
        }
        else
        {
            MessageModel.Show("没有可以领取的礼包");
        }
    }

    public void TranUpData()
    {
        Read();
        int key;
        do { key = UnityEngine.Random.Range(100000, 1000000); } while (db.transfers.ContainsKey(key));
        db.transfers[key] = LoginView.gamefile;
        Write();
        GameView.Instance.tranView.SetKey(key);
    }

    public void Tran_check(int key, int type)
    {
        Read();
        if (type == 1)
        {
            db.transfers.Remove(key);
            Write();
            GameView.Instance.tranView.Tran_check(2);
        }
        else if (db.loaded.Contains(key))
        {
            GameView.Instance.tranView.Tran_check(1);
        }
        else if (!db.transfers.ContainsKey(key))
        {
            GameView.Instance.tranView.Tran_check(3);
        }
        else
        {
            GameView.Instance.tranView.Tran_check(0);
        }
    }

    public void Load_data(string pwd)
    {
        Read();
        int key;
        string data;
        if (!int.TryParse(pwd, out key) || !db.transfers.TryGetValue(key, out data))
        {
            Alert.Instance.Show("转移密码错误", "确定", null);
            return;
        }
        db.transfers.Remove(key);
        db.loaded.Add(key);
        Write();
        SaveDataModel.SaveTxtFile(SaveDataModel.game_file, data);
        LoginView.gamefile = data;
        Alert.Instance.Show("存档转移成功", "确定", null);
        GameView.Instance.tranView.Tran_check(3);
    }

    public void Player_data()
    {
        Read();
        db.devices[Config.pKey] = Config.localKey;
        Write();
    }

    public void UpData()
    {
        Read();
        db.saves[Config.pKey] = SaveDataModel.last_sd;
        Write();
    }

    public void Adv_login(int num, int adType, int isClickAd)
    {
        reports.Add("adv " + adType + " " + isClickAd);
    }

    /// <summary>the server decides a ban; this stand-in lifts none</summary>
    public void Unban()
    {
        reports.Add("unban " + Config.localKey);
    }
}
