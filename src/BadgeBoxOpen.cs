/*
 * A panel that lists the prizes of an opened badge box. OpenView rebuilds one BadgeBoxOpenItem per
 * entry in BadgeBoxModel.prizelist, then shows the panel on top. CloseView only hides it, and the
 * cells stay until the next OpenView clears them or the panel is destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


public class BadgeBoxOpen : MonoBehaviour
{
    public GameObject grid1;
    CellList<BadgeBoxOpenItem> cellList = new CellList<BadgeBoxOpenItem>(ResourceType.Forge, "BadgeBoxOpenItem");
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

    /// <summary>
    /// 更新界面
    /// </summary>
    public void OpenView()
    {
        List<BadgeBoxVo> list = Singleton<BadgeBoxModel>.Instance.prizelist;
        // Old cells are cleared first. A null list then returns without activating the panel,
        // which leaves its visibility unchanged.
        cellList.Clear();
        if (list == null)
        {
            return;
        }
        foreach (BadgeBoxVo item in list)
        {
            BadgeBoxOpenItem obj = cellList.CreateItem(grid1);
            obj.SetData(item);

        }

        gameObject.SetActive(true);
        // Moving the panel to the last sibling makes Unity UI draw it above its sibling panels.
        gameObject.transform.SetAsLastSibling();
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    public void CloseView()
    {
        gameObject.SetActive(false);
    }
}
