/*
 * A grid of artifacts. It has one unlocked cell for each ArtifactVo in ArtifactModel.list, then
 * one locked cell for making a new artifact when nextId is above 0, and a text showing the crystal
 * count. Any model data change rebuilds the whole grid. A currency change rewrites only the text.
 * cellList creates and owns the cells and is disposed with the view.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


public class ArtifactView : MonoBehaviour
{
    public GameObject grid1;
    public Text mTxt;
    CellList<ArtifactViewItem> cellList = new CellList<ArtifactViewItem>(ResourceType.Forge, "ArtifactViewItem");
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
        Singleton<ArtifactModel>.Instance.Event_DataChange += UpdateView;
        Currency.Event_DataChange += GoldChange;
        // Refresh at once on enable, because changes made while the view was disabled were never
        // observed.
        UpdateView();
    }

    void OnDisable()
    {
        Singleton<ArtifactModel>.Instance.Event_DataChange -= UpdateView;
        Currency.Event_DataChange -= GoldChange;
    }

    void OnDestroy()
    {
        cellList.Dispose();
    }

    private void GoldChange()
    {
        mTxt.text = "神器水晶 " + Currency.pieces;
    }

    /// <summary>
    /// 更新界面
    /// </summary>
    private void UpdateView()
    {
        List<ArtifactVo> list = Singleton<ArtifactModel>.Instance.list;
        // Clearing comes before the null check, so a null list leaves an empty grid.
        cellList.Clear();
        if (list == null)
        {
            return;
        }
        foreach(ArtifactVo item in list)
        {
            ArtifactViewItem obj = cellList.CreateItem(grid1);
            obj.SetData(item);
            obj.SetOpen(true);
        }
        // The locked slot is added last and gets no SetData, so its vo stays null and only
        // SetOpen(false) configures it.
        if (Singleton<ArtifactModel>.Instance.nextId > 0)
        {
            ArtifactViewItem obj = cellList.CreateItem(grid1);
            obj.SetOpen(false);
        }

        // Rebuilds also refresh the crystal text, because GoldChange otherwise runs only on
        // currency events.
        GoldChange();
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    private void CloseView()
    {
        gameObject.SetActive(false);
    }
    /// <summary>
    /// 点击神器说明
    /// </summary>
    public void OnClickHelp()
    {
        HelpTip.Instance.Show("神器说明", "1.神器拥有强大的属性，并且神器的属性为全部英雄共享，每个英雄都可获得全部神器的属性。\n2.每个神器都有一个特殊的百分比属性，只有对应职业的英雄才能获得该属性。\n3.制造和升级神器都需要消耗神器水晶（在店铺出售橙色装备可获得神器水晶）。\n4.每次制造神器都会随机获得一个神器，神器数量越多，制造新神器需要的碎片数量也会提高。");
    }
}
