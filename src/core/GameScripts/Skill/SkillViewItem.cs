/*
 * Draws one row of the skill list: icon, quality-coloured name, price, target type, current user,
 * and an upgrade panel with the next level's price when that level exists. The same prefab also
 * serves as a buy tip. SetChallengeTip shows a damage type's purchase price, and OnBuyClick buys
 * through SkillModel with that type. IsHide and the ICellList members let CellList show, hide and
 * destroy the row.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillViewItem : MonoBehaviour, ICellList
{
    public SkillTipsMenu menuType = SkillTipsMenu.normal;
    SkillVo vo;
    public Image pic;
    public Text nameText;
    public Text coinText;
    public Text typeText;
    public Text userText;
    public GameObject lockLayer;
    public GameObject msgLayer;

    public GameObject newSkillBg;
    public Text buyText;

    public GameObject upPanel;
    public Text upText;

    DAMAGE_TYPE _buyType;
    protected bool isHide = false;
    void Start()
    {
    }

    void Update()
    {
    }

    void OnDestroy()
    {
        vo = null;
    }

    public void UpdateView()
    {
        // The panel is hidden first so it stays off for a null skill or when the next level cannot
        // be found.
        upPanel.SetActive(false);
        if (vo != null)
        {
            pic.sprite = Resources.Load("Skill/Icon/" + vo.icon, typeof(Sprite)) as Sprite;
            nameText.text = "<color='"+ColorUtil.SkillColor(vo.quality)+"'>"+vo.name+"</color>";
            coinText.text = vo.price.ToString();
            typeText.text = "目标：<color='"+ColorUtil.TargetColor(vo.targetType)+"'>"+SkillVo.GetTargetTypeName(vo.targetType)+"</color>";
            // A userid above zero means a hero uses this skill, and its name comes from HeroModel;
            // otherwise the line is blanked.
            if (vo.userid > 0)
            {
                userText.text = "使用者：" + Singleton<HeroModel>.Instance.GetHeroName(vo.userid);
            }
            else { userText.text = ""; }

            if (vo.nextid > 0)
            {
                SkillVo nextVo=Singleton<Data_Skill>.Instance.Get(vo.nextid);
                if (nextVo != null)
                {
                    upText.text = nextVo.price.ToString();
                    upPanel.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Remembers the type for OnBuyClick and shows the buy layer with that type's price. A type
    /// outside the three cases shows a price of 0.
    /// </summary>
    public void SetChallengeTip(DAMAGE_TYPE type)
    {
        _buyType = type;
        newSkillBg.SetActive(true);
        int price = 0;
        switch (type)
        {
            case DAMAGE_TYPE.p: price = Singleton<SkillModel>.Instance.SkillPrice_P(); break;
            case DAMAGE_TYPE.m: price = Singleton<SkillModel>.Instance.SkillPrice_M(); break;
            case DAMAGE_TYPE.o: price = Singleton<SkillModel>.Instance.SkillPrice_A(); break;
        }
        buyText.text = "购买一个技能需要"+ price + "金币!";
    }

    /// <summary>
    /// Buys with the damage type last passed to SetChallengeTip.
    /// </summary>
    public void OnBuyClick()
    {
        switch(_buyType)
        {
            case DAMAGE_TYPE.p: Singleton<SkillModel>.Instance.BuySkill_P(); break;
            case DAMAGE_TYPE.m: Singleton<SkillModel>.Instance.BuySkill_M(); break;
            case DAMAGE_TYPE.o: Singleton<SkillModel>.Instance.BuySkill_A(); break;
        }
    }

    /// <summary>
    /// 设置技能数据
    /// </summary>
    public void SetData(SkillVo data)
    {
        // Turns the buy layer off so a skill row does not show the purchase tip.
        newSkillBg.SetActive(false);
        vo = data;
        UpdateView();
    }

    public SkillVo GetData()
    {
        return vo;
    }

    public void OnClick()
    {
        if (vo != null)
        {
            TipsManager.skillTips.Show(vo, menuType);
        }
    }

    public void OnUpClick()
    {
        // Passes the held skill to SkillModel for upgrading; its panel is shown only when a next
        // level was found.
        Singleton<SkillModel>.Instance.SkillUpLevel(vo);
    }

    public bool IsHide
    {
        get { return isHide; }
        // Setting the flag also activates or deactivates the whole GameObject.
        set
        {
            isHide = value;
            gameObject.SetActive(!isHide);
        }
    }

    #region ICellList implementation
    /// <summary>
    /// Destroys the item's whole GameObject, not just this component.
    /// </summary>
    public void Dispose()
    {
        Destroy(this.gameObject);
    }

    GameObject ICellList.gameObject
    {
        get { return gameObject; }
    }
    #endregion
}
