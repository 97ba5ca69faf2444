/*
 * Drives the hero detail screen. It picks a hero from HeroModel, or one chosen in the head list,
 * and fills the model, name, two attribute columns, experience bar, skill, equipment and badge
 * slots, and the team and talent indicators. Each slot click either opens a selection list or
 * subscribes to a tips menu, and the chosen item is written back onto the current hero. The
 * current*Cell fields carry the clicked slot into the later selection callback. Model and
 * head-list events are subscribed on enable and removed on disable, and each change to the shown
 * hero re-runs ShowHero.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class RoleView : MonoBehaviour
{
    public Text nameTxt;
    public HeadList headList;
    public GameObject roleBox;
    public Image txPic;
    public SkillCell skill1;
    public SkillCell skill2;
    public SkillCell skill3;
    public EquipCell weapon;
    public EquipCell head;
    public EquipCell body;
    public EquipCell leg;
    public EquipCell hand1;
    public EquipCell hand2;
    public EquipCell neck1;
    public EquipCell neck2;
    public BadgeCell badge1;
    public BadgeCell badge2;
    public BadgeCell badge3;
    public Text leftTxt;
    public Text rightTxt;
    public Image expBar;
    public Text expTxt;
    public InbornSkillView inbornSkillView;
    public TalentView talentView;
    public UpStarView upStarView;
    public HeroStarBar starBar;
    public TeamView teamView;
    public Text teamBtnTxt;
    public GameObject TfAdd;
    public UpLevelView upLevelView;

    HeroVo currentVo = null;
    SkillCell currentSkillCell;
    EquipCell currentEquipCell;
    BadgeCell currentBadgeCell;

    HeroModel model=Singleton<HeroModel>.Instance;

    void Awake()
    {
        // The arrays keep the UI slot order, and ShowHero uses that same order as the index into
        // the hero's skill and badge lists.
        skillList = new SkillCell[3] { skill1, skill2, skill3 };
        skill1.Event_OnClick += OnClickSkill;
        skill2.Event_OnClick += OnClickSkill;
        skill3.Event_OnClick += OnClickSkill;

        badgeList = new BadgeCell[3] { badge1, badge2, badge3 };
        badge1.Event_OnClick += OnClickBadge;
        badge2.Event_OnClick += OnClickBadge;
        badge3.Event_OnClick += OnClickBadge;

        weapon.Event_OnClick += OnClickEquip;
        head.Event_OnClick += OnClickEquip;
        body.Event_OnClick += OnClickEquip;
        leg.Event_OnClick += OnClickEquip;
        hand1.Event_OnClick += OnClickEquip;
        hand2.Event_OnClick += OnClickEquip;
        neck1.Event_OnClick += OnClickEquip;
        neck2.Event_OnClick += OnClickEquip;
        // The label on each empty equipment slot comes from the slot's configured type, so each
        // cell's type must be set before Awake runs.
        weapon.bgText.text = GoodsVo.TypeName(weapon.type);
        head.bgText.text = GoodsVo.TypeName(head.type);
        body.bgText.text = GoodsVo.TypeName(body.type);
        leg.bgText.text = GoodsVo.TypeName(leg.type);
        hand1.bgText.text = GoodsVo.TypeName(hand1.type);
        hand2.bgText.text = GoodsVo.TypeName(hand2.type);
        neck1.bgText.text = GoodsVo.TypeName(neck1.type);
        neck2.bgText.text = GoodsVo.TypeName(neck2.type);

    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// This picks which hero is shown when the screen reappears. A remembered hero that HeroModel
    /// no longer finds is dropped, and the first hero in model.list is used instead. If the list is
    /// empty, currentVo stays null and nothing is drawn.
    /// </summary>
    void OnEnable()
    {
        if (currentVo != null && model.GetHero(currentVo.id) == null) currentVo = null;
        if (currentVo == null && model.list.Count > 0) currentVo = model.list[0];
        headList.defaultSelect = currentVo;
        // These subscriptions match the removals in OnDisable, so enabling the screen again does
        // not add duplicate handlers.
        model.Event_HeroUpdate += UpdateHero;
        model.Event_HeroJoinTeam += UpdateHero;
        headList.Event_DataSelect += ShowHero;
        

        if (currentVo != null) ShowHero(currentVo);

        GuideHelps(1);
    }
    void OnDisable()
    {
        model.Event_HeroUpdate -= UpdateHero;
        model.Event_HeroJoinTeam -= UpdateHero;
        headList.Event_DataSelect -= ShowHero;

        GuideHelps(6);
    }
    void OnDestroy()
    {
        headList.Event_DataSelect -= ShowHero;
        model = null;
    }


    /// <summary>
    /// Gives the percentage suffix shown after an attribute, and only when GameSetting.AttrPersent
    /// is on; otherwise it returns an empty string. For example 0.25 gives "(+25%)", -0.1 gives
    /// "(-10%)", and 0 gives "(0%)" with no sign.
    /// </summary>
    string SignNum(float n)
    {
        if (GameSetting.AttrPersent)
        {
            string str = (n * 100).ToString("0") + "%";
            if (n > 0) str = "+" + str;
            return "(" + str + ")";
        }
        return "";
    }

    GameObject role=null;
    SkillCell[] skillList;
    BadgeCell[] badgeList;
    /// <summary>
    /// Redraws every part of the screen from vo and records vo as the current hero. Both head-list
    /// selection and model update events call it.
    /// </summary>
    void ShowHero(HeroVo vo)
    {
        currentVo = vo;

        //头像
        Destroy(role);
        // The previous model is destroyed first, so only one role instance ever sits under
        // roleBox.
        role = Singleton<ResourceManager>.Instance.Load(ResourceType.Role, vo.basic.bodyid, roleBox);
        role.transform.localPosition = new Vector3(0, 0);
        role.transform.localScale = new Vector3(1.6f, 1.6f, 1.6f);
        starBar.SetStar(vo.star);
        role.transform.Find("Hp").gameObject.SetActive(false);

        nameTxt.text = vo.basic.name + " Lv." + vo.level;

        if (vo.honourBasic.honour > 0)
        {
            nameTxt.text += "  <color='#ffff00'>★星耀" + vo.honourBasic.honour + "★</color>";
        }
        txPic.sprite = Resources.Load("Home/Tx/" + vo.inbornSkill.icon, typeof(Sprite)) as Sprite;

        string msg = "";
        msg += "<color='#3FF30D'>等级 " + vo.level + "</color>";
        msg += "<color='#6CF3F1'>\n力量资质  " + vo.strength_potential + "</color>";
        msg += "<color='#6CF3F1'>\n护甲资质  " + vo.armor_potential + "</color>";
        msg += "<color='#6CF3F1'>\n魔法资质  " + vo.magic_potential + "</color>";
        msg += "<color='#6CF3F1'>\n抗性资质  " + vo.resist_potential + "</color>";
        msg += "<color='#F5B724'>\n力量  " + NumberUtil.KMG(vo.strength) + SignNum(vo.po_strength) + "</color>";
        msg += "<color='#F5B724'>\n护甲  " + NumberUtil.KMG(vo.armor) + SignNum(vo.po_armor) + "</color>";
        msg += "<color='#F5B724'>\n魔法  " + NumberUtil.KMG(vo.magic) + SignNum(vo.po_magic) + "</color>";
        msg += "<color='#F5B724'>\n抗性  " + NumberUtil.KMG(vo.resist) + SignNum(vo.po_resist) + "</color>";
        msg += "<color='#F5B724'>\n敏捷  " + vo.agility + SignNum(vo.po_agility) + "</color>";
        msg += "<color='#F5B724'>\n固定伤害  " + vo.hurt + "</color>";
        msg += "<color='#FF0E00'>\n物攻吸血  " + vo.p_recovery * 100 + "%</color>";
        msg += "<color='#FF0E00'>\n魔攻吸血  " + vo.m_recovery * 100 + "%</color>";
        msg += "<color='#3FF30D'>\n经验加成  " + vo.exp_ex * 100 + "%</color>";
        leftTxt.text = msg;

        msg = "";
        msg += "<color='#3FF30D'>生命  " + NumberUtil.KMG(vo.hp_lim) + SignNum(vo.po_hp_lim) + "</color>";
        msg += "<color='#FF0E00'>\n物理攻击  " + NumberUtil.KMG(vo.patk) + SignNum(vo.po_patk) + "</color>";
        msg += "<color='#FF0E00'>\n物理防御  " + NumberUtil.KMG(vo.pdef) + SignNum(vo.po_pdef) + "</color>";
        msg += "<color='#0DAAF3'>\n魔法攻击  " + NumberUtil.KMG(vo.matk) + SignNum(vo.po_matk) + "</color>";
        msg += "<color='#0DAAF3'>\n魔法防御  " + NumberUtil.KMG(vo.mdef) + SignNum(vo.po_mdef) + "</color>";
        msg += "<color='#F36BEC'>\n物攻伤害增加  " + (vo.increased + vo.profWeaponHurt_p) * 100 + "%</color>";
        msg += "<color='#F36BEC'>\n魔攻伤害增加  " + (vo.increased + vo.profWeaponHurt_m) * 100 + "%</color>";
        msg += "<color='#FF00FF'>\n暴击概率  " + vo.crit_hit * 100 + "%</color>";
        // Critical damage is shown as a multiplier. With crit_hurt 0 and crit_hurt_ex 0 it shows
        // (0+1.5)*(0+1)*100 = 150%, and with crit_hurt 0.5 and crit_hurt_ex 0.2 it shows 2*1.2*100
        // = 240%.
        msg += "<color='#FF00FF'>\n暴击伤害  " + (vo.crit_hurt + 1.5f) * (vo.crit_hurt_ex + 1) * 100 + "%</color>";
        msg += "<color='#FF00FF'>\n闪避概率  " + vo.dodge * 100 + "%</color>";
        msg += "<color='#FF00FF'>\n追加命中  " + vo.hit * 100 + "%</color>";
        msg += "<color='#FF0E00'>\n物防反伤  " + vo.p_reflex * 100 + "%</color>";
        msg += "<color='#FF0E00'>\n魔防反伤  " + vo.m_reflex * 100 + "%</color>";
        msg += "<color='#F36BEC'>\n对BOSS伤害增加  " + vo.boss_increased * 100 + "%</color>";

        rightTxt.text = msg;

        //经验条
        if (vo.exp_lim > 0)
        {
            // The cast makes the division floating-point, so exp 30 of 120 fills a quarter of the
            // bar. An exp_lim of 0 or less takes the else branch, which shows a full bar and no
            // text.
            expBar.fillAmount = (float)vo.exp / vo.exp_lim;
            expTxt.text = "经验 " + vo.exp + "/" + vo.exp_lim;
        }
        else
        {
            expBar.fillAmount = 1;
            expTxt.text = "";
        }

        //技能
        SkillCell cell;
        // Slots below skillNum are open (state 0), and the rest are locked (state 1). With
        // skillNum 2, cells 0 and 1 are open and cell 2 is locked. An open slot with no list
        // entry, or with an id of 0 or less, is shown empty.
        for (int i = 0; i < skillList.Length; i++)
        {
            cell = skillList[i];
            if (vo.skillNum > i)
            {
                cell.SetState(0);
                if (vo.skill_list != null && vo.skill_list.Length > i)
                {
                    int id = vo.skill_list[i];
                    if (id <= 0)
                    {
                        cell.SetData(null);
                    }
                    else
                    {
                        SkillVo data = Singleton<Data_Skill>.Instance.Get(id);
                        cell.SetData(data);
                    }
                }
                else
                {
                    cell.SetData(null);
                }
            }
            else
            {
                cell.SetState(1);
            }
        }
        //装备
        weapon.SetData(vo.equip.weapon);
        head.SetData(vo.equip.head);
        body.SetData(vo.equip.body);
        leg.SetData(vo.equip.leg);
        hand1.SetData(vo.equip.hand1);
        hand2.SetData(vo.equip.hand2);
        neck1.SetData(vo.equip.neck1);
        neck2.SetData(vo.equip.neck2);
        //徽章
        BadgeCell badgeCell;
        for (int i = 0; i < badgeList.Length; i++)
        {
            badgeCell = badgeList[i];
            // A badge slot is open only when badges are unlocked globally and the hero's
            // badge_list has an entry at that index. Otherwise it is drawn locked.
            if (Singleton<OpenModel>.Instance.badgeIsOpen && vo.badge_list != null && vo.badge_list.Length > i)
            {
                badgeCell.SetState(0);
                badgeCell.SetData(vo.badge_list[i]);
            }
            else
            {
                badgeCell.SetState(1);
            }
        }

        if (vo.teamPos > 0)
        {
            teamBtnTxt.text = "离队";
        }
        else
        {
            teamBtnTxt.text = "上阵";
        }

        // The marker is shown only while unspent talent points remain.
        if (vo.talent.talentPoint > 0)
        {
            TfAdd.SetActive(true);
        }
        else
        {
            TfAdd.SetActive(false);
        }
    }


    /// <summary>
    /// Model events fire for any hero, so the screen is redrawn only when the updated object is the
    /// same instance as the one being shown.
    /// </summary>
    void UpdateHero(HeroVo vo)
    {
        if (vo == null) return;
        if (vo == currentVo)
        {
            ShowHero(vo);
        }
    }


    /// <summary>
    /// An empty slot goes straight to the selection list for its type. A filled slot instead
    /// listens to the equipment tips menu, and that handler removes itself after the first menu
    /// event. The guide step is reported on either path.
    /// </summary>
    void OnClickEquip(EquipCell cell)
    {
        currentEquipCell = cell;
        if (cell.GetData() == null)
        {
            OnSelectEquip(cell.type);
        }
        else
        {
            TipsManager.equipTips.Event_OnClickMenu += OnClosekEquipTips;
        }

            GuideHelps(4);
    }

    void OnSelectEquip(GOODS_TYPE type)
    {
        List<GoodsVo> list = Singleton<SelectEquipModel>.Instance.SelectEquipData(type);
        // The handler is attached before OpenView, so a selection made while the view opens is
        // still received.
        SelectEquipView.Instance.Event_OnSelectData += OnTakeOnEquip;
        SelectEquipView.Instance.OpenView(list);
    }

    void OnClosekEquipTips(EquipTipsEventType e, GoodsVo equipVo)
    {
        TipsManager.equipTips.Event_OnClickMenu -= OnClosekEquipTips;
        if (currentVo != null)
        {
            if (e == EquipTipsEventType.takeoff)
            {
                // Takeoff removes the item by id. "change" reopens the list for the item's own
                // type, and currentEquipCell still points at the clicked slot, so the new item
                // lands in the same slot.
                currentVo.equip.OffEquip(equipVo.id);
            }
            else if (e == EquipTipsEventType.change)
            {
                OnSelectEquip(equipVo.basicData.type);
            }
        }
    }

    void OnTakeOnEquip(GoodsVo equipVo)
    {
        if (currentVo != null)
        {
            // If OnEquip refuses to fill the slot, the item now in the slot is taken off and the
            // equip is tried once more. This path depends on currentEquipCell from the last
            // OnClickEquip.
            if (!currentVo.equip.OnEquip(equipVo, currentEquipCell.EquipIndex))
            {
                currentVo.equip.OffEquip(currentEquipCell.GetData().id);
                currentVo.equip.OnEquip(equipVo, currentEquipCell.EquipIndex);
            }
        }

        GuideHelps(5);
    }



    void OnClickSkill(SkillCell cell)
    {
        currentSkillCell = cell;
        // The skill list opens only for an empty, open slot. Filled slots and locked slots both go
        // to the skill tips menu.
        if (cell.GetData() == null && cell.GetState() == 0)
        {
            SelectSkillView.Instance.Event_OnSelectData += OnTakeOnSkill;
            SelectSkillView.Instance.OpenView(Singleton<SkillModel>.Instance.list);
        }
        else
        {
            TipsManager.skillTips.Event_OnClickMenu += OnClosekSkillTips;
        }
    }

    void OnClosekSkillTips(SkillTipsEventType e, SkillVo skillVo)
    {
        TipsManager.skillTips.Event_OnClickMenu -= OnClosekSkillTips;
        if (currentVo != null)
        {
            if (e == SkillTipsEventType.takeoff)
            {
                // Clearing writes id 0, which ShowHero draws as an empty slot because it treats
                // ids of 0 or less as none.
                currentVo.SetSkill(currentSkillCell.index, 0);
                Singleton<SkillModel>.Instance.TakeOffSkill(skillVo.id);
            }
        }
    }


    void OnTakeOnSkill(SkillVo skillVo)
    {
        if (currentVo != null && currentSkillCell != null)
        {
            // The hero's slot is written only when SkillModel accepts the skill for this hero.
            if (Singleton<SkillModel>.Instance.EquipSkill(currentVo.id, skillVo.id))
                currentVo.SetSkill(currentSkillCell.index, skillVo.id);
        }
    }


    void OnClickBadge(BadgeCell cell)
    {
        currentBadgeCell = cell;
        if (cell.GetData() == null)
        {
            GameView.Instance.selectBadgeView.Event_OnSelectData += OnTakeOnBadge;
            GameView.Instance.selectBadgeView.OpenSelectView(Singleton<BadgeModel>.Instance.list);
        }
        else
        {
            TipsManager.badgeTips.Event_OnClickMenu += OnCloseBadgeTips;
        }
    }

    void OnCloseBadgeTips(BadgeTipsEventType e, BadgeVo badgeVo)
    {
        if (currentVo != null)
        {
            if (e == BadgeTipsEventType.takeoff)
            {
                // Passing null clears the badge slot. BadgeModel is then told the badge is free.
                currentVo.SetBadge(currentBadgeCell.index, null);
                Singleton<BadgeModel>.Instance.TakeOffBadge(badgeVo.id);
            }
        }
    }

    void OnTakeOnBadge(BadgeVo badgeVo)
    {
        if (currentVo != null && currentBadgeCell != null)
        {
            // As with skills, the slot is updated only when BadgeModel accepts the equip.
            if (Singleton<BadgeModel>.Instance.EquipBadge(currentVo.id, badgeVo.id))
                currentVo.SetBadge(currentBadgeCell.index, badgeVo);
        }
    }
    public void OnClickTx()
    {
        if (currentVo != null)
        {
            // The inborn skill view gets both the hero's profession and its current inborn skill.
            inbornSkillView.OpenView(currentVo.basic.prof, currentVo.inbornSkill);

            GuideHelps(2);
        }
    }
    public void OnClickTf()
    {
        if (currentVo != null)
        {
            talentView.OpenView(currentVo.talent);
        }
    }
    public void OnClickUpStar()
    {
        if (currentVo != null)
        {
            upStarView.OpenView(currentVo);
        }
    }

    public void OnClickTeamView()
    {
        if (currentVo != null)
        {
            // A hero already on the team is removed with the same zero-argument call TeamView
            // makes when its own slot is clicked. Otherwise the team view opens so a position can
            // be picked.
            if (currentVo.teamPos > 0)
            {
                Singleton<HeroModel>.Instance.HeroJoinToTeam(currentVo, 0, 0);
            }
            else
            {
                teamView.OpenView(currentVo);
            }
        }
    }
    public void OnClickUpLevel()
    {
        if (currentVo != null)
        {
            upLevelView.OpenView(currentVo);
        }
    }

    public void OnClickHelp()
    {
        HelpTip.Instance.Show("属性说明", "<color='#00ff00'>等级和经验：</color>战斗胜利可获得经验，累积满经验可提升等级，"
            + "等级提高可获得生命上限、力量、护甲、魔法、抗性、敏捷属性，每5级可获得1点天赋潜能点。"
            + "\n<color='#6CF3F1'>力量资质：</color>影响力量转化物理攻击的效果。"
            + "\n<color='#6CF3F1'>护甲资质：</color>影响护甲转化物理防御的效果。"
            + "\n<color='#6CF3F1'>魔法资质：</color>影响魔法转化魔法攻击的效果。"
            + "\n<color='#6CF3F1'>抗性资质：</color>影响抗性转化魔法防御的效果。"
            + "\n<color='#F5B724'>力量：</color>每增加1点力量可提高 0.01*力量资质 点物理攻击。"
            + "\n<color='#F5B724'>护甲：</color>每增加1点护甲可提高 0.01*护甲资质 点物理防御。"
            + "\n<color='#F5B724'>魔法：</color>每增加1点魔法可提高 0.01*魔法资质 点魔法攻击。"
            + "\n<color='#F5B724'>抗性：</color>每增加1点抗性可提高 0.01*抗性资质 点魔法防御。"
            + "\n<color='#F5B724'>敏捷：</color>敏捷影响战斗的出手顺序，敏捷越高每回合中越早发动攻击。战斗胜利后每点敏捷可回复5点生命值。"
            + "\n<color='#F5B724'>固定伤害：</color>对敌人造成忽略物理防御和魔法防御的固定伤害。"
            + "\n<color='#00ff00'>物理攻击：</color>发动普通攻击或者物攻技能时，对敌人造成物理攻击伤害。"
            + "\n<color='#00ff00'>物理防御：</color>受到物理攻击时可减免百分比伤害。"
            + "\n<color='#00ff00'>魔法攻击：</color>发动魔攻技能时，对敌人造成魔法攻击伤害。"
            + "\n<color='#00ff00'>魔法防御：</color>受到魔法攻击时可减免百分比伤害。"
            + "\n<color='#00ff00'>物攻伤害增加：</color>对敌人造成物理攻击伤害增加。"
            + "\n<color='#00ff00'>魔攻伤害增加：</color>对敌人造成魔法攻击伤害增加。"
            + "\n<color='#00ff00'>闪避概率：</color>被攻击时，成功躲避该攻击的概率。"
            + "\n<color='#00ff00'>追加命中：</color>发动攻击时，降低敌人的躲避概率。追加命中每1%可降低敌人1%闪避概率。"
            + "\n<color='#00ff00'>暴击概率：</color>发动攻击时，产生暴击的概率。"
            + "\n<color='#00ff00'>暴击伤害：</color>产生暴击时，造成的伤害比例。"
            + "\n<color='#00ff00'>物攻吸血：</color>发动物理攻击时，回复自身(物攻吸血*自身物理攻击)点力生命值。"
            + "\n<color='#00ff00'>魔攻吸血：</color>发动魔法攻击时，回复自身(魔攻吸血*自身魔法攻击)点力生命值。"
            + "\n<color='#00ff00'>物防反伤：</color>受到物理攻击时，将一定比例的伤害反射给攻击者。"
            + "\n<color='#00ff00'>魔防反伤：</color>受到魔法攻击时，将一定比例的伤害反射给攻击者。"
            + "\n<color='#00ff00'>数值后面带K表示缩小1000显示，带M表示缩小一百万显示。比如25000会显示为25K。</color>");
    }


    /// <summary>
    /// Progress is reported only while the heroEquipGuide guide is running. At any other time these
    /// calls do nothing.
    /// </summary>
    void GuideHelps(int step)
    {
        if (!Singleton<StoryModel>.Instance.IsGuiding(GUIDE_TYPE.heroEquipGuide)) return;
        Singleton<StoryModel>.Instance.FinishStep(step);
    }
}
