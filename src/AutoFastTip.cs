/*
 * Popup that offers to speed up an offline-idle task, either by watching an advert or by paying
 * diamonds. SetData stores the task, refreshes the advert button and shows the popup above its
 * siblings. Both action buttons hand the stored task to AutoModel and then close the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoFastTip : MonoBehaviour
{
    AutoVo vo;

    public Text advText;
    public Text msgText;
    public Button btn1;
    public Button btn2;

    private void Start()
    {
        // The diamond price label is set once from the AutoModel constant.
        msgText.text = "消耗" + AutoModel.FAST_PRICE + "钻石";
    }

    private void UpdateView()
    {
        if (vo != null)
        {
            AdvertVo advertVo = Singleton<AdvertModel>.Instance.GetData(AdvertType.auto);
            // The advert button is disabled when adverts are off or no advert record exists.
            // Otherwise it is disabled when today's plays are used up or the cooldown nextTime is
            // still ahead, and enabled only when neither holds.
            if (!AdvertModel.SHOW_ADVERT || advertVo == null)
            {
                btn1.interactable = false;
            }
            else
            {
                long nowTime = TimerModel.NowTime();
                if (advertVo.playTimes >= AdvertModel.AdvTimes(advertVo.type))
                {
                    advText.text = "今天次数已经用完";
                    btn1.interactable = false;
                }
                else if (advertVo.nextTime > nowTime)
                {
                    advText.text = "还需要等待" + TimerModel.TimeShow(advertVo.nextTime - nowTime);
                    btn1.interactable = false;
                }
                else
                {
                    advText.text = "观看广告加速";
                    btn1.interactable = true;
                }
            }
        }
        // The popup is shown and moved to the front even when no task is set.
        gameObject.SetActive(true);
        gameObject.transform.SetAsLastSibling();
    }

    public void SetData(AutoVo data)
    {
        vo = data;
        UpdateView();
    }

    public AutoVo GetData()
    {
        return vo;
    }

    public void OnAdvClick()
    {
        // Marks the task as current in AutoModel before the advert starts.
        Singleton<AutoModel>.Instance.CurrentVoSelect(vo);
        Singleton<AdvertModel>.Instance.AdvertStart(Singleton<AdvertModel>.Instance.GetData(AdvertType.auto));
        CloseView();
    }

    public void OnFastClick()
    {
        Singleton<AutoModel>.Instance.GemstoneComplete(vo);
        CloseView();
    }

    public void CloseView()
    {
        gameObject.SetActive(false);
    }
}
