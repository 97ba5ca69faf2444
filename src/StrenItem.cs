/*
 * Shows the strengthening slot. It displays the chosen equipment, a preview one level higher, the
 * stone needed for that level, and the old and new bonus percentages from Data_Stren. A bag change
 * resets the slot if the equipment has left the bag. A click opens the selector on an empty slot,
 * or calls StrenModel.Stren and refreshes on success. Reaching the top level clears the slot with
 * a message.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class StrenItem : MonoBehaviour
{
    public Text nameTxt;
    public Text stuffNum;
    public CellShow cellShow;
    public CellShow prevShow;
    public ShowStuff stuff;
    public GameObject AddBtn;
	public GameObject btn1;
	public GameObject btn2;
	public GameObject btn3;

	public Text oldAttrTxt;
	public Text newAttrTxt;

    private GoodsVo vo;


    void Start()
    {
    }

    void OnEnable()
    {
        // Removing before adding keeps repeated enables from subscribing DataChange twice, since
        // no OnDisable removes it.
        Singleton<BagModel>.Instance.Event_DataChange -= DataChange;
        Singleton<BagModel>.Instance.Event_DataChange += DataChange;
        UpdateView();
    }


    void OnDestroy()
    {
        Singleton<BagModel>.Instance.Event_DataChange -= DataChange;
        vo = null;
    }


    void DataChange()
    {
        // Clears the slot when the held equipment's id is no longer found in the bag.
        if (vo != null && !Singleton<BagModel>.Instance.CheckGoods(vo.id))
        {
            ResItem();
        }
    }

    public void ResItem()
    {
        vo = null;
        this.cellShow.ClearShow();
        this.prevShow.ClearShow();
        this.stuff.ClearShow();
		this.nameTxt.text = "请放入装备";
		this.btn1.SetActive(false);
		this.btn2.SetActive(false);
		this.btn3.SetActive(true);
        this.AddBtn.SetActive(true);
		this.oldAttrTxt.text = "无加成";
		this.newAttrTxt.text = "无加成";
    }

    public void UpdateView()
    {
		if (this.vo != null)
		{
            // 获取下一级
            StrenBasic nextStrenBasic = Singleton<Data_Stren>.Instance.Get(vo.stren + 1);
            // A null next level means maximum strengthening. That branch shows a message and falls
            // through to the reset below, which drops the equipment from the slot.
            if(nextStrenBasic != null)
            {
                stuff.SetData(new MaterialVo(nextStrenBasic.stone, 1));
				this.stuff.SetNum(1, Singleton<BagModel>.Instance.materialBag.GetMaterialCount(nextStrenBasic.stone));
				this.cellShow.SetData(this.vo);
				this.nameTxt.text = this.vo.basicData.name;
				// The preview raises the level on the object returned by CopyData rather than on
				// vo.
				GoodsVo goodsVo = GoodsVo.CopyData(this.vo);
				//强化的加成比率
				goodsVo.SetStren(goodsVo.stren + 1);
				this.prevShow.SetData(goodsVo);
				this.btn1.SetActive(true);
				this.btn2.SetActive(true);
				this.btn3.SetActive(false);
                this.AddBtn.SetActive(false);
				StrenBasic strenBasic = Singleton<Data_Stren>.Instance.Get(this.vo.stren);
				// per is a fraction shown as a percent, so a per of 0.05 is displayed as +5%.
				this.oldAttrTxt.text = string.Format("强化+{0}\n基础属性 +{1}%", this.vo.stren, strenBasic.per * 100f);
				this.newAttrTxt.text = string.Format("强化<color=#00ff00>+{0}</color>\n基础属性 <color=#00ff00>+{1}%</color>", this.vo.stren + 1, nextStrenBasic.per * 100f);
                return;
            }else
            {
				MessageModel.Show("该装备强化已经满级");
            }
        }
        this.oldAttrTxt.text = "无加成";
        this.newAttrTxt.text = "无加成";
		this.ResItem();
	}

    public void SetData(GoodsVo data)
    {
        vo = data;
        UpdateView();
    }

    public GoodsVo GetData()
    {
        return vo;
    }

    public void OnClick()
    {
        if (vo == null)
        {
            List<GoodsVo> list = Singleton<SelectEquipModel>.Instance.SelectEquipData(VIEW_TYPE.Stren);
            SelectEquipView.Instance.Event_OnSelectData += this.SelectEquip;
            SelectEquipView.Instance.OpenView(list);
        }
        else
        {
            // Stren reports success. After a success, UpdateView shows the next level, or clears
            // the slot if the new level is the maximum.
            if (Singleton<StrenModel>.Instance.Stren(vo))
            {
                SoundBase.Instance.PlaySound(SoundBase.Instance.stren);
                this.UpdateView();
            }
        }
    }


    public void SelectEquip(GoodsVo goods)
    {
        SetData(goods);
    }

}
