/*
 * One hero row in the selection list. SetData fills the head cell, the name and the level, and
 * clicking raises Event_SelectItem with the stored hero.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectHeroItem : MonoBehaviour, ICellList
{
    public Text nameTxt;
    public Text msg;
    public HeadCell headCell;

    private HeroVo vo;

    public event EventType<HeroVo> Event_SelectItem;

    protected bool isHide = false;

    private void OnDestroy()
    {
        Event_SelectItem = null;
        vo = null;
    }

    /// <summary>
    /// _vo must be non-null because vo.basic is read directly.
    /// </summary>
    public void SetData(HeroVo _vo)
    {
        vo = _vo;
        headCell.SetData(vo);
        nameTxt.text = vo.basic.name;
        msg.text = "Lv." + vo.level;
    }

    public void Onclick()
    {
        if (Event_SelectItem != null)
        {
            Event_SelectItem(vo);
        }
    }

    public bool IsHide
    {
        get { return isHide; }
        set
        {
            isHide = value;

            //释放
            if (value)
            {
                Event_SelectItem = null;
            }

            gameObject.SetActive(!isHide);
        }
    }

    //销毁
    public void Dispose()
    {
        // The head cell's object is destroyed explicitly before the row itself.
        Destroy(headCell.gameObject);
        Destroy(gameObject);
    }

}
