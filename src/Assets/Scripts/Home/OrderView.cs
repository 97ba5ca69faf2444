/*
 * Shows the order building's panel: one OrderItem row per order in OrderModel.list, with the
 * building's name as the title, plus the building upgrade action. While enabled, it rebuilds the
 * whole list on any OrderModel data change and on ForgeModel changes for the order building. It
 * removes both handlers on disable, and on destroy it disposes the rows.
 */
using UnityEngine;
using UnityEngine.UI;

public class OrderView : MonoBehaviour
{
    private BUILDING_TYPE viewType = BUILDING_TYPE.order;
    private CellList<OrderItem> cellList = new CellList<OrderItem>(ResourceType.Forge, "OrderItem");
    private OrderModel model = Singleton<OrderModel>.Instance;
    public GameObject itemBox;
    public Text timeText;
    public Text titleText;
    public BuildingUpLevel upWin;
    // Use this for initialization
    void Awake()
    {
        // Placeholder title; UpdateView replaces it with the building's name when ForgeModel
        // returns the building.
        titleText.text = "工作台 Lv.0";
        timeText.text = "";
    }

    /// <summary>
    /// Enabling the panel also advances step 1 of the order guide when that guide is active.
    /// </summary>
    private void OnEnable()
    {
        model.Event_DataChange += UpdateView;
        Singleton<ForgeModel>.Instance.Event_DataChange += ListChange;
        UpdateView();
        GuideHelps(1);
    }

    private void OnDisable()
    {
        model.Event_DataChange -= UpdateView;
        Singleton<ForgeModel>.Instance.Event_DataChange -= ListChange;
    }

    private void OnDestroy()
    {
        cellList.Dispose();
    }

    private void ListChange(BUILDING_TYPE type)
    {
        if (type == viewType)
            UpdateView();
    }

    /// <summary>
    /// Every refresh clears all rows and creates new ones in model.list order rather than updating
    /// rows in place.
    /// </summary>
    private void UpdateView()
    {
        cellList.Clear();
        foreach (var vo in model.list)
        {
            var item = cellList.CreateItem(itemBox);
            item.SetData(vo);
        }
        var data = Singleton<ForgeModel>.Instance.Building(viewType);
        if (data != null)
        {
            titleText.text = data.name;
        }
    }

    /// <summary>
    /// A null nextLvData means there is no next level, and the player is told the building is at
    /// max level. Otherwise the upgrade window shows the next level's data and upgrades the order
    /// building on confirm.
    /// </summary>
    public void OnClickUpLevel()
    {
        var data = Singleton<ForgeModel>.Instance.Building(viewType);
        if (data != null)
        {
            if(data.nextLvData == null)
            {
                Alert.Instance.Show("已经满级！", "确定", null);
            }
            else
            {
                upWin.Event_OnClickOk += () =>
                {
                    Singleton<ForgeModel>.Instance.UpdateBuilding(viewType);
                };
                upWin.Show(data.nextLvData);
            }
        }
    }
    private void GuideHelps(int step)
    {
        if (!Singleton<StoryModel>.Instance.IsGuiding(GUIDE_TYPE.orderGuide)) return;
        Singleton<StoryModel>.Instance.FinishStep(step);
    }
}
