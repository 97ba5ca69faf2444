/*
 * Lists the badges a box can yield. OpenView fetches the preview list for the id and rebuilds
 * BadgeViewItem cells under grid1 in preview mode. Each cell is tagged from BadgeModel.CheckBadge,
 * and the panel is then shown on top. The item list is disposed on destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BoxPreview : MonoBehaviour
{
    private CellList<BadgeViewItem> cellList = new CellList<BadgeViewItem>(ResourceType.Forge, "BadgeViewItem");
	public GameObject grid1;

    private int boxid;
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

    }

    void OnDisable()
    {
      
    }

    void OnDestroy()
    {
        cellList.Dispose();
    }

    public void OpenView(int boxid)
    {
        this.boxid = boxid;
        List<BadgeVo> list = BadgeBoxModel.Preview(boxid);
        // Cells are cleared before the null check, so a null list leaves an empty grid and
        // visibility unchanged.
        cellList.Clear();
        if (list == null)
        {
            return;
        }
        foreach (BadgeVo vo in list)
		{
			BadgeViewItem cell = cellList.CreateItem(grid1);
			cell.SetData(vo);
			cell.SetToPreview();
            cell.SetTag(Singleton<BadgeModel>.Instance.CheckBadge(vo.id));
		}
        gameObject.SetActive(true);
        // Last sibling draws above the other children of the parent.
        gameObject.transform.SetAsLastSibling();
    }

    public void CloseView()
    {
        gameObject.SetActive(false);
    }

}
