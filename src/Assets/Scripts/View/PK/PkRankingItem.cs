/*
 * One ranking row: SetData fills the place, nickname and coloured rank-level text from a
 * RankingVo, and IsHide and Dispose let the owning CellList hide or destroy the row.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;

public class PkRankingItem : MonoBehaviour, ICellList
{
    public Text tIndex;
    public Text tLevel;
    public Text tNickname;
    RankingVo vo;
    public void SetData(RankingVo _vo)
    {
        vo = _vo;
        if(vo != null)
        {
            // The row whose nickname equals the local Config.username is drawn in bold red, with a
            // fixed label in place of its place number.
            if (vo.nickname == Config.username)
            {
                this.tIndex.text = "<b><color='#FF0000'>我</color></b>";
                this.tNickname.text = "<b><color='#FF0000'>" + vo.nickname + "</color></b>";
            } else {
                this.tIndex.text = vo.index.ToString();
                this.tNickname.text = vo.nickname;
            }
            // Rank colour comes from ColorUtil.PkLvColor and the rank name from Data_PkLevel, both
            // keyed by vo.level.
            this.tLevel.text = "<color='" + ColorUtil.PkLvColor(vo.level) + "'><b>" + Singleton<Data_PkLevel>.Instance.Get(vo.level) + "</b></color>";
        }
    }

    /////////////////////////////////////////////////////
    //
    // 隐藏方法，请调用方勿动
    //
    /////////////////////////////////////////////////////

    protected bool isHide = false;
    public bool IsHide
    {
        get
        {
            return isHide;
        }
        set
        {
            this.isHide = value;
            // Hiding deactivates the GameObject; showing reactivates it.
            this.gameObject.SetActive(!this.isHide);
        }
    }
    public void Dispose()
    {
        Destroy(this.gameObject);
    }
    GameObject ICellList.gameObject { get { return this.gameObject; } }

}
