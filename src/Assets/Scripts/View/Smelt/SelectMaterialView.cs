/*
 * Picker panel that fills grid1 with material rows and, on a click, reports the row's MaterialVo
 * through Event_OnSelectData and hides itself.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;

public class SelectMaterialView : MonoBehaviour
{
    public static SelectMaterialView Instance;

    public GameObject grid1;

    void Awake()
    {
    }

    public event EventType<MaterialVo> Event_OnSelectData;

    void OnDisable()
    {
        // Subscribers are dropped on every disable, so each caller subscribes again after opening.
        this.Event_OnSelectData = null;
    }

    void OnDestroy()
    {
        this.cellList.Dispose();
    }

    CellList<SelectMaterialItem> cellList = new CellList<SelectMaterialItem>(ResourceType.Forge, "SelectMaterialItem");

    /// <summary>
    /// 打开窗口
    /// </summary>
    /// <param name="dataList">材料数据</param>
    public void OpenView(List<MaterialVo> dataList)
    {
        this.cellList.Clear();

        // Rows are requested from the last element to the first; dataList must not be null.
        for (int i = dataList.Count - 1; i >= 0; i--)
        {
            SelectMaterialItem item = this.cellList.GetItem(this.grid1);
            item.SetData(dataList[i]);
            item.Event_OnClick += this.OnItemClick;
        }

        this.gameObject.SetActive(true);
        this.gameObject.transform.SetAsLastSibling();

    }

    public void OnItemClick(SelectMaterialItem item)
    {
        if (this.Event_OnSelectData != null)
        {
            this.Event_OnSelectData(item.GetData());
        }

        // The panel closes after every selection, even when a handler has reopened it through
        // OpenView.
        this.gameObject.SetActive(false);

    }
}
