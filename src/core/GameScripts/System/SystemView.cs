/*
 * Drives the settings panel. Toggles write directly into GameSetting, and UpdateView copies those
 * settings back into the toggles each time the panel is enabled or a registration succeeds. The
 * panel also shows the version, a clock refreshed by TimerModel's per-second event, the elapsed
 * play time each frame, and the nickname with either a register or a gift button. Other buttons
 * show the account key, save and quit, open the rating page with a one-time prestige reward, and
 * trigger the VIP request.
 */
using UnityEngine;
using UnityEngine.UI;

public class SystemView : MonoBehaviour
{
    public Text gameTime;
    public Toggle soundBtn;
    public Toggle romaStyle;
    public Toggle normalStyle;
    public Toggle gemstoneBtn;
    public Toggle attrPersentBtn;
    public Text verText;
    public Text noticeText;
    public Text ttTxt;
    public Text nickname;
    public InputField lskeyText;
    public GameObject keyBg;
    public GameObject regBtn;
    public GameObject giftBtn;
    public GameObject rateReward;
    public Text pkeyTxt;
    public GameObject vdObj;
    public GameObject getBtn;
    public GameObject vdGiftView;
    public Text btnText;
    public Toggle checkOn;

    void Awake()
    {
    }

    void Start()
    {
        string strVersion = "v" + 1 + "." + 5005;
        verText.text = "当前版本 " + strVersion;
        // The key row and its button appear only when Server.OpenVd is positive. This is decided
        // once in Start, not on each enable.
        if (Server.OpenVd > 0)
        {
            pkeyTxt.text = Config.pKey;
            vdObj.SetActive(true);
            getBtn.SetActive(true);
        }
        else
        {
            vdObj.SetActive(false);
            getBtn.SetActive(false);
        }
    }

    void OnEnable()
    {
        // Both handlers are removed in OnDisable, so a hidden panel neither refreshes nor ticks
        // the clock.
        Server.Instance.Event_Reg_OK += AfterReg;
        Singleton<TimerModel>.Instance.Event_ScendChange += ShowTime;
        UpdateView();
        vdGiftView.SetActive(false);
    }

    void OnDisable()
    {
        Server.Instance.Event_Reg_OK -= AfterReg;
        Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
    }

    void OnDestroy()
    {
    }

    void AfterReg()
    {
        UpdateView();
    }

    void UpdateView()
    {
        rateReward.SetActive(false);
        soundBtn.isOn = Singleton<GameSetting>.Instance.SoundPlay;
        gemstoneBtn.isOn = GameSetting.GemstoneNoTip;
        attrPersentBtn.isOn = GameSetting.AttrPersent;
        // StepNumStyle 1 checks the roman toggle and 2 checks the normal one; any other value
        // leaves both unchecked.
        romaStyle.isOn = GameSetting.StepNumStyle == 1;
        normalStyle.isOn = GameSetting.StepNumStyle == 2;
        nickname.text = "昵称：" + Config.username;
        // An empty username means no account yet, so registration is offered instead of the gift.
        if (Config.username == "")
        {
            regBtn.SetActive(true);
            giftBtn.SetActive(false);
        }
        else
        {
            regBtn.SetActive(false);
            giftBtn.SetActive(true);
        }
    
    }

    void CloseView()
    {
        gameObject.SetActive(false);
    }

    void ShowTime()
    {
        var t = "";
        // The suffix marks the clock source. It adds T when UnbiasedTime reports using system time
        // and A on any platform other than iPhone, so an iPhone that is not using system time
        // shows no suffix.
        if (UnbiasedTime.Instance.IsUsingSystemTime())
        {
            t = "T";
        }
        if (Application.platform != RuntimePlatform.IPhonePlayer) 
        {
            t += "A";
        }
        ttTxt.text = TimerModel.ToTime(TimerModel.NowTime()).ToString("yyyy-MM-dd HH:mm:ss ")+t;
    }

    public void SetSound()
    {
        Singleton<GameSetting>.Instance.SoundPlay = soundBtn.isOn;
    }

    void Update()
    {
        // Seconds since MainGame.StartTime are floored before formatting; for example, 3725.6
        // becomes 3725.
        gameTime.text = " 游戏时间："+TimerModel.TimeHHMM(Mathf.FloorToInt( Time.time - MainGame.StartTime));
    }

    public void SetAutoSave()
    {
    }

    public void OnSave()
    {
    }

    public void OnSaveExit()
    {
        Singleton<SaveDataModel>.Instance.SaveGame();
        Application.Quit();
    }

    /// <summary>
    /// Keeps the two style toggles opposite. Unchecking roman selects style 2, and checking it
    /// selects style 1.
    /// </summary>
    public void OnChangeNumStyle1()
    {
        if(romaStyle.isOn)
        {
            GameSetting.StepNumStyle = 1;
            normalStyle.isOn = false;
        }
        else
        {
            GameSetting.StepNumStyle = 2;
            normalStyle.isOn = true;
        }
    }
    public void OnChangeNumStyle2()
    {
        if (normalStyle.isOn)
        {
            GameSetting.StepNumStyle = 2;
            romaStyle.isOn = false;
        }
        else
        {
            GameSetting.StepNumStyle = 1;
            romaStyle.isOn = true;
        }
    }

    public void SetGemstoneTip()
    {
        GameSetting.GemstoneNoTip = gemstoneBtn.isOn;
    }

    public void SetAttrPersentBtn()
    {
        GameSetting.AttrPersent = attrPersentBtn.isOn;
    }

    public void OnShowSkeyBg()
    {
        string key;
        // The server key is used when non-empty; otherwise the local key fills the field.
        if (Config.serverKey != "")
        {
            key = Config.serverKey;
        }
        else { key = Config.localKey; }
		lskeyText.text = key;
        keyBg.SetActive(true);
    }

    public void OnHideSkeyBg()
    {
        keyBg.SetActive(false);
    }

    public void OnClickRegBtn()
    {
        GameView.Instance.registView.OpenView();
    }

    public void OnClickGift()
    {
        Singleton<GiftModel>.Instance.Gift();
    }

    public void OnClickRate()
    {
        // When Server.gm is positive, the button grants 1000 gemstones and 1000 prestige instead
        // of opening the rating page.
        if(Server.gm > 0)
        {
            Currency.AddGemstone(1000);
            Currency.AddPrestige(1000);
        }else{
            UnityStoreKitMgr.Instance.GoToCommnet();
            // IsRateGame is set before the delayed reward, so repeated taps grant it only once.
            if(!GameSetting.IsRateGame)
            {
                GameSetting.IsRateGame = true;
                // Invoke finds the method by name, so renaming DelayShowReward means changing this
                // string too.
                Invoke("DelayShowReward", 0.5f);
            }
        }
    }
    void DelayShowReward()
    {
        Currency.AddPrestige(500);
        MessageModel.Show("获得500声望");
        rateReward.SetActive(false);
    }

    public void OnClickGiftView()
    {
        vdGiftView.SetActive(true);
    }
    

    public void OnClickCopyKey()
    {
        ClipboardHelper.CopyToClipboard(Config.pKey);
        MessageModel.Show("账号已复制到粘贴板");
    }

    public void OnClickVd()
    {
        Server.Instance.Vip();
        vdGiftView.SetActive(true);
    }
}
