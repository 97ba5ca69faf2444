/*
 * Shows the bag model's items in a fixed number of EquipCell slots. Awake builds model.cellNum
 * cells under grid. While the view is enabled it listens to Event_DataChange and redraws through
 * ReflashBag, and it unsubscribes on disable and destroy. OnResortGoods allows a sort at most once
 * every 2 seconds, sorting goods when grid is active and materials otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class BagView : MonoBehaviour
{
    /// <summary>
    /// Nulled in OnDestroy, so no handler may run after destruction.
    /// </summary>
    private BagModel model = Singleton<BagModel>.Instance;
	public GameObject grid;

	private EquipCell[] cellList;
    /// <summary>
    /// Realtime of the last accepted sort; 0 lets the first request through once more than 2
    /// seconds have passed.
    /// </summary>
    private float reSortTime=0;
    void Awake()
    {
        CreateCell();
    }

    void Update()
    {

    }

    void OnEnable()
    {
        // Redrawing right after subscribing picks up changes made while the view was disabled.
        model.Event_DataChange += ReflashBag;
        ReflashBag();
    }

    void OnDisable()
    {
        model.Event_DataChange -= ReflashBag;

    }

    void OnDestroy()
    {
        model.Event_DataChange -= ReflashBag;
        model = null;
        CleanCell();
    }


    void ReflashBag()
    {
        // Clearing first keeps stale items out of trailing slots, so 5 items in 20 cells leaves
        // cells 5 to 19 empty.
        for (int i = 0; i < cellList.Length; ++i)
        {
            cellList[i].SetData(null);
        }
        // Items past the cell count are not shown.
        for (int i = 0; i < model.list.Count && i < cellList.Length; ++i)
        {
            cellList[i].menuType = EquipTipsMenu.bag;
            cellList[i].SetData(model.list[i]);
        }
    }

    void CleanCell()
    {
        if (cellList == null)
        {
            return;
        }
        for (int i = 0; i < cellList.Length; ++i)
        {
            Destroy(cellList[i].gameObject);
        }
        cellList = null;
    }

    void CreateCell()
    {
        // Destroys any existing cells so a repeated call does not duplicate them.
        CleanCell();
        int num = model.cellNum;
        cellList = new EquipCell[num];
        for (var i = 0; i < num; ++i)
        {
            GameObject item = Singleton<ResourceManager>.Instance.Load(ResourceType.Bag, "EquipCell", grid);
			cellList[i] = item.transform.GetComponent<EquipCell>();
        }
    }

    public void OnResortGoods()
    {
        // Realtime ignores timeScale. If a sort was accepted at 9.0, a call at 10.5 is ignored.
        if (Time.realtimeSinceStartup - reSortTime > 2)
        {
            reSortTime = Time.realtimeSinceStartup;
            if (grid.activeInHierarchy)
            {
                Singleton<BagModel>.Instance.SortGoods();
            }
            else {
                Singleton<BagModel>.Instance.materialBag.SortMaterial();
            }
        }
    }

	public void OnClickHelp()
	{
        HelpTip.Instance.Show("仓库说明", "1.打造的装备领取后会自动存入仓库。\n2.点击装备图标可以查看详细信息。\n3.在详细信息界面中可进行镶嵌/取下宝石操作。\n4.在详细信息界面中可将装备锁定/解锁。\n5.装备锁定后不会被店铺出售，也不会被订购任务消耗。\n6.建议您将重要的装备锁定，可防止丢失。");
	}

}
