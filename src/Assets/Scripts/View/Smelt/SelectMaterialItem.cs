/*
 * One material row: SetData shows the material cell, coloured name and count, plus a description
 * for gems, and OnSelectClick raises Event_OnClick for the owning view.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;

public class SelectMaterialItem : MonoBehaviour, ICellList
{
    public Text nameTxt;
    public Text msg;
    public CellShow cellShow;

    MaterialVo vo;

    /// <summary>
    /// Raised by OnSelectClick with this row; SelectMaterialView subscribes in OpenView.
    /// </summary>
    public event EventType<SelectMaterialItem> Event_OnClick;
    void OnDestroy()
    {
        this.Event_OnClick = null;
        this.vo = null;
    }

    /// <summary>
    /// 设置物品参数
    /// </summary>
    /// <param name="_vo">材料数据</param>
    public void SetData(MaterialVo _vo)
    {
        // _vo and its basic data must not be null, since both are read below.
        this.vo = _vo;

        this.cellShow.SetData(vo);

        this.nameTxt.text = "<color=" + ColorUtil.GetColorStr(vo.basic.color) + ">" + vo.basic.name + "</color>";
        this.msg.text = "数量：" + vo.num;

        // Gem materials look up their gem data by basic_id and add its description on a new line
        // below the count.
        if (vo.basic.type == MaterialType.gem)
        {
            GemBasic gemBasic = Singleton<Data_Gem>.Instance.Get(vo.basic.basic_id);
            this.msg.text += "\n" + gemBasic.Describe();
        }
    }

    public MaterialVo GetData()
    {
        return this.vo;
    }

    public void OnSelectClick()
    {
        if (this.Event_OnClick != null)
        {
            this.Event_OnClick(this);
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
            // Hiding drops every click subscriber before the row is deactivated.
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
