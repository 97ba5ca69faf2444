/*
 * Represents one owned hero and stores its final stats on itself, since it derives from BasicAtt.
 * Separate BasicAtt parts hold skill, level, artifact, badge and collection bonuses, and each part
 * is refreshed by its own Calc method. Calculate resets this object, sums the parts through
 * BattleAtt, then applies potential and percentage rules in a fixed order. Methods that change a
 * part mostly follow with Calculate or HeroModel.UpdateHeroData so listeners see the new totals.
 */
using UnityEngine;

public class HeroVo : BasicAtt {
    public static int SKILL_EXP_LIM = 100;   // 升级技能需要的经验
    public static int SKILL_NUM_LIM = 3;     // 英雄携带的技能数量
    public int[] skill_list;                 // 携带的技能
    public BadgeVo[] badge_list;             // 携带的徽章
    public const int BadgeNum = 3;

    /// <summary>
    /// skillNum bounds the positions SetSkill accepts, while SKILL_NUM_LIM sizes skill_list.
    /// </summary>
    public int skillNum = 3;
    public BasicAtt skillAtt = new BasicAtt();
    public BasicAtt levelAtt = new BasicAtt();
    public BasicAtt artifact = new BasicAtt();
    public BasicAtt badgeAtt = new BasicAtt();
    public BasicAtt collectionAtt = new BasicAtt();
    public int level = 1;
    public HeroHonourBasic honourBasic = new HeroHonourBasic();

    public HeroBasic basic;
    public Equips equip;
    public SkillVo inbornSkill;                          // 天生技能
    public Talent talent;                   // 天赋
    public int star = 1;
    public int exp;
    public int exp_lim;
    public int skillExp;                    // 技能经验
    public int teamNum;
    public int teamPos;

    public int id {
        get {
            // Returns -1 when no table row is loaded.
            if (basic != null) {
                return basic.id;
            }
            return -1;
        }
    }

    /// <summary>
    /// Current HP, kept between 0 and hp_lim by SetHp.
    /// </summary>
    public int hp;  // 当前血量

    public HeroStarBasic starBasic;      // 升星表

    /// <summary>
    /// Damage bonus fractions from HeroModel.ProfAttackEx for the equipped weapon, refreshed on
    /// each Calculate.
    /// </summary>
    public float profWeaponHurt_p;       // 职业系统的物理伤害提升
    public float profWeaponHurt_m;


    public HeroVo(int id) {
        // The Data_Hero row must exist, because basic is dereferenced below for talentid and
        // inborn.
        basic = Data_Hero.Instance.Get(id);
        equip = new Equips();
        equip.id = id;

        // Talent stores the hero id so TalentUpLevel and TalentReset can ask HeroModel to update
        // this hero.
        talent = new Talent(basic.talentid);
        talent.id = id;


        skill_list = new int[HeroVo.SKILL_NUM_LIM];
        badge_list = new BadgeVo[3];
        CalcLevelAtt();
        // exp_lim is the experience needed to reach the next level.
        exp_lim = HeroLevel.GetExpLim(level + 1);

        inbornSkill = Data_Skill.Instance.Get(basic.inborn);
    }

    /// <summary>
    /// 计算英雄的属性值
    /// </summary>
    public BasicAtt BattleAtt() {
        BasicAtt rs = new BasicAtt();
        // CalcStarAtt writes the potentials into rs first; everything after is summed through
        // AddValue.
        CalcStarAtt(rs);
        rs.AddValue(basic);
        rs.AddValue(equip);
        rs.AddValue(skillAtt);
        rs.AddValue(levelAtt);
        rs.AddValue(inbornSkill); // 计算英雄本身天生被赋值的技能
        rs.AddValue(talent);
        rs.AddValue(honourBasic);
        rs.AddValue(artifact);
        rs.AddValue(badgeAtt);
        rs.AddValue(collectionAtt);
        return rs;
    }

    // 装备、英雄、技能计算
    public void Calculate() {
        // Resetting first keeps repeated calls from stacking totals.
        this.ResetValue();

        profWeaponHurt_p = HeroModel.ProfAttackEx(basic.prof, equip.GetWeaponSubType(), DAMAGE_TYPE.p);
        profWeaponHurt_m = HeroModel.ProfAttackEx(basic.prof, equip.GetWeaponSubType(), DAMAGE_TYPE.m);

        AddValue(this.BattleAtt());
        // 这里是特殊转化的属性计算
        strength = Mathf.RoundToInt(strength * (1 + po_strength));
        armor = Mathf.RoundToInt(armor * (1 + po_armor));
        magic = Mathf.RoundToInt(magic * (1 + po_magic));
        resist = Mathf.RoundToInt(resist * (1 + po_resist));

        // 属性潜力值
        patk += Mathf.RoundToInt(strength * strength_potential / 100);     // 增加潜力值
        pdef += Mathf.RoundToInt(armor * armor_potential / 100);
        matk += Mathf.RoundToInt(magic * magic_potential / 100);
        mdef += Mathf.RoundToInt(resist * resist_potential / 100);


        // 百分比加成计算
        patk = Mathf.RoundToInt(patk * (1 + po_patk));
        pdef = Mathf.RoundToInt(pdef * (1 + po_pdef));
        matk = Mathf.RoundToInt(matk * (1 + po_matk));
        mdef = Mathf.RoundToInt(mdef * (1 + po_mdef));
        hp_lim = Mathf.RoundToInt(hp_lim * (1 + po_hp_lim));
        agility = Mathf.RoundToInt(agility * (1 + po_agility));
        technic = Mathf.RoundToInt(technic * (1 + po_technic));
    }

    // 计算被动技能
    public void CalcPassive() {
        // Only ids above zero that resolve to passive skills add stats; active skills and empty
        // slots are skipped. The closing Calculate carries the new totals into the hero.
        skillAtt.ResetValue();
        if (skill_list != null) {
            for (int i = 0; i < skill_list.Length; i++) {
                int skillId = skill_list[i];
                if (skillId > 0) {
                    SkillVo svo = Data_Skill.Instance.Get(skillId);
                    if (svo != null && svo.skillType == SKILL_TYPE.passive) {
                        skillAtt.AddValue(svo);
                    }
                }
            }
        }
        Calculate();
    }

    // 一共加了多少
    public void AddExp(int val) {
        // At MAX_LEVEL any gained experience is discarded.
        if(level >= HeroLevel.MAX_LEVEL) {
            // 超过最大等级
            return;
        }

        bool isUpLevel = false;
        exp += val;
        // One call can raise several levels. Example: level 4, exp 90 and exp_lim 100 with val 30
        // leave exp 20 at level 5. The hero also gains one talent point, since every fifth level
        // grants one, and exp_lim then comes from GetExpLim(6).
        while(exp >= exp_lim) {
            if(level < HeroLevel.MAX_LEVEL) {
                exp -= exp_lim;
                level++;
                if(level % 5 == 0) {
                    talent.talentPoint++;
                }
                exp_lim = HeroLevel.GetExpLim(level + 1);
                isUpLevel = true;
            }else {
                // 达到最大等级了
                exp = 0;    
                break;
            }                          
        }
        if (isUpLevel) {
            CalcLevelAtt();
            Calculate();
        }
    }

    // 计算等级增加的人物属性
    public void CalcLevelAtt() {
        levelAtt.ResetValue();
        // Stats grow linearly with level: level 10 gives hp_lim 500 and 20 to each of the other
        // six stats.
        levelAtt.hp_lim = level * 50;
        levelAtt.strength = level * 2;
        levelAtt.armor = level * 2;
        levelAtt.magic = level * 2;
        levelAtt.resist = level * 2;
        levelAtt.agility = level * 2;
        levelAtt.technic = level * 2;
    }

    public void SetSkill(int pos, int skillId) {
        if (pos >= 0 && pos < skillNum) {
            // 移掉 英雄身上的 技能
            for (int i = 0; i < skill_list.Length; i++) {
                if (skill_list[i] == skillId) {
                    skill_list[i] = 0;
                }
            }
            skill_list[pos] = skillId;
            HeroModel.Instance.UpdateHeroData(this.id);
        }
    }

    public void UpdateBadge() {
        badgeAtt.ResetValue();
        if(badge_list != null) {
            for (int i = 0; i < badge_list.Length; i++) {
                BadgeVo bvo = badge_list[i];
                if(bvo != null) {
                    // Each worn badge is replaced by the current copy from BadgeModel, looked up
                    // by id, before it is summed.
                    badge_list[i] = BadgeModel.Instance.GetData(bvo.id);
                    badgeAtt.AddValue(badge_list[i]);
                }
            }
        }
    }

    public void SetBadge(int pos, BadgeVo bvo) {
        // Only positions 0 to 2 are accepted; other positions are ignored.
        if(pos >= 0 && pos < 3) {
            badge_list[pos] = bvo;
            CalcBadge();
            HeroModel.Instance.UpdateHeroData(id);
        }
    }

    public void CalcBadge() {
        badgeAtt.ResetValue();
        if (badge_list != null) {
            for (int i = 0; i < badge_list.Length; i++) {
                BadgeVo bvo = badge_list[i];
                if (bvo != null) {
                    badgeAtt.AddValue(bvo);
                }
            }
        }
    }
    /// <summary>
    /// 计算收藏的属性的加成
    /// </summary>
    public void CalcCollection() {
        collectionAtt.ResetValue();
        // Sums the collection row of every owned hero with the same profession. The closing
        // UpdateHeroData recalculates only if this hero is already in HeroModel.list.
        foreach(var v in HeroModel.Instance.list) {
            HeroCollectionVo cvo = Data_heroCollection.Instance.Get(v.id);
            if(cvo != null && this.basic.prof == cvo.prof) {
                collectionAtt.AddValue(cvo);
            }
        }
        HeroModel.Instance.UpdateHeroData(id);
    }

    public void CalcStarAtt(BasicAtt bvo) {
        // starBasic is refreshed on every BattleAtt call. When no row exists for this star, bvo is
        // left unchanged.
        starBasic = Data_HeroStar.Instance.Get(this.id, this.star);
        if(starBasic != null) {
            bvo.strength_potential = starBasic.strength_potential;
            bvo.armor_potential = starBasic.armor_potential;
            bvo.magic_potential = starBasic.magic_potential;
            bvo.resist_potential = starBasic.resist_potential;
        }
    }

    public bool UpStar() {
        // Looks up the next star's row; when there is none, no upgrade is possible.
        HeroStarBasic hsb = Data_HeroStar.Instance.Get(this.id, this.star + 1);
        if (hsb != null) {
            // 碎片数量足够
            bool enough = BagModel.Instance.materialBag.CheckMaterial(hsb.stuffid, hsb.stuffnum);
            if (enough) {
                BagModel.Instance.materialBag.DecMaterial(hsb.stuffid, hsb.stuffnum);
                star++;
                Calculate();
                HeroModel.Instance.UpdateHeroData(id);
                SoundBase.Instance.PlaySound(SoundBase.Instance.upStar);
                return true;
            }
        }
        return false;
    }

    public bool CheckUpStar() {
        // Runs the same checks as UpStar but spends nothing and changes no state.
        HeroStarBasic hsb = Data_HeroStar.Instance.Get(this.id, this.star + 1);
        if (hsb != null) {
            // 碎片数量足够
            bool enough = BagModel.Instance.materialBag.CheckMaterial(hsb.stuffid, hsb.stuffnum);
            if (enough) {
                return true;
            }
        }
        return false;
    }

    public bool UpHonour() {
        // Honour stops at 100. Each step spends honourExp units of the material that
        // Data_HeroHonour maps to this hero's id.
        if(honourBasic.honour >= 100) {
            return false;
        }
        HeroHonourBasic hhb = Data_HeroHonour.Instance.Get(honourBasic.honour + 1);
        if(hhb != null) {
            int id = Data_HeroHonour.Instance.GetStuff(basic.id);
            bool enough = BagModel.Instance.materialBag.CheckMaterial(id, hhb.honourExp);
            if (enough) {
                BagModel.Instance.materialBag.DecMaterial(id, hhb.honourExp);
                honourBasic = hhb;
                Calculate();
                HeroModel.Instance.UpdateHeroData(this.id);
                return true;
            }
        }
        return false;
    }

    public void SetHonour(int honour) {
        HeroHonourBasic hhb = Data_HeroHonour.Instance.Get(honour);
        if(hhb != null) {
            // A level with no row leaves honour unchanged. This method does not recalculate, so
            // totals change only on a later Calculate.
            honourBasic = hhb;
        }
    }

    public void SetHp(int value) {
        hp = value;
        // Clamps the value to the range 0 to hp_lim.
        if(hp < 0) {
            hp = 0;
        }else if(hp > hp_lim) {
            hp = hp_lim;
        }
    }

    public void AgilityReHp() {
        // Regains five HP per agility point, clamped by SetHp. Example: agility 12 restores 60.
        SetHp(hp + agility * 5);
    }

    public float GetEskAdd(int skillid) {
        return equip.GetEskAdd(skillid);
    }

}
