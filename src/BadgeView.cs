/*
 * Lists every badge from the badge model as BadgeViewItem cells under grid1, and shows the
 * material count for BadgeModel.MID in mTxt. While the panel is enabled it follows the badge model
 * and the material bag. A badge change rebuilds the grid, and a material change refreshes only the
 * text. OpenSelectView reuses the panel as a picker: it shows a supplied list in select mode and
 * passes the clicked badge to Event_OnSelectData before closing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BadgeView : MonoBehaviour
{
    public GameObject grid1;
	private CellList<BadgeViewItem> cellList = new CellList<BadgeViewItem>(ResourceType.Forge, "BadgeViewItem");
	public Text mTxt;
    bool forSelect;
    public event EventType<BadgeVo> Event_OnSelectData;
    void Awake()
	{

	}

    void Start()
    {

    }

    void Update()
    {

    }

    void OnEnable()
    {
        Singleton<BadgeModel>.Instance.Event_DataChange += DataChange;
        Singleton<BagModel>.Instance.materialBag.Event_DataChange += MaterialChange;
        DataChange();
    }

    void OnDisable()
    {
        Singleton<BadgeModel>.Instance.Event_DataChange -= DataChange;
        Singleton<BagModel>.Instance.materialBag.Event_DataChange -= MaterialChange;
        Event_OnSelectData = null;
        // Clearing the picker subscribers and the select flag here means the next plain activation
        // shows the normal view mode.
        forSelect = false;
    }

    void OnDestroy()
    {
        cellList.Dispose();
    }


    void DataChange()
    {
        UpdateView(Singleton<BadgeModel>.Instance.list);
    }

    void MaterialChange()
    {
        mTxt.text = "徽章碎片 " + Singleton<BagModel>.Instance.materialBag.GetMaterialCount(BadgeModel.MID);
    }

    void UpdateView(List<BadgeVo> dataList)
    {
        cellList.Clear();
        if (dataList == null)
        {
            return;
        }
		foreach (BadgeVo vo in dataList)
		{
			BadgeViewItem cell = cellList.CreateItem(grid1);
			cell.SetData(vo,forSelect);
			cell.SetOpen(true);
			cell.Event_OnClick += SelectItem;
            cell.menuType = BadgeTipsMenu.view;
		}
		MaterialChange();
    }

    void CloseView()
    {
        gameObject.SetActive(false);
    }

	public void OnClickHelp()
	{
        HelpTip.Instance.Show("徽章说明", "1.通关任务获得徽章宝箱钥匙。\n2.打开徽章宝箱有概率获得徽章。\n3.获得徽章后，可在英雄界面，点击空的徽章格子选择徽章装备。\n4.在英雄界面点击非空的徽章格子可选择卸下徽章或者升级徽章。\n5.每个徽章同时只能给一个英雄装备使用。");
	}

    public void OpenSelectView(List<BadgeVo> list)
    {
        if (list != null)
        {
            // This is set before activation so the rebuild that OnEnable triggers also uses select
            // mode; UpdateView then replaces the model's list with the supplied one.
            forSelect = true;
            gameObject.SetActive(true);
            gameObject.transform.SetAsLastSibling();
            UpdateView(list);
        }
    }

    void SelectItem(BadgeViewItem item)
    {
        if (Event_OnSelectData != null)
            Event_OnSelectData(item.GetData());
        // The event is raised before hiding because disabling runs OnDisable, which drops all
        // subscribers.
        gameObject.SetActive(false);
    }
}
