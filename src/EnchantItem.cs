/*
 * Drives the single enchanting slot view. It treats only the first job in EnchantModel.list as
 * current. While no job exists, it shows the equipment and potion picked locally through
 * SelectEquipView and SelectMaterialView, whose callbacks store the choice and redraw. OnEnable
 * subscribes to the per-second tick and Event_RedPointChange, and OnDisable removes both.
 * OnClickStart hands the picked item to BeginEnchant, and once the job is finished OnClick or
 * OnClickStart returns the item through GetEnchantEquip.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 附魔台：放入鉴定过的装备和附魔药水开始附魔，完成后取回装备
/// </summary>
public class EnchantItem : MonoBehaviour
{
    public Text nameTxt;
    public Text msg;//附魔属性
    public Text timeTxt;
    public Text btnTxt;
    public CellShow cellShow;
    public ShowStuff stuff;//附魔药水
    public GameObject AddBtn;
    public GameObject adBtn;
    private GoodsVo vo;
    private MaterialVo stoneVo;

    void OnEnable()
    {
        Singleton<TimerModel>.Instance.Event_ScendChange += ShowTime;
        Singleton<EnchantModel>.Instance.Event_RedPointChange += UpdateView;
        UpdateView();
    }

    void OnDisable()
    {
        Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
        Singleton<EnchantModel>.Instance.Event_RedPointChange -= UpdateView;
    }

    void OnDestroy()
    {
        vo = null;
    }

    //正在进行或已完成的附魔
    EnchantVo Current()
    {
        List<EnchantVo> list = Singleton<EnchantModel>.Instance.list;
        // Later entries in the list are never shown.
        return list.Count > 0 ? list[0] : null;
    }

    private void ResItem()
    {
        cellShow.ClearShow();
        nameTxt.text = "请放入装备";
        AddBtn.SetActive(true);
    }

    public void UpdateView()
    {
        EnchantVo evo = Current();
        msg.text = "";
        timeTxt.text = "";
        btnTxt.text = "附魔";
        adBtn.SetActive(false);
        if (stoneVo != null)
        {
            stuff.SetData(stoneVo);
            // The count is read from the bag on every redraw, so it can show 0 while stoneVo still
            // holds the used potion.
            stuff.SetNum(1, Singleton<BagModel>.Instance.materialBag.GetMaterialCount(stoneVo.id));
        }
        else
        {
            stuff.ClearShow();
        }
        // A running or finished job outranks the local pick, so the picked item is hidden while a
        // job exists.
        GoodsVo goods = evo != null ? evo.goods : vo;
        if (goods == null)
        {
            ResItem();
            return;
        }
        cellShow.SetData(goods);
        nameTxt.text = goods.basicData.name;
        AddBtn.SetActive(false);
        if (evo != null && evo.state == FROGE_STATE.Working)
        {
            btnTxt.text = "附魔中";
            adBtn.SetActive(true);
            ShowTime();
        }
        else if (evo != null)
        {
            // Any job that is not Working is shown as finished, with its enchantment text.
            btnTxt.text = "完成";
            msg.text = goods.GetEnchantString("");
        }
    }

    private void ShowTime()
    {
        EnchantVo evo = Current();
        if (evo == null || evo.state != FROGE_STATE.Working)
            return;
        long num = evo.endTime - TimerModel.NowTime();
        // Past the end time, the text keeps its last value.
        if (num < 0)
            return;
        timeTxt.text = TimerModel.TimeShow(num);
    }

    //放入装备，附魔完成时取回装备
    public void OnClick()
    {
        EnchantVo evo = Current();
        // Clicking while a job is Working does nothing.
        if (evo != null && evo.state == FROGE_STATE.Finish)
        {
            Singleton<EnchantModel>.Instance.GetEnchantEquip(evo);
        }
        else if (evo == null)
        {
            List<GoodsVo> list = Singleton<SelectEquipModel>.Instance.SelectEquipData(VIEW_TYPE.Enchant);
            SelectEquipView.Instance.Event_OnSelectData += this.SelectEquip;
            SelectEquipView.Instance.OpenView(list);
        }
    }

    //放入附魔药水
    public void OnClickStone()
    {
        List<MaterialVo> list = Singleton<BagModel>.Instance.materialBag.GetGoodsByType(MaterialType.enchant);
        SelectMaterialView.Instance.Event_OnSelectData += this.SelectStone;
        SelectMaterialView.Instance.OpenView(list);
    }

    public void OnClickStart()
    {
        EnchantVo evo = Current();
        if (evo != null && evo.state == FROGE_STATE.Working)
        {
            MessageModel.Show("正在附魔中");
            return;
        }
        if (evo != null)
        {
            OnClick();
            return;
        }
        if (vo == null)
        {
            MessageModel.Show("请放入装备");
            return;
        }
        // A chosen potion with no stock left is rejected the same way as no potion at all.
        if (stoneVo == null || Singleton<BagModel>.Instance.materialBag.GetMaterialCount(stoneVo.id) == 0)
        {
            MessageModel.Show("没有附魔药水");
            return;
        }
        SoundBase.Instance.PlaySound(SoundBase.Instance.click);
        GoodsVo goods = vo;
        // Cleared before starting so that, once the job is collected, the slot falls back to empty
        // rather than showing the item again; stoneVo stays, so the next job reuses that potion.
        vo = null;
        Singleton<EnchantModel>.Instance.BeginEnchant(goods, stoneVo.id);
    }

    //看广告立即完成附魔
    public void OnClickAD()
    {
        Singleton<AdvertModel>.Instance.PlayAdvert(AdvertType.enchant);
    }

    public void SelectEquip(GoodsVo goods)
    {
        vo = goods;
        UpdateView();
    }

    public void SelectStone(MaterialVo mvo)
    {
        stoneVo = mvo;
        UpdateView();
    }
}
