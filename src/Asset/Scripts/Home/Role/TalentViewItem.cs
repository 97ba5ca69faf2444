/*
 * Shows one talent row: its icon, its name and description, a lock background when the talent is
 * not active, and an upgrade button. SetData works out whether an upgrade is possible.
 * SetOpenState then adds the hero-level lock over that result, so SetData must run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class TalentViewItem : MonoBehaviour,ICellList
{
    TalentVo vo;

    public Image pic;
    public Text msgText;
    public Button btn;
    public GameObject lockbg;
    public Text openText;
    bool canUp;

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
        Event_OnClick = null;
        vo = null;
    }
    public event EventType<TalentViewItem> Event_OnClick;


    private void UpdateView()
    {
        if (vo != null && vo.data != null)
        {
            pic.sprite = Resources.Load("Skill/Icon/" + vo.data.icon, typeof(Sprite)) as Sprite;


            string str = "";
            // Level 0 means not yet activated: the text turns white and the lock background shows.
            // Any higher level turns the text green.
            if (vo.level == 0)
            {
                //未激活
                msgText.color = Color.white;
                str = "(未激活)";
                lockbg.SetActive(true);
            }
            else
            {
                msgText.color = Color.green;
                lockbg.SetActive(false);
            }
            msgText.text = vo.data.name + str + "\n" + vo.data.describe;

            //是否有升级选项
            if (vo.level == 0 || vo.data.nextid > 0)
            {
                canUp = true;
                btn.gameObject.SetActive(true);
            }
            else
            {
                canUp = false;
                btn.gameObject.SetActive(false);
            }
        }
    }

    public void SetData(TalentVo data)
    {
        vo = data;
        UpdateView();
    }

    /// <summary>
    /// A positive level shows the required level and hides the button whatever canUp says. A level
    /// of 0 brings the button back only if canUp is true.
    /// </summary>
    public void SetOpenState(int level)
    {
        if (level > 0)
        {
            openText.text = level + "级开启";
            openText.gameObject.SetActive(true);
            btn.gameObject.SetActive(false);
        }
        else
        {
            openText.gameObject.SetActive(false);
            btn.gameObject.SetActive(canUp);
        }
    }
    public TalentVo GetData()
    {
        return vo;
    }
    public void OnClick()
    {
        if (Event_OnClick != null)
        {
            Event_OnClick(this);
        }
    }

    protected bool isHide = false;
    public bool IsHide
    {
        get
        {
            return isHide;
        }
        // Hiding clears all click listeners, so an item hidden and shown again does not keep
        // handlers from an earlier list.
        set
        {
            isHide = value;
            if (value)
            {
                Event_OnClick = null;
            }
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
