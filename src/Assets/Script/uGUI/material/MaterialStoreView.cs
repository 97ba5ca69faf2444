/*
 * Lists every material in the bag's material store as StuffCells in grid. The list is rebuilt on
 * enable and on each data change, and the cells are disposed with the view.
 */
using UnityEngine;

public class MaterialStoreView : MonoBehaviour {

	public GameObject grid;
	
	private CellList<StuffCell> cellList = new CellList<StuffCell>(ResourceType.Bag, "StuffCell");
	
	/// <summary>
	/// Read during field initialization, so BagModel must exist when this component is created.
	/// </summary>
	private MaterialBag model = Singleton<BagModel>.Instance.materialBag;

	void Start () {
		
	}
	
	void Update () {
	
	}
	void OnEnable()
	{
		model.Event_DataChange += DataChangeEvent;
		DataChangeEvent();
	}
	
	void OnDisable()
	{
		model.Event_DataChange -= DataChangeEvent;
		
	}
	
	void OnDestroy()
	{
		cellList.Dispose();
	}
	
	private void DataChangeEvent()
	{
		ReflashBag();
	}
	
	private void ReflashBag()
	{
		cellList.Clear();
		foreach(MaterialVo data in model.list)
		{
			cellList.GetItem(grid).SetData(data);
		}
	}





}
