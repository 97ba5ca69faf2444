/*
 * Picker panel that lists skills in columns by damage type and reports the chosen one. OpenView
 * rebuilds the cells from a list, adds a purchase cell to a column when SkillModel holds ids of
 * that type, and brings the panel to the front. While the panel is enabled, any SkillModel data
 * change rebuilds it from SkillModel.list. A click raises Event_OnSelectData with the skill and
 * hides the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;

public class SelectSkillView : MonoBehaviour
{
    public static SelectSkillView Instance;

    public GameObject grid1;
    public GameObject grid2;
    public GameObject grid3;
    public GameObject grid4;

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

    public event EventType<SkillVo> Event_OnSelectData;

    void OnEnable()
    {
        Singleton<SkillModel>.Instance.Event_DataChange += this.UpdateView;
    }

    void OnDisable()
    {
        // Subscribers are dropped on every disable, so callers subscribe again each time they open
        // the picker.
        this.Event_OnSelectData = null;
        Singleton<SkillModel>.Instance.Event_DataChange -= this.UpdateView;
    }

    void OnDestroy()
    {
        this.cellList.Dispose();
    }

    CellList<SelectSkillViewItem> cellList = new CellList<SelectSkillViewItem>(ResourceType.Forge, "SelectSkillViewItem");

    void UpdateView()
    {
        OpenView(Singleton<SkillModel>.Instance.list);
    }

    public void OpenView(List<SkillVo> dataList)
    {
        this.cellList.Clear();
        if (dataList == null)
        {
            return;
        }

        foreach (SkillVo info in dataList)
        {
            GameObject cell;
            // p goes to grid2, m to grid3, o to grid4, and any other damage type also to grid2.
            switch (info.damageType)
            {
                case DAMAGE_TYPE.p:
                    cell = this.grid2;
                    break;
                case DAMAGE_TYPE.m:
                    cell = this.grid3;
                    break;
                case DAMAGE_TYPE.o:
                    cell = this.grid4;
                    break;
                default:
                    cell = this.grid2;
                    break;
            }
            SelectSkillViewItem item = this.cellList.GetItem(cell);
            item.SetData(info);

            // The handler is added again on each rebuild; SelectSkillViewItem drops all click
            // subscribers when it is hidden.
            item.Event_OnClick += this.OnItemClick;
        }


        if(SkillModel.p_ids.Count > 0)
        {
            var item = this.cellList.GetItem(this.grid2);
            item.SetChallengeTip(DAMAGE_TYPE.p);         
        }

        if (SkillModel.m_ids.Count > 0)
        {
            var item = this.cellList.GetItem(this.grid3);
            item.SetChallengeTip(DAMAGE_TYPE.m);
        }

        // a_ids puts the purchase cell in the o column, grid4.
        if (SkillModel.a_ids.Count > 0)
        {
            var item = this.cellList.GetItem(this.grid4);
            item.SetChallengeTip(DAMAGE_TYPE.o);
        }
        // Moving to the last sibling draws the panel above the other children of its parent.
        this.gameObject.SetActive(true);
        this.gameObject.transform.SetAsLastSibling();
    }

    void CloseView()
    {
        this.gameObject.SetActive(false);
    }


    public void OnItemClick(SelectSkillViewItem item)
    {
        if (this.Event_OnSelectData != null)
        {
            this.Event_OnSelectData(item.GetData());
        }
        //技能只载入一次
        this.gameObject.SetActive(false);
    }
}
