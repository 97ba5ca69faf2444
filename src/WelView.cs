/*
 * Shows the three daily-welfare buttons as claimed or unclaimed from WelModel.reward. It refreshes
 * every second while enabled, through the timer event added in OnEnable and removed in OnDisable.
 * A click only plays the matching advert type (w1 to w3); nothing is claimed here.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 福利 每天看广告领取三项奖励
/// </summary>
public class WelView : MonoBehaviour
{
    public Text welTxt1;
    public Text welTxt2;
    public Text welTxt3;

    void OnEnable()
    {
        Singleton<TimerModel>.Instance.Event_ScendChange += UpdateView;
        UpdateView();
    }

    void OnDisable()
    {
        Singleton<TimerModel>.Instance.Event_ScendChange -= UpdateView;
    }

    void UpdateView()
    {
        welTxt1.text = WelModel.reward[0] > 0 ? "已领取" : "领取20钻石";
        welTxt2.text = WelModel.reward[1] > 0 ? "已领取" : "领取500声望";
        welTxt3.text = WelModel.reward[2] > 0 ? "已领取" : "领取5000金币";
    }

    public void OnClickWel(int index)
    {
        switch (index)
        {
            case 1: Singleton<AdvertModel>.Instance.PlayAdvert(AdvertType.w1); break;
            case 2: Singleton<AdvertModel>.Instance.PlayAdvert(AdvertType.w2); break;
            case 3: Singleton<AdvertModel>.Instance.PlayAdvert(AdvertType.w3); break;
        }
    }
}
