/*
 * Runs the gem-box panel. On enable it registers itself as BoxModel's view and shows the gem
 * balance with the single-draw and five-draw prices. Each open asks BoxModel for one item or a
 * list, and then prints every item by material name (or by id when there is no entry) and count.
 * After a multi open the extend button appears. Tapping it hides the button and plays an openbox
 * advert. ShowExtendGoods lists three more items from BoxModel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 钻石宝箱界面
/// </summary>
public class BoxRewardView : MonoBehaviour
{
    public Text msg;
    public Text rewardTxt;
    public GameObject extendBtn;

    void OnEnable()
    {
        // This is set on every enable, so the model's view field points at the panel that was
        // shown most recently.
        Singleton<BoxModel>.Instance.view = this;
        UpdateView();
    }

    void UpdateView()
    {
        msg.text = string.Format("钻石 {0}\n单抽{1}钻石，五连{2}钻石", Currency.gemstone, BoxModel.BOX_PRICE, BoxModel.BOX10_PRICE);
    }

    void ShowGoods(List<MaterialVo> list)
    {
        string txt = "获得：";
        foreach (MaterialVo m in list)
        {
            MaterialBasic basic = Singleton<Data_Material>.Instance.Get(m.id);
            // An item with no MaterialBasic entry prints its numeric id, for example id 42 with
            // num 3 gives a line "42 x3".
            txt += "\n" + (basic != null ? basic.name : m.id.ToString()) + " x" + m.num;
        }
        rewardTxt.text = txt;
        UpdateView();
    }

    public void OnClickOpen()
    {
        MaterialVo m = Singleton<BoxModel>.Instance.OpenPrizeBox();
        // A null result leaves the panel as it was, so the previous reward text and the button
        // state stay.
        if (m != null)
        {
            extendBtn.SetActive(false);
            ShowGoods(new List<MaterialVo>() { m });
        }
    }

    public void OnClickOpen10()
    {
        List<MaterialVo> list = Singleton<BoxModel>.Instance.OpenPrizeBox10();
        if (list != null)
        {
            extendBtn.SetActive(true);
            ShowGoods(list);
        }
    }

    //看广告额外3个奖励
    public void OnClickExtend()
    {
        extendBtn.SetActive(false);
        Singleton<AdvertModel>.Instance.PlayAdvert(AdvertType.openbox);
    }

    public void ShowExtendGoods()
    {
        ShowGoods(Singleton<BoxModel>.Instance.OpenPrizeBoxAddGoods(3));
    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }
}
