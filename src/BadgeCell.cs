/*
 * Displays one badge slot. SetData stores a BadgeVo, redraws the slot and toggles the add icon.
 * UpdateView shows the sprite loaded by badge id, or the name text when the slot is empty.
 * SetState toggles the lock overlay. OnClick either shows an alert for a locked slot or opens
 * badge tips and then raises Event_OnClick. Start also redraws, so data set earlier is drawn.
 */
using UnityEngine;
using UnityEngine.UI;

public class BadgeCell : MonoBehaviour
{
    public BadgeTipsMenu menuType;
    private BadgeVo vo;
    public Image pic;
    public Image addpic;
    public Text nameTip;
    public Image lockpic;
    public int myState;
    public int index;
    public UIEffect UI_Effect;
	/// <summary>
	/// Raised only from OnClick on unlocked cells, and cleared in OnDestroy so subscribers are
	/// released.
	/// </summary>
	public event EventType<BadgeCell> Event_OnClick;

    void Start()
    {
        UpdateView();
    }

    void Update()
    {

    }

	void OnDestroy()
	{
        Event_OnClick = null;
        vo = null;
	}

	public void UpdateView()
	{
        // Without pic the whole refresh is skipped; nameTip and UI_Effect must be assigned
        // whenever pic is.
        if (pic != null)
        {
            if (vo != null)
            {
                pic.sprite = Resources.Load("Home/Badge/" + vo.id, typeof(Sprite)) as Sprite;
                pic.gameObject.SetActive(true);
				nameTip.gameObject.SetActive(false);
                // Color index is quality plus 2, so quality 1 gives 3; the empty branch uses 0.
                UI_Effect.SetColor(vo.basic.quality + 2);
            }
            else
            {
                pic.gameObject.SetActive(false);
                nameTip.gameObject.SetActive(true);
                UI_Effect.SetColor(0);
            }
        }
	}

    /// <summary>
    /// Zero hides the lock, any other value shows it, but OnClick blocks only the value 1.
    /// </summary>
    public void SetState(int value)
    {
        //开放
        if (value == 0)
        {
            lockpic.gameObject.SetActive(false);
        }//没开放
        else
        {
            lockpic.gameObject.SetActive(true);
        }
        myState = value;
    }

    public int GetState()
    {
        return myState;
    }

	public void SetData(BadgeVo data)
	{
		vo = data;
		UpdateView();
        if (data == null)
        {
           
            addpic.gameObject.SetActive(true);
        }
        else
        {
           
            addpic.gameObject.SetActive(false);
        }
	}

	public BadgeVo GetData()
	{
		return vo;
	}

	public void OnClick()
	{
        // A state of 1 shows just the alert, with no tips and no event.
        if (myState == 1)
        {
            Alert.Instance.Show("战胜“兽骸荒地”BOSS后解锁","确定", null);
        }
        else
        { 
            if (vo != null)
            {
                TipsManager.badgeTips.Show(vo, menuType);
            }
            if (Event_OnClick != null)
            {
                Event_OnClick(this);
            }
        }
	}
}
