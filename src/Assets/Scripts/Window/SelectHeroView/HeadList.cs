/*
 * Builds the hero portrait list from HeroModel and tracks which hero is selected. Heroes in team 1
 * are put first, in team-position order, and all other heroes follow in model order. Each cell's
 * click goes to SelectData, which marks the matching cell and raises Event_DataSelect. While
 * enabled, the list is rebuilt on model data changes and single cells are redrawn when a hero
 * joins a team.
 */
using UnityEngine;

public class HeadList : MonoBehaviour
{
    private CellList<HeadCell> cellList = new CellList<HeadCell>(ResourceType.Head, "HeadCell");
    public GameObject layout;
    private HeroModel model = Singleton<HeroModel>.Instance;
    public event EventType<HeroVo> Event_DataSelect;
    /// <summary>
    /// The selection survives a rebuild: after each UpdateData, this hero is selected again if it
    /// is set.
    /// </summary>
    public HeroVo defaultSelect;
    // Use this for initialization
    void Awake()
    {
    }

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnEnable()
    {
        model.Event_HeroJoinTeam += UpdateHero;
        model.Event_DataChange += UpdateData;
        UpdateData();
    }

    private void OnDisable()
    {
        model.Event_HeroJoinTeam -= UpdateHero;
        model.Event_DataChange -= UpdateData;
    }

    private void OnDestroy()
    {
        cellList.Dispose();
    }


    /// <summary>
    /// Cells are matched to the hero by reference, so only the cell holding this exact object is
    /// marked. Subscribers are notified even when no cell matches.
    /// </summary>
    public void SelectData(HeroVo vo)
    {
        defaultSelect = vo;
        foreach (var obj in cellList.list)
        {
            if (obj.GetData() == vo)
            {
                obj.SetSelect(true);
            }
            else
            {
                obj.SetSelect(false);
            }
        }
        if (Event_DataSelect != null)
        {
            Event_DataSelect(vo);
        }
    }

    private void UpdateData()
    {
        cellList.Clear();
        // Team-1 heroes are stored by teamPos - 1, which assumes positions 1 to 3; any other
        // position falls outside this three-slot array.
        var tmplist = new HeroVo[3];
        for (int i = 0; i < model.list.Count; i++)
        {
            HeroVo data = model.list[i];

            if (data.teamNum == 1)
            {
                tmplist[data.teamPos - 1] = data;
            }
            else
            {
                var cell = cellList.CreateItem(layout);
                cell.Event_OnClick += SelectData;
                cell.SetData(data);
            }
        }
        // Walking from slot 2 down to 0 and moving each cell to the front leaves slot 0 first.
        // Example: positions 3, then 2, then 1 are each moved to the front, so the final order is
        // 1, 2, 3, followed by the other heroes.
        for (int i = 2; i >= 0; i--)
        {
            if (tmplist[i] != null)
            {
                var cell = cellList.CreateItem(layout);
                cell.Event_OnClick += SelectData;
                cell.SetData(tmplist[i]);
                cell.transform.SetAsFirstSibling();
            }
        }
        if (defaultSelect != null)
        {
            SelectData(defaultSelect);
        }
    }

    private void UpdateHero(HeroVo vo)
    {
        foreach (var obj in cellList.list)
        {
            if (obj.GetData() == vo)
            {
                obj.UpdateView();
            }
        }
    }


}
