/*
 * Shows one hero portrait in the hero selection list, with a team tag, an upgrade hint and a
 * selected marker. Clicks are reported with the hero's data. While enabled, it listens for
 * HeroModel updates and redraws only when the updated hero has the same id as its own. It
 * implements ICellList so HeadList can create, hide and dispose it through a CellList.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeadCell : MonoBehaviour,ICellList
{
    private HeroVo vo;
    public Image pic;
    public Image sel;
    public Image teamTag;
    public Text tipText;
    /// <summary>
    /// The selected state is kept here as well as on the marker, so that UpdateView can apply it
    /// again after the data changes.
    /// </summary>
    private bool selval = false;
    public event EventType<HeroVo> Event_OnClick;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnEnable()
    {
        Singleton<HeroModel>.Instance.Event_HeroUpdate += HeroUpdate;
        UpdateView();
    }

    private void OnDisable()
    {
        Singleton<HeroModel>.Instance.Event_HeroUpdate -= HeroUpdate;
    }

    private void OnDestroy()
    {
        Event_OnClick = null;
        vo = null;
    }

    private void HeroUpdate(HeroVo hvo)
    {
        if (hvo != null && vo != null && vo.id == hvo.id)
        {
            UpdateView();
        }
    }

    /// <summary>
    /// Heroes in team 1 get the tag_1 sprite, and any other positive team number gets tag_2. A team
    /// number of 0 or less hides the tag. The hint text prefers the star upgrade over talent
    /// points, so a hero that can do both shows only the star hint.
    /// </summary>
    public void UpdateView()
    {
        if (pic != null)
        {
            if (vo != null)
            {
                pic.sprite = Resources.Load("Home/Head/" + vo.basic.icon, typeof(Sprite)) as Sprite;
                pic.gameObject.SetActive(true);
                if (vo.teamNum > 0)
                {
                    teamTag.gameObject.SetActive(true);
                    if (vo.teamNum == 1)
                    {
                        teamTag.sprite = Resources.Load("Home/Head/tag_1", typeof(Sprite)) as Sprite;
                    }
                    else
                    {
                        teamTag.sprite = Resources.Load("Home/Head/tag_2", typeof(Sprite)) as Sprite;
                    }
                }
                else
                {
                    teamTag.gameObject.SetActive(false);
                }
                if (vo.CheckUpStar())
                {
                    tipText.text = "可升星";
                }
                else if (vo.talent.talentPoint > 0)
                {
                    tipText.text = "可升天赋";
                }
                else
                {
                    tipText.text = "";
                }
                // The selected marker is only applied when a hero is set; a cell with no hero
                // keeps whatever marker state it last had.
                sel.gameObject.SetActive(selval);
            }
            else
            {
                teamTag.gameObject.SetActive(false);
                pic.gameObject.SetActive(false);
                tipText.text = "";
            }
        }
    }

    public void SetSelect(bool value)
    {
        selval = value;
        if (sel != null)
            sel.gameObject.SetActive(value);
    }

    public void SetData(HeroVo data)
    {
        this.vo = data;
        UpdateView();
    }

    public HeroVo GetData()
    {
        return vo;
    }

    public void OnClick()
    {
        if (vo != null && Event_OnClick != null)
            Event_OnClick(vo);
    }

    /// <summary>
    /// Hiding the cell also clears every click subscriber, so whoever uses the cell again must
    /// subscribe again.
    /// </summary>
    protected bool isHide = false;
    public bool IsHide
    {
        get
        {
            return isHide;
        }
        set
        {
            isHide = value;
            if (value)
                Event_OnClick = null;
            gameObject.SetActive(!isHide);
        }
    }

    public void Dispose()
    {
        Destroy(gameObject);
    }

    GameObject ICellList.gameObject
    {
        get
        {
            return gameObject;
        }
    }
}
