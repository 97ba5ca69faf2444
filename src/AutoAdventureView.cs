/*
 * Lists one AutoMapItem per entry of AutoAdventureModel.list under mapItemLayout1 and rebuilds the
 * whole list whenever the model raises Event_DataChange while the view is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoAdventureView : MonoBehaviour
{
    
    public GameObject mapItemLayout1;

    private void Awake()
    {
         
    }

    // Use this for initialization
    void Start()
    {
	
    }

    // Update is called once per frame
    void Update()
    {
	
    }

    private void OnEnable()
    {
        model.Event_DataChange += UpdateView;
        UpdateView();
    }

    private void OnDisable()
    {
        model.Event_DataChange -= UpdateView;
    }

    private void OnDestroy()
    {
        cellList.Dispose();
    }

    /// <summary>
    /// Items are created from the battle resources under the name AutoMapItem.
    /// </summary>
    CellList<AutoMapItem> cellList = new CellList<AutoMapItem>(ResourceType.Battle, "AutoMapItem");
    AutoAdventureModel model = Singleton<AutoAdventureModel>.Instance;

    private void UpdateView()
    {
        // The list is cleared first, so each change redraws from scratch instead of adding to the
        // old items.
        cellList.Clear();
        foreach(AutoAdventureVo vo in model.list)
        {
            AutoMapItem item = cellList.CreateItem(mapItemLayout1);
            item.SetData(vo);
        }
    }
}
