/*
 * Shows the recast slot: one piece of equipment plus the recast potion requirement, with the owned
 * potion count refreshed on each UpdateView. A click on an empty slot, or on equipment with no
 * enchantments, opens the equipment selector. Otherwise, if at least one potion is owned, it
 * recasts through EnchantModel and then empties the slot.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class RecastItem : MonoBehaviour
{
    public Text nameTxt;
    public Text msg;//属性
    public Text stuffNum;
    public CellShow cellShow;
    public ShowStuff stuff;
    public GameObject AddBtn;
    private GoodsVo vo;

    void Start()
    {
		// The requirement is fixed at one material of RECAST_ID.
		this.stuff.SetData(new MaterialVo(EnchantModel.RECAST_ID, 1));
		this.UpdateView();
	}

    void OnEnable()
    {
        this.UpdateView();
    }

    void OnDestroy()
    {
        vo = null;
    }

    private void ResItem()
    {
        cellShow.ClearShow();
        nameTxt.text = "请放入装备";
        AddBtn.SetActive(true);
    }

    public void UpdateView()
    {
        // The owned count updates before the null check, so an empty slot still shows it.
        this.stuff.SetNum(1, Singleton<BagModel>.Instance.materialBag.GetMaterialCount(EnchantModel.RECAST_ID));
        if (vo == null)
        {
            ResItem();
            return;
        }
        cellShow.SetData(vo);
        nameTxt.text = vo.basicData.name;
        AddBtn.SetActive(false);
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
        if (vo == null || vo.enchatList.Count == 0)
        {
            List<GoodsVo> list = Singleton<SelectEquipModel>.Instance.SelectEquipData(VIEW_TYPE.Recast);
            SelectEquipView.Instance.Event_OnSelectData += this.SelectEquip;
            SelectEquipView.Instance.OpenView(list);
        }
        else
        {
			// With zero potions, only a message appears and the slot keeps its equipment.
			if (Singleton<BagModel>.Instance.materialBag.GetMaterialCount(EnchantModel.RECAST_ID) == 0)
			{
				MessageModel.Show("没有附魔重置药水");
			}else{
				SoundBase.Instance.PlaySound(SoundBase.Instance.click);
				Singleton<EnchantModel>.Instance.Recast(vo);
				this.SetData(null);
			}
		}
    }


    public void SelectEquip(GoodsVo goods)
    {
        SetData(goods);
    }
}
