/*
 * Picker panel that lists goods in grid1 and reports the chosen one through Event_OnSelectData,
 * which OnDisable clears.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;

public class SelectEquipView : MonoBehaviour
{
    public static SelectEquipView Instance;

    public GameObject tabHead;
    public Toggle tab1;

    public GameObject grid1;
    public GameObject grid2;
    public GameObject grid3;
    public GameObject grid4;
    public GameObject grid5;
    public GameObject grid6;



    bool isOpen = false;
    void Awake()
    {
    }

    public event EventType<GoodsVo> Event_OnSelectData;

    void OnDisable()
    {
        this.Event_OnSelectData = null;
    }

    void OnDestroy()
    {
        this.cellList.Dispose();
    }


    CellList<SelectEquipItem> cellList = new CellList<SelectEquipItem>(ResourceType.Forge, "SelectEquipItem");

    /// <summary>
    /// 打开窗口
    /// </summary>
    /// <param name="dataList">装备数据</param>
    public void OpenView(List<GoodsVo> dataList)
    {
        this.isOpen = true;

        this.cellList.Clear();

        // Items are requested from the last list element to the first; dataList must not be null.
        for (int i = dataList.Count - 1; i >= 0; i--)
        {
            SelectEquipItem item = this.cellList.GetItem(this.grid1);
            item.SetData(dataList[i]);
            item.Event_OnClick += this.OnItemClick;
        }

        // Moving to the last sibling draws the panel above the other children of its parent.
        this.gameObject.SetActive(true);
        this.gameObject.transform.SetAsLastSibling();
    }

    public void OnItemClick(SelectEquipItem item)
    {
        // Cleared before the event, so a handler that calls OpenView again sets isOpen back to
        // true and keeps the panel open; otherwise it closes.
        this.isOpen = false;

        if (this.Event_OnSelectData != null)
        {
            this.Event_OnSelectData(item.GetData());
        }

        if (!isOpen)
        {
            this.gameObject.SetActive(false);
        }
    }
}
