/*
 * One skill cell in the picker, used either to show a skill or as a purchase cell. SetData binds a
 * SkillVo, hides the purchase background and redraws icon, name, target and user. SetChallengeTip
 * instead shows the purchase background and price for a damage type, which OnBuyClick later uses
 * to pick the SkillModel buy call. OnClick opens skill tips and OnSelectClick raises Event_OnClick
 * for the owning view.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;


public class SelectSkillViewItem : MonoBehaviour, ICellList
{
    SkillVo vo;
    public Image pic;
    public Text nameText;
    public Text typeText;
    public Text userText;
    public Button btn;
    public GameObject newSkillBg;
    public Text buyText;
    public SkillTipsMenu menuType = SkillTipsMenu.normal;
    /// <summary>
    /// Set by SetChallengeTip and read only by OnBuyClick.
    /// </summary>
    DAMAGE_TYPE _buyType;

    public event EventType<SelectSkillViewItem> Event_OnClick;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnDestroy()
    {
        this.Event_OnClick = null;
        this.vo = null;
    }

    public void UpdateView()
    {
        if (this.vo != null)
        {
            // The sprite is loaded from Resources under Skill/Icon/ plus the icon name;
            // Resources.Load returns null when no such sprite exists.
            this.pic.sprite = Resources.Load("Skill/Icon/" + this.vo.icon, typeof(Sprite)) as Sprite;
            this.nameText.text = "<color='" + ColorUtil.SkillColor(this.vo.quality) + "'>" + this.vo.name + "</color>";
            this.typeText.text = "目标：<color='" + ColorUtil.TargetColor(this.vo.targetType) + "'>" + SkillVo.GetTargetTypeName(this.vo.targetType) + "</color>";

            // A userid above 0 means a hero already uses the skill: the hero name is shown and the
            // select button hidden, so only unused skills can be picked.
            if(this.vo.userid > 0)
            {
                this.userText.text = "使用者：" + Singleton<HeroModel>.Instance.GetHeroName(this.vo.userid);
                this.btn.gameObject.SetActive(false);
            }
            else
            {
                this.userText.text = "";
                this.btn.gameObject.SetActive(true);
            }
        }
    }

    public  void SetChallengeTip(DAMAGE_TYPE type)
    {
        _buyType = type;
        newSkillBg.SetActive(true);
        int price = 0;

        // p, m and o map to the P, M and A prices; any other type shows a price of 0.
        switch (type)
        {
            case DAMAGE_TYPE.p:
                price = Singleton<SkillModel>.Instance.SkillPrice_P();
                break;
            case DAMAGE_TYPE.m:
                price = Singleton<SkillModel>.Instance.SkillPrice_M();
                break;
            case DAMAGE_TYPE.o:
                price = Singleton<SkillModel>.Instance.SkillPrice_A();
                break;
            default:
                price = 0;
                break;
        }
        buyText.text = "购买一个技能需要" + price + "金币!";
    }

    public void OnBuyClick()
    {
        // Types other than p, m and o buy nothing.
        switch (_buyType)
        {
            case DAMAGE_TYPE.p:
                Singleton<SkillModel>.Instance.BuySkill_P();
                break;
            case DAMAGE_TYPE.m:
                Singleton<SkillModel>.Instance.BuySkill_M();
                break;
            case DAMAGE_TYPE.o:
                Singleton<SkillModel>.Instance.BuySkill_A();
                break;
        }
    }

    public void SetData(SkillVo data)
    {
        // The purchase background is hidden first, so a cell that earlier had SetChallengeTip
        // shows as a plain skill.
        newSkillBg.SetActive(false);
        this.vo = data;
        this.UpdateView();
    }
    public SkillVo GetData()
    {
        return this.vo;
    }

    /// <summary>
    /// 单击头像 弹出菜单
    /// </summary>
    public void OnClick()
    {
        if (this.vo != null)
        {
            TipsManager.skillTips.Show(this.vo, this.menuType);
        }
    }

    public void OnSelectClick()
    {
        if (this.Event_OnClick != null)
        {
            this.Event_OnClick(this);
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
            return this.isHide;
        }
        set
        {
            this.isHide = value;
            // Hiding also removes every click subscriber, so a later OpenView starts from none on
            // this cell.
            if (value)
            {
                this.Event_OnClick = null;
            }
            this.gameObject.SetActive(!this.isHide);
        }
    }

    public void Dispose()
    {
        Destroy(this.gameObject);
    }

    GameObject ICellList.gameObject { get { return this.gameObject; } }
}
