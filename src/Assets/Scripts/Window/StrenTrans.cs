/*
 * Panel for moving an equipment's enhancement level to another item. It works on
 * StrenModel.transVo and shows one of three states. In state 0, a source and a target are picked,
 * and the button starts the transfer. In state 1, a countdown runs and the button plays an advert.
 * In state 2, the button ends the transfer. While enabled, it redraws on StrenModel transfer
 * changes and on bag equipment changes. Equipment comes from SelectEquipView; the picked item goes
 * to the source slot if it has enhancement, or to the target slot otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class StrenTrans : MonoBehaviour
{
    public Text nameTxt1;
    public Text nameTxt2;
    public CellShow Show1;
    public CellShow Show2;
    public GameObject AddBtn1;
    public GameObject AddBtn2;
    public GameObject btn1;
    public GameObject btn2;
    public Text btnTxt;
    public Text timeTxt;
    private StrenTransVo vo;
    /// <summary>
    /// The remaining time is refreshed every frame, but only while the transfer is in state 1.
    /// </summary>
    private void Update()
    {
        if (vo != null && vo.state == 1)
        {
            var t = vo.time - TimerModel.NowTime();
            timeTxt.text = "需要时间 " + TimerModel.TimeShow(t);
        }
    }
    /// <summary>
    /// Removing both handlers before adding them keeps repeated enables from adding duplicate
    /// subscriptions.
    /// </summary>
    private void OnEnable()
    {
        vo = Singleton<StrenModel>.Instance.transVo;
        Singleton<StrenModel>.Instance.Event_TransChange -= UpdateView;
        Singleton<BagModel>.Instance.Event_EquipChange -= EquipChange;
        Singleton<StrenModel>.Instance.Event_TransChange += UpdateView;
        Singleton<BagModel>.Instance.Event_EquipChange += EquipChange;
        UpdateView();
    }
    private void OnDestroy()
    {
        Singleton<StrenModel>.Instance.Event_TransChange -= UpdateView;
        Singleton<BagModel>.Instance.Event_EquipChange -= EquipChange;
        vo = null;
    }
    /// <summary>
    /// Only reacts while slots can still be edited in state 0. A change to the source item redraws
    /// the panel. A target item that now has enhancement above 0 is removed from the target slot,
    /// since enhanced items belong in the source slot.
    /// </summary>
    private void EquipChange(GoodsVo data)
    {
        if (vo != null && data != null && vo.state == 0)
        {
            if (vo.fromVo != null && vo.fromVo.id == data.id)
            {
                UpdateView();
            }
            else if (vo.toVo != null && vo.toVo.id == data.id && data.stren > 0)
            {
                vo.toVo = null;
                UpdateView();
            }
        }
    }
    /// <summary>
    /// States other than 0, 1 and 2 leave the panel unchanged. States 1 and 2 read both slots'
    /// names directly, so both slots must be set there.
    /// </summary>
    public void UpdateView()
    {
        if (vo == null) return;

        if (vo.state == 0)
        {
            btnTxt.text = "开始转移";
            AddBtn1.SetActive(vo.fromVo == null);
            AddBtn2.SetActive(vo.toVo == null);
            btn1.SetActive(true);
            Show1.SetData(vo.fromVo);
            Show2.SetData(vo.toVo);
            nameTxt1.text = vo.fromVo != null ? vo.fromVo.basicData.name : "";
            nameTxt2.text = vo.toVo != null ? vo.toVo.basicData.name : "";
            // The fixed transfer time StrenModel.TRANS_TIME is shown only when both slots are
            // filled; otherwise a hint text is shown.
            if (vo.fromVo == null || vo.toVo == null)
            {
                timeTxt.text = "可以将装备的强化等级转移到同类型的装备上";
            }
            else
            {
                timeTxt.text = "需要时间 " + TimerModel.TimeShow(StrenModel.TRANS_TIME);
            }
        }
        else if (vo.state == 1)
        {
            btnTxt.text = "立即完成";
            AddBtn1.SetActive(false);
            AddBtn2.SetActive(false);
            btn1.SetActive(false);
            Show1.SetData(vo.fromVo);
            Show2.SetData(vo.toVo);
            nameTxt1.text = vo.fromVo.basicData.name;
            nameTxt2.text = vo.toVo.basicData.name;
        }
        else if (vo.state == 2)
        {
            btnTxt.text = "领取装备";
            AddBtn1.SetActive(false);
            AddBtn2.SetActive(false);
            btn1.SetActive(false);
            Show1.SetData(vo.fromVo);
            Show2.SetData(vo.toVo);
            nameTxt1.text = vo.fromVo.basicData.name;
            nameTxt2.text = vo.toVo.basicData.name;
            timeTxt.text = "强化转移成功";
        }
    }
    /// <summary>
    /// State 0 starts the transfer, state 1 plays an advert of the transfer type, and state 2 ends
    /// the transfer.
    /// </summary>
    public void OnClick()
    {
        if (vo != null)
        {
            if (vo.state == 0)
            {
                Singleton<StrenModel>.Instance.StartTrans();
            }
            else if (vo.state == 1)
            {
                Singleton<AdvertModel>.Instance.PlayAdvert(AdvertType.trans);
            }
            else if (vo.state == 2)
            {
                Singleton<StrenModel>.Instance.EndTrans();
            }
        }
    }
    /// <summary>
    /// Clearing the slots only happens in state 0; in the other states the panel is just redrawn.
    /// </summary>
    public void OnClick_cancel()
    {
        if (vo.state == 0)
        {
            vo.fromVo = null;
            vo.toVo = null;
        }
        UpdateView();
    }
    public void OnClick1()
    {
        var list = Singleton<SelectEquipModel>.Instance.SelectEquipData(VIEW_TYPE.StrenT1, 0, 0);
        SelectEquipView.Instance.Event_OnSelectData += SelectEquip;
        SelectEquipView.Instance.OpenView(list);
    }
    /// <summary>
    /// With no source yet, this behaves exactly like picking the source. Otherwise the list is
    /// filtered by the source's type and subtype, so that only matching items can be chosen as the
    /// target.
    /// </summary>
    public void OnClick2()
    {
        if (vo.fromVo == null)
        {
            OnClick1();
        }
        else
        {
            var list = Singleton<SelectEquipModel>.Instance.SelectEquipData(VIEW_TYPE.StrenT0, (int)vo.fromVo.basicData.type, (int)vo.fromVo.basicData.subtype);
            SelectEquipView.Instance.Event_OnSelectData += SelectEquip;
            SelectEquipView.Instance.OpenView(list);
        }
    }
    /// <summary>
    /// The slot is chosen by enhancement level alone. Example: an item with enhancement 3 becomes
    /// the source, and an item with enhancement 0 becomes the target, whichever button opened the
    /// list.
    /// </summary>
    public void SelectEquip(GoodsVo goods)
    {
        if (goods.stren > 0)
        {
            vo.fromVo = goods;
        }
        else
        {
            vo.toVo = goods;
        }
        UpdateView();
    }

}
