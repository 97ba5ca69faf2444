/*
 * Currency panel showing gold, prestige, pieces, gemstone, ticket, V points and advert points,
 * refreshed on currency and VIP events while enabled. Every second it updates the countdowns for
 * the prestige and gemstone advert rewards. When a countdown reaches zero it rebuilds the view,
 * which swaps that countdown for its advert button. Start shows the V-point area and gift button
 * only when Server.OpenVd is above 0, and the GM button also needs Server.gm above 0.
 */
using UnityEngine;
using UnityEngine.UI;
public class CurrencyView : MonoBehaviour {
    public Text coinTxt;
    public Text prestigeTxt;
    public Text piecesTxt;
    public Text gemstoneTxt;
    public Text ticketTxt;
    public GameObject ticketIcon;
    public GameObject advBtn2;
    public GameObject advBtn4;

    public Text timeTxt2;
    public Text timeTxt4;
    /// <summary>
    /// Set by UpdateView only when AdvertModel.SHOW_ADVERT is true. ShowTime skips whichever is
    /// null.
    /// </summary>
    AdvertVo gvo;
    AdvertVo pvo;
    public Text vdTxt;
    public Text adpTxt;
    public Text pkeyTxt;
    public GameObject gmBtn;
    public GameObject vdObj;

    public GameObject giftBtn;
    public GameObject vdGiftView;
    public Text skipTxt;
    void Start () {
        if (Server.OpenVd>0)
        {
            if (Server.gm>0)
            {
                gmBtn.SetActive(true);
            }
            pkeyTxt.text = Config.pKey;
            vdObj.SetActive(true);
            giftBtn.SetActive(true);
        }
        else
        {
            vdObj.SetActive(false);
            giftBtn.SetActive(false);
        }

	}

    void OnEnable()
    {
        // Subscribed here and removed in OnDisable, so a hidden panel does no updating. UpdateView
        // runs at once to show current values.
        Currency.Event_DataChange += UpdateView;
        VipModel.event_update += UpdateView;
        Singleton<TimerModel>.Instance.Event_ScendChange += ShowTime;
        UpdateView();
        vdGiftView.SetActive(false);
    }

    void OnDisable()
    {
        Currency.Event_DataChange -= UpdateView;
        VipModel.event_update -= UpdateView;
        Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
    }

    void ShowTime()
    {
        long timenow = TimerModel.NowTime();
        if (pvo != null)
        {
            timeTxt2.text = "("+TimerModel.TimeShow(pvo.nextTime - timenow)+")";
            // At or past the reward time, UpdateView runs and shows the advert button. While the
            // reward stays ready, this repeats every second.
            if (pvo.nextTime - timenow <= 0)
            {
                UpdateView();
            }
        }
        if (gvo != null)
        {
            timeTxt4.text = "(" + TimerModel.TimeShow(gvo.nextTime - timenow) + ")";
            if (gvo.nextTime - timenow <= 0)
            {
                UpdateView();
            }
        }
    }

    void UpdateView()
    {
        // The format #,##0 groups thousands with no decimals, so 1234567 shows as 1,234,567.
        coinTxt.text = "金币 "+ Currency.gold.ToString("#,##0");
        prestigeTxt.text = "声望 " + Currency.prestige.ToString("#,##0");
        piecesTxt.text = "神器水晶 " + Currency.pieces.ToString("#,##0");
        gemstoneTxt.text = "钻石 " + Currency.gemstone.ToString("#,##0");
        ticketTxt.text = "兑换券 " + Currency.ticket.ToString("#,##0");

        vdTxt.text = "V点 " + Singleton<VipModel>.Instance.vd.ToString("#,##0");
        adpTxt.text = "广告点 " + Singleton<VipModel>.Instance.adp.ToString("#,##0");

        if (Singleton<VipModel>.Instance.on)
        {
            skipTxt.text = "已开启";
        }
        else
        {
            skipTxt.text = "已关闭";
        }

        if (AdvertModel.SHOW_ADVERT)
        {
            pvo = Singleton<AdvertModel>.Instance.GetData(AdvertType.prestige);
            gvo = Singleton<AdvertModel>.Instance.GetData(AdvertType.gemstone);
            long timenow = TimerModel.NowTime();

            // The button shows when the reward time has passed. Otherwise, including when there is
            // no data, the countdown text shows.
            if (gvo != null && gvo.nextTime <= timenow)
            {
                advBtn4.SetActive(true);
                timeTxt4.gameObject.SetActive(false);
            }
            else
            {
                advBtn4.SetActive(false);
                timeTxt4.gameObject.SetActive(true);
            }

            if (pvo != null && pvo.nextTime <= timenow)
            {
                advBtn2.SetActive(true);
                timeTxt2.gameObject.SetActive(false);
            }
            else
            {
                advBtn2.SetActive(false);
                timeTxt2.gameObject.SetActive(true);
            }
        }
    }

    public void AdvToPrestige()
    {
        Singleton<AdvertModel>.Instance.PlayAdvert(AdvertType.prestige);
    }

    public void AdvToGemstone()
    {
        Singleton<AdvertModel>.Instance.PlayAdvert(AdvertType.gemstone);
    }

    public void OnClickAdmin()
    {
        ChargeView.Show();
    }

    public void OnClickGift()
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

    public void OnClickAdpOn()
    {
        // Flips VipModel.on and refreshes so the skip label shows the new state.
        Singleton<VipModel>.Instance.on = !Singleton<VipModel>.Instance.on;
        UpdateView();
    }
	
}
