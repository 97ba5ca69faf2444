/*
 * Shows the arena ranking as a list of rows built from the ranking cached in PkModel. It redraws
 * when the view is enabled and whenever the server raises its ranking-list event; rows are
 * PkRankingItem prefabs from a CellList placed under grid1.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;

public class PkRanking : MonoBehaviour
{
    public Text msg;
    public GameObject grid1;

    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnEnable()
    {
        Server.Instance.Event_RANKING_LIST += this.UpdateView;

        // Draws at once from whatever ranking is already cached, before any new server event
        // arrives.
        this.UpdateView();
    }

    void OnDisable()
    {
        Server.Instance.Event_RANKING_LIST -= this.UpdateView;
    }

    void OnDestroy()
    {
        this.cellList.Dispose();
    }

    CellList<PkRankingItem> cellList = new CellList<PkRankingItem>(ResourceType.UI, "PkRankingItem");

    public void UpdateView()
    {
        List<RankingVo> list = Singleton<PkModel>.Instance.ranking_list;

        cellList.Clear();
        // With no cached list the rows stay cleared and msg keeps its earlier text.
        if (list == null) {
            return;
        }
        foreach (RankingVo info in list) {
            cellList.CreateItem(this.grid1).SetData(info);
        }

        msg.text = "上次刷新时间 " + TimerModel.ToTime(Singleton<PkModel>.Instance.ranking_flashtime);
    }

    public void OnClickClose()
    {
        this.gameObject.SetActive(false);
    }
}
