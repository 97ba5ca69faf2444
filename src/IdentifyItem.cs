/*
 * Shows one identify slot bound to an IdentifyVo and draws it by state: empty (Free), counting
 * down (Working) or ready to collect (Finish). While enabled, it listens to the per-second timer
 * to refresh the remaining time. A click either collects a finished result through IdentifyModel
 * or opens the equipment selector. The selector's choice is then passed to
 * IdentifyModel.BeginIdentify for this slot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IdentifyItem : MonoBehaviour
{
    public Text nameTxt;
    public Text msg;//属性

    public CellShow cellShow;
    public GameObject AddBtn;

    public Progress progress;
    public GameObject btn;
    public Text btnTxt;
    public Text timeTxt;

    public AptitudeStar star;

    private IdentifyVo vo;

    void Start()
    {
    }

    void Update()
    {
    }

    private void OnEnable()
    {
        // Subscribing only while enabled keeps hidden slots from rewriting their time text every
        // second.
        Singleton<TimerModel>.Instance.Event_ScendChange += ShowTime;
    }

    private void OnDisable()
    {
        Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
    }


    void OnDestroy()
    {
        vo = null;
    }

    /// <summary>
    /// Empty state: placeholder name, add button shown, progress enabled and reset, stars hidden.
    /// </summary>
    private void ResItem()
    {
        btnTxt.text = "鉴定";
        nameTxt.text = "请放入装备";
        msg.text = "";
        timeTxt.text = "";
        cellShow.ClearShow();
        AddBtn.SetActive(true);
        progress.SetEnable(true);
        progress.ResProgress();
        star.SetEnable(false);
    }

    /// <summary>
    /// 更新每一项
    /// </summary>
    public void UpdateView()
    {
        if (vo == null)
            return;
        if (vo.state == FROGE_STATE.Free)
        {
            ResItem();
        }
        else if (vo.state == FROGE_STATE.Working)
        {
            cellShow.SetData(vo.goods);
            nameTxt.text = vo.goods.basicData.name;
            msg.text = vo.goods.GetAttrString();
            progress.SetSpeed(vo.endTime - vo.startTime);
            // The progress fraction is elapsed time over total duration. For start 100, end 160
            // and now 130, it is 30 / 60 = 0.5.
            long num = TimerModel.NowTime() - vo.startTime;
            progress.SetChange((float)num / (vo.endTime - vo.startTime), 1);
            btn.SetActive(false);
            AddBtn.SetActive(false);
            ShowTime();
        }
        else if (vo.state == FROGE_STATE.Finish)
        {
            cellShow.SetData(vo.goods);
            nameTxt.text = vo.goods.basicData.name;
            msg.text = vo.goods.GetAttrString();
            progress.SetEnable(false);
            star.SetEnable(true);
            star.SetStar(vo.aptitude);
            btn.SetActive(true);
            btnTxt.text = "完成";
            timeTxt.text = "";
        }
    }

    private void ShowTime()
    {
        if (vo == null || vo.state != FROGE_STATE.Working)
            return;
        long num = vo.endTime - TimerModel.NowTime();
        // Once the end time has passed, the label keeps its last value until the state changes.
        if (num < 0)
            return;
        timeTxt.text = TimerModel.TimeShow(num);
    }


    public void SetData(IdentifyVo data)
    {
        vo = data;
        UpdateView();
    }

    public IdentifyVo GetData()
    {
        return vo;
    }

    public void OnClick()
    {
        // A finished slot is collected. In any other state, including a null vo, the selector
        // opens, and each such click adds another handler to it.
        if (vo != null && vo.state == FROGE_STATE.Finish)
        {
            Singleton<IdentifyModel>.Instance.GetIdentifyEquip(vo);
        }
        else
        {
            List<GoodsVo> list = Singleton<SelectEquipModel>.Instance.SelectEquipData(VIEW_TYPE.Identify);
            SelectEquipView.Instance.Event_OnSelectData += this.SelectEquip;
            SelectEquipView.Instance.OpenView(list);
        }
    }


    public void SelectEquip(GoodsVo goods)
    {
        // Passes this slot's vo together with the chosen goods; the slot's display is not
        // refreshed here.
        Singleton<IdentifyModel>.Instance.BeginIdentify(vo, goods);
    }
}
