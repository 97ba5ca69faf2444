/*
 * One prize cell in the badge box result panel. SetData stores a BadgeBoxVo and chooses the icon
 * by reward type: badge rewards load from "Home/Badge/" by bid, and every other type loads from
 * "Goods/" by mid. The message text is vo.msg in both cases. IsHide and Dispose serve CellList.
 */
using UnityEngine;
using UnityEngine.UI;

public class BadgeBoxOpenItem : MonoBehaviour, ICellList
{
    private BadgeBoxVo vo;
    public Image color;
    public Image pic;
    public Text msgText;

    protected bool isHide = false;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }



    void OnDestroy()
    {
        vo = null;

    }

    /// <summary>
    /// 更新界面
    /// </summary>
    private void UpdateView()
    {
        if (vo != null)
        {
            // UpdateView assumes vo.basic is set and will throw if it is null.
            if (vo.basic.type == BoxRewardType.badge)
            {
                // For example, a badge with bid 12 loads "Home/Badge/12", while goods with mid 12
                // load "Goods/12".
                pic.sprite = Resources.Load("Home/Badge/" + vo.basic.bid, typeof(Sprite)) as Sprite;
                msgText.text = vo.msg;
            }
            else
            {
                pic.sprite = Resources.Load("Goods/" + vo.basic.mid, typeof(Sprite)) as Sprite;
                msgText.text = vo.msg;
            }
      
        }
    }

    public void SetData(BadgeBoxVo data)
    {
        vo = data;
        UpdateView();
    }

    public BadgeBoxVo GetData()
    {
        return vo;
    }

    public void OnClick()
    {

    }

    public bool IsHide
    {
        get { return isHide; }
        set
        {
            isHide = value;
            gameObject.SetActive(!isHide);
        }
    }
    //销毁
    public void Dispose()
    {
        Destroy(gameObject);
    }
}
