/*
 * Shows a panel for the forge building: it mirrors IdentifyModel's list into IdentifyItem cells
 * and titles the panel with the building's name and level from ForgeModel. While enabled, it
 * refreshes on changes from either model, but ForgeModel changes count only for the forge type.
 * The upgrade button asks for confirmation through Alert before calling UpdateBuilding.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IdentifyView : MonoBehaviour
{
	public GameObject box;
	public Text titleText;
    BUILDING_TYPE viewType = BUILDING_TYPE.forge;
    /// <summary>
    /// Cells are kept and reused across refreshes; surplus ones are hidden rather than destroyed.
    /// </summary>
    List<IdentifyItem> cellList = new List<IdentifyItem>();
    IdentifyModel model = Singleton<IdentifyModel>.Instance;


    void Awake()
    {
		titleText.text = "工作台 Lv.0";
    }

    void OnEnable()
    {
        this.model.Event_DataChange += this.UpdateView;
        Singleton<ForgeModel>.Instance.Event_DataChange += this.ListChange;
		// Refreshes at once, since model changes made while the panel was disabled were not
		// received.
		this.UpdateView();
	}

    void OnDisable()
    {
        this.model.Event_DataChange -= this.UpdateView;
        Singleton<ForgeModel>.Instance.Event_DataChange -= this.ListChange;
    }

    void ListChange(BUILDING_TYPE type)
    {
        if (type == viewType)
        {
            UpdateView();
        }
    }

    void CleanList()
    {
        foreach (var v in cellList)
        {
            v.gameObject.SetActive(false);
        }
    }

    void UpdateView()
    {
        CleanList();
        for (int i = 0; i < model.list.Count; i++)
        {
            // Grows the pool only when needed, e.g. three cells and five entries create two new
            // cells.
            if (cellList.Count <= i)
            {
                IdentifyItem v = CreateCell();
                cellList.Add(v);
            }
            this.cellList[i].gameObject.SetActive(true);
            this.cellList[i].SetData(model.list[i]);
        }
        BuildingVo bVo = Singleton<ForgeModel>.Instance.Building(viewType);
        // With no building data, the title keeps its previous text.
        if (bVo != null)
        {
            this.titleText.text = bVo.name + "Lv." + bVo.lev.ToString();
        }
    }


    IdentifyItem CreateCell()
    {
        return Singleton<ResourceManager>.Instance.Load(ResourceType.Forge, "IdentifyItem", box).transform.GetComponent<IdentifyItem>();
    }


    public void OnClickUpLevel()
    {
        BuildingVo bVo = Singleton<ForgeModel>.Instance.Building(viewType);
        if (bVo != null)
        {
            if (bVo.nextLvData == null)
            {
                Alert.Instance.Show("已经满级！", "确定", null);
            }
            else
            {
                // The upgrade request is sent only if the player confirms the dialog.
                Alert.Instance.Event_OnClickOk += delegate
                {
                    Singleton<ForgeModel>.Instance.UpdateBuilding(viewType);
                };
                Alert.Instance.Show("需要" + bVo.nextLvData.gold + "金币升级，确定升级吗？", "确定", "取消");
            }


        }
    }
}
