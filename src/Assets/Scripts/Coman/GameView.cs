/*
 * Root scene controller. On Awake it runs Config.Init, hands its serialized tip and selector views
 * to their static holders, fits the UI mask to the screen, keeps the screen awake, and subscribes
 * to model events that open popups. Each frame it advances MessageModel and measures the frame
 * rate. While the game state is 3 and autosave is on, it also sends player data to the server
 * every 60 seconds, with an extra UpData upload on every 60th send.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameView : MonoBehaviour
{

    /// <summary>
    /// Set by the first instance's Awake. A later instance leaves it unchanged.
    /// </summary>
    public static GameView Instance;

    public LoginView loginView;
    public GameObject testlogin;
    public GameObject winLayer;


    public GameObject homeView;

    public GameObject adLayer;
    /// <summary>
    /// Ratios of screen pixels to the 720-unit design size. SetScreen adjusts them further for the
    /// aspect ratio.
    /// </summary>
    public static float wscale = 1;
    public static float hscale = 1;
    public RectTransform maskTransform;
    public EquipTips equipTips;
    public MaterialTips materialTips;
    public SkillTips skillTips;
    public BadgeTips badgeTips;
    public Alert alert;
    public SelectSkillView selectSkillView;
    public SelectMaterialView selectMaterialView;
    public SelectEquipView selectEquipView;
    public SelectHeroView selectHeroView;
    public HelpTip helpTip;
    public BadgeBoxOpen badgeBoxOpen;
    public BadgeView selectBadgeView;
    public AdvertTip advertTip;
    public AutoFastTip autoFastTip;
    public ShopFastTip shopFastTip;
    public BoxPreview boxPreview;
    public BuildingUpLevel buildingUpLevel;
    public PkRanking pkRanking;
    public RegistView registView;

    public GameObject currencyView;
    public NoticeView noticeView;
    public ToUpdate toUpdate;
    public TranView tranView;

    /// <summary>
    /// 帧数
    /// </summary>
    public static float fps = 0;
    /// <summary>
    /// Counts player-data sends. It goes back to 0 on the 60th send, when UpData runs.
    /// </summary>
    private float update_count = 0;
    /// <summary>
    /// 更新帧率的数值间隔（秒）
    /// </summary>
    private const float updateInterval = 0.5f;
    /// <summary>
    ///  从最后更新时间算起经过的时间
    /// </summary>
    private double lastInterval;
    /// <summary>
    /// 从游戏开始起到当前时间的帧数量
    /// </summary>
    private int frames = 0;

    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }

        Config.Init();
        //赋值
        TipsManager.equipTips = equipTips;
        TipsManager.materialTips = materialTips;
        TipsManager.skillTips = skillTips;
        TipsManager.badgeTips = badgeTips;
        Alert.Instance = alert;
        SelectSkillView.Instance = selectSkillView;
        SelectMaterialView.Instance = selectMaterialView;        
        SelectEquipView.Instance = selectEquipView;
        SelectHeroView.Instance = selectHeroView;
        HelpTip.Instance = helpTip;

        SetScreen();

        Screen.sleepTimeout = SleepTimeout.NeverSleep; //设置常亮

        // Model events route to the handlers below. Badge box data opens the box view, every
        // second triggers SaveUpdate, and advert, auto and shop events fill their tips.
        Singleton<BadgeBoxModel>.Instance.Event_DataChange += OpenBox;
        Singleton<TimerModel>.Instance.Event_ScendChange += ScendTime;
        Singleton<AdvertModel>.Instance.Event_OneDataChange += ShowAdvertTip;

        Singleton<AutoModel>.Instance.Event_AutoFast += AutoFast;
        Singleton<ShopModel>.Instance.Event_ShopFast += ShopFast; 
    }

    void Start()
    {
        //登录界面
        if (loginView != null)
        {
            loginView.gameObject.SetActive(true);
        }
    }

    void OnApplicationPause(bool focus)
    {
        // On each pause or resume while the game state is 3, DelayReward is subscribed to
        // TimerModel's Event_once_500MS.
        if (MainGame.isGameStart == 3 )
        {
            Singleton<TimerModel>.Instance.Event_once_500MS += DelayReward;
        }
    }

    void DelayReward()
    {
        // Calls Server.Ser only when Time.time is more than 3*3600 = 10800 seconds past
        // Server.loginTime.
        if (Time.time - Server.loginTime > 3600*3)
        {
            Server.Instance.Ser();
        }
    }


    void Update()
    {
        MessageModel.Update(Time.deltaTime);
        FpsUpdate();
        UpdatePlayer(Time.deltaTime);
    }

    void ScendTime()
    {
        Singleton<SaveDataModel>.Instance.SaveUpdate();
    }

    /// <summary>
    /// Countdown in seconds to the next player-data send.
    /// </summary>
    float udate_time = 60f;

    void UpdatePlayer(float t)
    {
        if (MainGame.isGameStart == 3 && SaveDataModel.autoSave)
        {
            // At 60 fps, t is about 0.0167, so the countdown reaches 0 after about 3600 frames. It
            // then resets to 60 and sends Player_data. After 60 such sends, roughly one hour,
            // UpData also runs.
            udate_time -= t;
            if (udate_time <= 0)
            {
                udate_time = 60f;
                Server.Instance.Player_data();
                update_count++;
                if (update_count >= 60)
                {
                    update_count = 0;
                    Server.Instance.UpData();
                }
            }
        }
    }

    /// <summary>
    /// 根据屏幕调整屏幕显示
    /// </summary>
    void SetScreen()
    {
        float width = Screen.width;
        float height = Screen.height;
        // hw is height over width. The design layout is 720 by 1280 (9:16), so hw is compared with
        // 16/9 for taller screens and with 4/3 for wider ones.
        float hw = height / width;
        wscale = width / 720;
        hscale = height / 720;
        float w;
        if (hw > 16.0f / 9.0f)  // 1280 / 720
        {
            // On screens taller than 9:16, the mask is scaled down evenly. For 1080x2400, s =
            // (1080*16/9)/2400 = 1920/2400 = 0.8, so wscale becomes 1.5*0.8 = 1.2.
            float s = ((width * 16.0f / 9.0f) / height);
            maskTransform.transform.localScale = new Vector3(s, s, s);
            wscale = wscale * s;
            hscale = hscale * s;
            w = 720;  //设计宽高比 w/h：9/16
        }
        else if (hw < 4.0f / 3.0f) //1280 / 960
        {
            // On screens wider than 3:4, the mask is fixed at 960x1280 and only wscale is
            // multiplied by 4/3, giving a game width of 960.
            maskTransform.sizeDelta = new Vector2(960, 1280);
            wscale = wscale * (4.0f / 3.0f);
            w = 960;  // w/h：3/4
        }
        else
        {
            // Between 3:4 and 9:16, the mask width follows the aspect. For 1200x1800, s =
            // 1200/(1800*9/16) ≈ 1.185, so the mask is about 853x1280 and gameWidth is about 853.
            float s = width / (height * 9.0f / 16.0f);
            maskTransform.sizeDelta = new Vector2(720 * s, 1280);
            wscale = wscale * s;
            w = s * 720;
        }
        // The chosen design width is stored on MainGame for other code to use.
        Singleton<MainGame>.Instance.gameWidth = w;
    }

    void OpenBox()
    {
        badgeBoxOpen.OpenView();
    }

    void AutoFast(AutoVo vo)
    {
        autoFastTip.SetData(vo);
    }

    void ShopFast()
    {
        shopFastTip.OpenView();
    }


    public void OpenCurrencyView()
    {
        currencyView.SetActive(true);
        // Moved to the last sibling so it draws above the other children of its parent.
        currencyView.transform.SetAsLastSibling();
    }

    void ShowAdvertTip(AdvertVo vo)
    {
        advertTip.SetData(vo);
    }

    void FpsUpdate()
    {
        frames++;
        float newInterval = Time.realtimeSinceStartup;
        if (newInterval > lastInterval + updateInterval)
        {
            // Averages over at least 0.5 s of real time. For example, 30 frames across 0.5 s gives
            // fps = 60. realtimeSinceStartup is not affected by Time.timeScale.
            fps = (float)(frames / (newInterval - lastInterval));
            frames = 0;
            lastInterval = newInterval;
        }
    }
}
