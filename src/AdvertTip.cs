/*
 * A confirmation popup for watching an advert. On enable it subscribes to AdvertModel's
 * single-advert change event and asks the model to load. When the model raises that event, SetData
 * stores the AdvertVo and UpdateView picks one of three messages and shows the panel. The OK
 * button starts the stored advert and hides the panel; Cancel only hides it. The subscription
 * exists only while the panel is active, so data raised while it is hidden is not received.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdvertTip : MonoBehaviour
{

    private AdvertVo vo;

    public Text msgText;
    public GameObject okBtn;  //确定按钮
    public GameObject cancelBtn; //取消按钮


    void OnEnable()
    {
        // Subscribe before calling LoadAdvert so that an event raised during loading is already
        // handled by SetData.
        Singleton<AdvertModel>.Instance.Event_OneDataChange += SetData;
        Singleton<AdvertModel>.Instance.LoadAdvert();
    }

    void OnDisable()
    {
        Singleton<AdvertModel>.Instance.Event_OneDataChange -= SetData;
    }

    void OnDestroy()
    {
        vo = null;
    }

    /// <summary>
    /// 更新界面
    /// </summary>
    private void UpdateView()
    {
        // A null vo leaves the text, the button and the panel's visibility untouched.
        if (vo != null)
        {
            // Despite its name, nextTime here holds the current time. It is compared with the
            // advert's own vo.nextTime below.
            long nextTime = TimerModel.NowTime();
            // The daily limit is checked first, so a used-up count overrides any cooldown message
            // and hides OK.
            if (vo.playTimes >= AdvertModel.AdvTimes(vo.type))
            {
                msgText.text = "今天观看广告 " + AdvertModel.AdvName(vo.type) + " 的次数已经用完。";
                okBtn.SetActive(false);
            }
            else if (vo.nextTime > nextTime && Singleton<VipModel>.Instance.adp == 0)
            {
                msgText.text = "广告观看过于频繁\n请等待" + TimerModel.TimeShow(vo.nextTime - nextTime) + "后再操作。";
                okBtn.SetActive(false);
            }
            else
            {
                msgText.text = "观看广告后" + AdvertModel.AdvName(vo.type)??"";
                okBtn.SetActive(true);
            }

            gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 点击确定按钮
    /// </summary>
    public void OnOkClick()
    {
        Singleton<AdvertModel>.Instance.AdvertStart(vo);
        CloseView();
    }

    /// <summary>
    /// 点击取消按钮
    /// </summary>
    public void OnCancelClick()
    {
        CloseView();
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    public void CloseView()
    {
        gameObject.SetActive(false);
    }

    public void SetData(AdvertVo data)
    {
        vo = data;
        UpdateView();
    }

    public AdvertVo GetData()
    {
        return vo;
    }
}
