/*
 * One equipment row in the selection list: SetData shows the goods cell, coloured name, optional
 * price and attribute text, and OnSelectClick raises Event_OnClick for the owning view.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;

public class SelectEquipItem : MonoBehaviour, ICellList
{
    public Text nameTxt;
    public Text msg;
    public CellShow cellShow;

    GoodsVo vo;

    /// <summary>
    /// When true, SetData appends the goods price in parentheses after the name.
    /// </summary>
    public bool showPrice = true;


    public event EventType<SelectEquipItem> Event_OnClick;
    void OnDestroy()
    {
        this.Event_OnClick = null;
        this.vo = null;
    }

    /// <summary>
    /// 设置物品参数
    /// </summary>
    /// <param name="_vo">装备数据</param>
    public void SetData(GoodsVo _vo)
    {
        // _vo must not be null, since its price, colour, basic data and attributes are read below.
        this.vo = _vo;
        this.cellShow.SetData(this.vo);

        string txt;
        if (showPrice)
        {
            txt = "(价格" + vo.price + ")";
        }
        else
        {
            txt = "";
        }

        // The name colour comes from ColorUtil.GetColorStr for the goods colour.
        this.nameTxt.text = "<color=" + ColorUtil.GetColorStr(vo.color) + ">" + vo.basicData.name + "</color>" + txt;
        this.msg.text = vo.GetAttrString();
    }

    public GoodsVo GetData()
    {
        return this.vo;
    }

    public void OnSelectClick()
    {
        if(Event_OnClick != null)
        {
            Event_OnClick.Invoke(this);
        }
    }

    /////////////////////////////////////////////////////
    //
    // 隐藏方法，请调用方勿动
    //
    /////////////////////////////////////////////////////

    protected bool isHide = false;
    public bool IsHide
    {
        get
        {
            return this.isHide;
        }
        set
        {
            this.isHide = value;
            // Hiding drops every click subscriber before deactivating, so the next OpenView
            // subscribes afresh.
            if (value)
            {
                this.Event_OnClick = null;
            }
            this.gameObject.SetActive(!this.isHide);
        }
    }

    public void Dispose()
    {
        Destroy(this.gameObject);
    }

    GameObject ICellList.gameObject { get { return this.gameObject; } }
}
