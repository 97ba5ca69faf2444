/*
 * Lists the player's skills from SkillModel in three grids chosen by damage type. The list is
 * rebuilt whenever the model raises its change event while the view is enabled. After the skills,
 * each grid whose matching id list in SkillModel is non-empty gets a purchase tip item. A help
 * button shows a fixed explanatory text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SkillView : MonoBehaviour
{
    public GameObject grid1;
    public GameObject grid2;
    public GameObject grid3;
    CellList<SkillViewItem> cellList = new CellList<SkillViewItem>(ResourceType.Forge, "SkillViewItem");
    SkillModel model = Singleton<SkillModel>.Instance;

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
        // The subscription is removed in OnDisable, so a hidden view does not rebuild on model
        // changes.
        model.Event_DataChange += UpdateView;
        UpdateView();
    }

    void OnDisable()
    {
        model.Event_DataChange -= UpdateView;
    }

    void OnDestroy()
    {
        cellList.Dispose();
    }

    void UpdateView()
    {
        List<SkillVo> list = model.list;
        cellList.Clear();
        if (list == null) { return; }

        foreach (SkillVo s in list)
        {
            GameObject go;
            switch (s.damageType)
            {
                case DAMAGE_TYPE.p: go = grid1; break;
                case DAMAGE_TYPE.m: go = grid2; break;
                case DAMAGE_TYPE.o: go = grid3; break;
                // Damage types outside the three cases fall back to the first grid.
                default: go = grid1; break;
            }
            SkillViewItem item = cellList.GetItem(go);
            item.SetData(s);
        }
        // The third grid is paired with a_ids and DAMAGE_TYPE.o, matching the SkillPrice_A and
        // BuySkill_A branch in SkillViewItem.
        if (SkillModel.p_ids.Count > 0) { cellList.GetItem(grid1).SetChallengeTip(DAMAGE_TYPE.p); }
        if (SkillModel.m_ids.Count > 0) { cellList.GetItem(grid2).SetChallengeTip(DAMAGE_TYPE.m); }
        if (SkillModel.a_ids.Count > 0) { cellList.GetItem(grid3).SetChallengeTip(DAMAGE_TYPE.o); }

        gameObject.SetActive(true);
    }

    void CloseView()
    {
        gameObject.SetActive(false);
    }

    public void OnClickHelp()
    {
        HelpTip.Instance.Show("技能说明", "1.购买、升级技能需要消耗金币。\n2.在英雄界面点击技能格子可以装备上技能。\n3.在英雄界面点击已经装备的技能可以卸下技能。\n4.战斗中英雄会随机施放已装备的技能(空的技能格默认是普通攻击)。\n5.每个技能同时只能给一个英雄使用。");
    }
}
