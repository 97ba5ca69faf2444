/*
 * Arena screen that takes the player through connecting, registering and then fighting. UpdateView
 * picks which of the check, reg and pk panels is shown, and it is also the shared handler that
 * restores buttons after a request: PK, link, registration, error and page-load events all end in
 * it. Match and free-fight clicks save the team and send it with the flag "pk" or "free"; LoadHtml
 * then reads the returned team and enters scene 300 or 301. A timer event keeps the reward
 * countdown current.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;

public class PkView : MonoBehaviour
{
    public GameObject check;
    public GameObject reg;
    public GameObject pk;

    public Button linkbtn;
    public Text msg;
    public Button pkbtn;
    public Text pbtnLable;
    public Button freebtn;
    public Text fbtnLable;


    public InputField txtInputFree;

    public Text rewardTxt;
    public Text rewardLable;
    public Button rewardBtn;


    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Flags sent with match and free-fight requests; ErrorHandler and LoadHtml compare against
    /// them to ignore events meant for other screens.
    /// </summary>
    const string FLAG = "pk";
    const string FREE = "free";

    void OnEnable()
    {
        Server.Instance.Event_ERROR += ErrorHandler;
        Server.Instance.Event_LoadHtml += LoadHtml;

        Server.Instance.Event_PK_OK += this.UpdateView;
        Server.Instance.Event_LINK_OK += this.UpdateView;
        Server.Instance.Event_Reg_OK += this.UpdateView;

        Singleton<TimerModel>.Instance.Event_ScendChange += OnTimer;

        this.UpdateView();

        //没连接过服务器才连接
        if (!Singleton<PkModel>.Instance.NetInit && !Server.Instance.CheckServ())
        {
            // Reached only when PkModel is not yet NetInit and the server check fails; re-enabling
            // the screen while connected starts no new link.
            OnClickLink();
        }
    }

    void OnDisable()
    {
        Server.Instance.Event_ERROR -= ErrorHandler;
        Server.Instance.Event_LoadHtml -= LoadHtml;

        Server.Instance.Event_PK_OK -= this.UpdateView;
        Server.Instance.Event_LINK_OK -= this.UpdateView;
        Server.Instance.Event_Reg_OK -= this.UpdateView;

        Singleton<TimerModel>.Instance.Event_ScendChange -= OnTimer;
    }

    void OnTimer()
    {
        // RewardTime at or below zero means the reward can be claimed; otherwise the remaining
        // value is shown through TimerModel.TimeHHMM and the button stays disabled.
        int reward_time = Singleton<PkModel>.Instance.RewardTime();
        if( reward_time <= 0)
        {
            this.rewardBtn.interactable = true;
            this.rewardLable.text = "领取奖励";
        }
        else
        {
            this.rewardBtn.interactable = false;
            this.rewardLable.text = TimerModel.TimeHHMM(reward_time);
        }

    }

    void OnDestroy()
    {
    }

    void ErrorHandler(string flag)
    {
        // Errors for other flags are ignored; for these two, the redraw re-enables the buttons and
        // restores the labels changed while the request was pending.
        if (flag != FLAG && flag != FREE)
        {
            return;
        }
        this.UpdateView();
    }

    void LoadHtml(string flag, string txt)
    {
        if (flag == FLAG)
        {
            this.UpdateView();
            // 成功加载状态
            bool b = Singleton<SaveDataModel>.Instance.ReadTeam(txt);
            // ReadTeam takes the returned text; only when it returns true does the battle start.
            if (b)
            {
                //以行动进入战斗
                SceneVo vo = new SceneVo(300, 1);
                Singleton<AdventureModel>.Instance.IntoScene(vo);
                Singleton<AdventureModel>.Instance.ClickGotoScene();
            }
            else
            {
                // Only the matched fight reports an unreadable team to the server; the free branch
                // below just stays on the screen.
                Server.Instance.PkResult(PK_RESULT.error);
            }
        }
        else if (flag == FREE)
        {
            this.UpdateView();
            bool b = Singleton<SaveDataModel>.Instance.ReadTeam(txt);
            if (b)
            {
                //以行动进入战斗
                SceneVo vo = new SceneVo(301, 1);
                Singleton<AdventureModel>.Instance.IntoScene(vo);
                Singleton<AdventureModel>.Instance.ClickGotoScene();
            }
        }
    }

    /// <summary>
    /// Exactly one of check, reg and pk is active afterwards: check when the server check fails,
    /// reg when connected without a server key, pk when connected with one.
    /// </summary>
    public void UpdateView()
    {
        if (Server.Instance.CheckServ())
        {
            this.check.SetActive(false);
            if (Config.serverKey == "")
            {
                this.reg.SetActive(true);
                this.pk.SetActive(false);
            }
            else
            {
                this.reg.SetActive(false);
                this.pk.SetActive(true);
                // 连上了显示段位
                if (!Singleton<PkModel>.Instance.NetInit)
                {
                    // Requested on every redraw of the pk panel until PkModel reports NetInit.
                    Server.Instance.PkScore();
                }
                int pkLevel = Singleton<PkModel>.Instance.pkLevel;
                this.msg.text = "竞技场\n";
                this.msg.text += string.Format("第{0}赛季\n",Singleton<PkModel>.Instance.season);
                this.msg.text += Config.username + "\n";
                this.msg.text += "<color='" + ColorUtil.PkLvColor(pkLevel) + "'>" + Singleton<Data_PkLevel>.Instance.Get(pkLevel) + "</color>";

                if(Singleton<PkModel>.Instance.pkNum >= Singleton<PkModel>.Instance.MaxNum)
                {
                    this.msg.text += "\n今日升星已达上限";
                }
                // Buttons and labels are reset on every redraw, which is how they recover after
                // OnClickBtn or OnClickFreePk disabled them.
                this.pkbtn.interactable = true;
                this.pbtnLable.text = "匹配对手";
                this.freebtn.interactable = true;
                this.fbtnLable.text = "自由切磋";

                //钻石奖励
                this.rewardTxt.text = string.Format("当前段位可领取{0}钻石奖励", PkModel.PkLvGem(pkLevel));
            }
        }
        else
        {
            this.linkbtn.interactable = true;
            this.check.SetActive(true);
            this.reg.SetActive(false);
            this.pk.SetActive(false);
        }
    }

    public void OnClickGift()
    {
        // Below MaxNum the reward is taken only after the player confirms the alert, whose OK
        // handler calls GetReward; at or above MaxNum it is taken at once.
        if(Singleton<PkModel>.Instance.pkNum < Singleton<PkModel>.Instance.MaxNum)
        {
            //暂未打够10次
            Alert.Instance.Event_OnClickOk += ()=>{
                Singleton<PkModel>.Instance.GetReward();
            };
            Alert.Instance.Show("每2天才可领取一次奖励，您的竞技场次数尚未用完，是否要领取奖励？", "确定", "取消");
        }
        else
        {
            Singleton<PkModel>.Instance.GetReward();
        }
    }

    public void OnClickLink()
    {
        this.linkbtn.interactable = false;
        Server.Instance.Ser();
    }

    public void OnClickReg()
    {
        GameView.Instance.registView.OpenView();
    }

    public void OnClickBtn()
    {
        // Checks run in order and the first failure shows its message and returns: arena not
        // started, scene 300 still running, empty team, not registered.
        if(Server.PkState == 0)
        {
            Alert.Instance.Show("竞技场活动未开始", "确定", null);
            return;
        }

        if (Singleton<AdventureModel>.Instance.scene != null&& Singleton<AdventureModel>.Instance.state != AdventureState.stop && Singleton<AdventureModel>.Instance.scene.basic.id == 300)
        {
            MessageModel.Show("正在对战中");
            return;
        }

        if (Singleton<AdventureModel>.Instance.HeroNum() == 0)
        {
            MessageModel.Show("请选择英雄加入队伍");
            return;
        }

        if (Config.serverKey == "" || Config.username == "")
        {
            Alert.Instance.Show("注册后才可以参与竞技场", "确定", null);
            return;
        }
        // Both buttons stay disabled with the matching label until a pk, error or load event calls
        // UpdateView.
        this.pkbtn.interactable = false;
        this.freebtn.interactable = false;
        this.pbtnLable.text = "正在匹配...";
        Server.Instance.Pk(FLAG, Singleton<SaveDataModel>.Instance.SaveTeam());
    }

    public void OnClickFreePk()
    {
        if (Singleton<AdventureModel>.Instance.scene != null && Singleton<AdventureModel>.Instance.state != AdventureState.stop && Singleton<AdventureModel>.Instance.scene.basic.id == 300)
        {
            MessageModel.Show("正在对战中");
            return;
        }

        if (Singleton<AdventureModel>.Instance.HeroNum() == 0)
        {
            MessageModel.Show("请选择英雄加入队伍");
            return;
        }

        // The opponent is named in the input field; empty input and the player's own name are
        // rejected.
        string username = this.txtInputFree.text;

        if (username == "")
        {
            MessageModel.Show("请输入对手的昵称");
            return;
        }

        if (username == Config.username)
        {
            MessageModel.Show("不可以自己打自己哦");
            return;
        }

        this.pkbtn.interactable = false;
        this.freebtn.interactable = false;
        this.fbtnLable.text = "正在查找...";
        Server.Instance.PkFree(FREE, username, Singleton<SaveDataModel>.Instance.SaveTeam());
    }

    public void OnClickRankingList()
    {
        GameView.Instance.pkRanking.gameObject.SetActive(true);
        // A ranking_flashtime of 0 always sends the request; otherwise a request goes out only
        // when at least 3610 TimerModel.NowTime units have passed, and the stored time is moved to
        // now first.
        if(Singleton<PkModel>.Instance.ranking_flashtime == 0)
        {
            Server.Instance.Ranking_list();
        }
        else
        {
            if (TimerModel.NowTime() - Singleton<PkModel>.Instance.ranking_flashtime >= 3600+10)
            {
                Singleton<PkModel>.Instance.ranking_flashtime = TimerModel.NowTime();
                Server.Instance.Ranking_list();
            }
        }
    }

    public void OnClickHelp()
    {
        HelpTip.Instance.Show("竞技场说明", "1.竞技场需要连接网络才能参与。\n2.点击匹配对手，对战胜利升1星，失败降1星。\n3.段位提升到铂金之后，限制每天最多提升10星。\n4.自由切磋功能，输入好友的昵称点击自由切磋可以跟你的好友对战。\n5.竞技场段位由低至高：\n<color='#ffffff'>青铜III段→青铜II段→青铜I段→</color>\n<color='#00ff00'>白银III段→白银II段→白银I段→</color>\n<color='#00a2ff'>黄金IV段→黄金III段→黄金II段→黄金I段→</color>\n<color='#ff00ff'>铂金V段→铂金IV段→铂金III段→铂金II段→\n铂金I段→</color>\n<color='#ffba00'>钻石V段→钻石IV段→钻石III段→钻石II段→\n钻石I段→</color>\n<color='#ffff00'>大师V段→大师IV段→大师III段→大师II段→\n大师I段→</color><color='#ff0000'>至尊</color>");
    }

}
