/*
 * Renders one badge as a grid cell: its icon, its level and name colored by quality, every
 * positive flat and percent bonus, the hero using it, and either the upgrade cost or a max-level
 * label. While enabled, the cell listens to the badge model's single-item change event and redraws
 * only for its own badge id. SetData stores the badge, redraws it, then sets the buttons for
 * normal or select mode. The buttons forward to the badge model for activation and level-up, to
 * the tips manager for details, or to Event_OnClick for selection.
 */
using UnityEngine;
using UnityEngine.UI;
public class BadgeViewItem : MonoBehaviour, ICellList
{
    private BadgeVo vo;
    public Image pic;
    public Text msgText;
    public Text lvText;
    public Button btn;
    public GameObject lockbg;
    public Text numText;
    public Text openText;
    public Button openBtn;
	public Button selectBtn;
	public UIEffect UI_Effect;
    public BadgeTipsMenu menuType = BadgeTipsMenu.normal;
	public GameObject costBg;
    public GameObject hasImage;
    public GameObject lockImage;

    public event EventType<BadgeViewItem> Event_OnClick;

    void Start()
    {

    }

    void Update()
    {

    }

    void OnEnable()
    {
        Singleton<BadgeModel>.Instance.Event_OneDataChange += DataChange;
    }

    void OnDisable()
    {
        Singleton<BadgeModel>.Instance.Event_OneDataChange -= DataChange;
        // Click subscribers added by the owning view are dropped here, so a cell that is disabled
        // and shown again starts with no handlers.
        Event_OnClick = null;
    }

    void OnDestroy()
    {
        vo = null;
    }


    void DataChange(BadgeVo data)
    {
        // Single-badge change events reach every enabled cell; the id check limits each redraw to
        // the cell's own badge, and a null stored badge or null event data is ignored.
        if (vo != null && data != null && vo.id == data.id)
        {
            UpdateView();
        }
    }

    void UpdateView()
    {
        if (vo == null)
        {
            return;
        }
        // The icon is loaded from Resources by badge id, so each id needs a matching sprite under
        // Home/Badge.
        pic.sprite = Resources.Load("Home/Badge/" + vo.id, typeof(Sprite)) as Sprite;
        lvText.text = "<color='" + ColorUtil.BadgeColor(vo.basic.quality) + "'>" + vo.level + "级</color>";
        string str = "";
		str += "<color='"+ColorUtil.BadgeColor(vo.basic.quality)+"'>" + vo.basic.name + "</color>";
		// Flat bonuses get a line each, after the name, only when above zero; zero or negative
		// values add nothing.
		if (vo.hp_lim>0)
		{
			str += "<color='#28ff28'>\n生命  +"+vo.hp_lim+"</color>";
		}
		if (vo.strength>0)
		{
			str += "<color='#28ff28'>\n力量  +" + vo.strength + "</color>";
		}
		if (vo.armor>0)
		{
			str += "<color='#28ff28'>\n护甲  +" + vo.armor + "</color>";
		}
		if (vo.magic>0)
		{
			str += "<color='#28ff28'>\n魔法  +" + vo.magic + "</color>";
		}
		if (vo.resist>0)
		{
			str += "<color='#28ff28'>\n抗性  +" + vo.resist + "</color>";
		}
        if (vo.agility > 0)
		{
			str += "<color='#28ff28'>\n敏捷  +" + vo.agility + "</color>";
		}
		if (vo.patk>0)
		{
			str += "<color='#28ff28'>\n物理攻击  +" + vo.patk + "</color>";
		}
		if (vo.pdef>0)
		{
			str += "<color='#28ff28'>\n物理防御  +" + vo.pdef + "</color>";
		}
		if (vo.matk>0)
		{
			str += "<color='#28ff28'>\n魔法攻击  +" + vo.matk + "</color>";
		}
		if (vo.mdef>0)
		{
			str += "<color='#28ff28'>\n魔法防御  +" + vo.mdef + "</color>";
		}


        // Percent bonuses are fractions, shown multiplied by 100 with one decimal: 0.125 becomes
        // 12.5%.
        if (vo.po_hp_lim > 0)
        {
            str += "<color='#28ff28'>\n生命  +" + (vo.po_hp_lim * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_strength > 0)
        {
            str += "<color='#28ff28'>\n力量  +" + (vo.po_strength * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_armor > 0)
        {
            str += "<color='#28ff28'>\n护甲  +" + (vo.po_armor * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_magic > 0)
        {
            str += "<color='#28ff28'>\n魔法  +" + (vo.po_magic * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_resist > 0)
        {
            str += "<color='#28ff28'>\n抗性  +" + (vo.po_resist * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_agility > 0)
        {
            str += "<color='#28ff28'>\n敏捷  +" + (vo.po_agility * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_patk > 0)
        {
            str += "<color='#28ff28'>\n物理攻击  +" + (vo.po_patk * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_pdef > 0)
        {
            str += "<color='#28ff28'>\n物理防御  +" + (vo.po_pdef * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_matk > 0)
        {
            str += "<color='#28ff28'>\n魔法攻击  +" + (vo.po_matk * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_mdef > 0)
        {
            str += "<color='#28ff28'>\n魔法防御  +" + (vo.po_mdef * 100).ToString("0.0") + "%</color>";
        }
        // A positive userid means a hero has the badge equipped; the hero's name comes from
        // HeroModel.
        if (vo.userid > 0)
        {
            str += "<color='#ffff00'>\n使用者：" + Singleton<HeroModel>.Instance.GetHeroName(vo.userid) + "</color>";
        }
		msgText.text = str;
        if (vo.next != null)
        {
            btn.gameObject.SetActive(true);
        }
        else
        {
            btn.gameObject.SetActive(false);
        }
        // With no next level, the cost text shows the max-level label and the upgrade button stays
        // hidden.
        if (vo.next != null)
        {
            numText.text = vo.next.stuffnum.ToString();
            btn.gameObject.SetActive(true);
        }
        else
        {
            numText.text = "满级";
            btn.gameObject.SetActive(false);
        }
        UI_Effect.SetColor(vo.basic.quality + 2);
    }

    /// <summary>
    /// UpdateView runs first, and the mode branch below then overrides the button state it set, so
    /// the mode settings always win.
    /// </summary>
    public void SetData(BadgeVo data,bool forSelect=false)
    {
        vo = data;
        UpdateView();
		if (forSelect)
		{
            // In select mode only badges no hero uses (userid 0) can be picked; the upgrade button
            // and cost background are hidden and the cost text is blanked.
            if (vo != null && vo.userid==0)
            {
                selectBtn.gameObject.SetActive(true);
            }
            else {
                selectBtn.gameObject.SetActive(false);
            }
			btn.gameObject.SetActive(false);
			costBg.gameObject.SetActive(false);
			numText.text = "";
		}
		else
		{
			selectBtn.gameObject.SetActive(false);
			// In view mode the upgrade button shows only when a next level exists, which matches
			// the guard in OnClick.
			btn.gameObject.SetActive(vo != null && vo.next != null);
			costBg.gameObject.SetActive(true);
		}
    }

	public void SetToPreview()
	{
		btn.gameObject.SetActive(false);
		selectBtn.gameObject.SetActive(false);
		lockbg.gameObject.SetActive(false);
		costBg.gameObject.SetActive(false);
	}

    public void SetTag(bool value)
    {
        hasImage.gameObject.SetActive(value);
    }

    public void SetOpen(bool isOpen)
    {
        // A closed slot shows the lock background with a purchase text; an open slot only hides
        // the lock.
        if (!isOpen)//调用设置表现[未开放]
        {

            openText.text = "购买一个徽章\n需要" + 100 + "声望";

            lockbg.gameObject.SetActive(true);
        }
        else
        {
            //设置开放表现
            lockbg.gameObject.SetActive(false);
        }
    }

	public BadgeVo GetData()
	{
		return vo;
	}

	public void OnClickMake()
	{
		Singleton<BadgeModel>.Instance.BadgeActivate();
	}

	public void OnClick()
	{
		//升级
		if (vo!=null && vo.next!=null)
		{
			Singleton<BadgeModel>.Instance.BadgeLevelUp(vo);
		}
	}

	public void OnClickIcon()
	{
		if (vo != null)
		{
            // menuType tells the tips panel which menu to offer; BadgeView sets it to view for its
            // cells.
            TipsManager.badgeTips.Show(vo,menuType);
		}
	}

	public void OnSelect()
	{
        if (Event_OnClick != null)
            Event_OnClick(this);
	}


	public bool IsHide
	{
		get
		{
			return isHide;
		}
		set
		{
			isHide = value;
            // Hiding a cell also drops its click subscribers, so handlers attached while it was
            // shown do not carry over.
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

	protected bool isHide = false;

	GameObject ICellList.gameObject
	{
		get { return gameObject; }
	}
}
