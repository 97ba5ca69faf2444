/*
 * Holds the player's owned heroes in one list and keeps their derived stats in step with the rest
 * of the game. The constructor subscribes to equipment, skill, artifact and badge events from
 * other models. Each handler recalculates the affected heroes and raises Event_HeroUpdate or
 * Event_DataChange. Team placement is stored on each hero as teamNum and teamPos, where teamNum 0
 * means the hero is not on a team. HeroJoinToTeam moves heroes between slots and raises
 * Event_HeroJoinTeam for each hero whose placement changes.
 */
using System.Collections.Generic;
using UnityEngine;

public enum COLLECTION_TYPE {
    basic, lv2, lv3, epic, myth
}


public class HeroModel : Singleton<HeroModel> {
    public event EventType Event_DataChange;
    public event EventType<HeroVo> Event_HeroJoinTeam;
    public event EventType<HeroVo> Event_HeroUpdate;

    public List<HeroVo> list = new List<HeroVo>();

    public HeroModel() {
        // The subscriptions are made once here and are not removed anywhere in this class, so the
        // handlers below run for the life of this instance.
        BagModel.Instance.Event_EquipChange += OnEquipDataChange;
        SkillModel.Instance.Event_SkillUpChange += SkillUpLevel;
        ArtifactModel.Instance.Event_ValueChange += ValueChange;
        BadgeModel.Instance.Event_OneDataChange += BadgeValueChange;
    }

    private void OnEquipDataChange(GoodsVo gvo) {
        // Stops at the first hero whose Equips returns true, so later heroes are not asked about
        // the same goods item.
        foreach(HeroVo hvo in list) {
            bool result = hvo.equip.EquipDataChange(gvo);
            if(result)
                return;
        }
    }


    public void SetList(List<HeroVo> list) {
        // Replaces the list wholesale without recalculating any stats. Heroes already on a team
        // are announced one by one before the general data-change event fires.
        this.list = list;
        
        foreach(HeroVo hvo in list) {
            // 把上阵的英雄 通知出去
            if(hvo.teamNum > 0) {
                Event_HeroJoinTeam?.Invoke(hvo); 
            }
        }
        Dispatch(Event_DataChange);
    }

    /// <summary>
    /// 装备不同的技能
    /// </summary>
    public void InitSkillUser() {
        foreach(var hvo in list) {
            if (hvo.skill_list == null) {
                continue;
            }
            for (int i = 0; i < hvo.skill_list.Length; i++) {
                SkillModel.Instance.EquipSkill(hvo.id, hvo.skill_list[i]);
            }
        }
    }

    public void AddHero(int id) {
        // A duplicate id is ignored, so this path adds each hero id at most once.
        if (GetHero(id) != null) {
            return;
        }
        
        HeroVo hvo = new HeroVo(id);
        // The artifact bonus must be set before CalcPassive, which ends by calling Calculate.
        // CalcCollection runs before the hero is added to list, so it counts only heroes already
        // owned; BuyHero reruns collection for every hero afterwards.
        hvo.artifact = ArtifactModel.Instance.ArtifactAtt(hvo.basic.prof);
        hvo.CalcPassive();
        hvo.Calculate();
        hvo.CalcCollection();
        list.Add(hvo);
        Dispatch(Event_DataChange);
    }

    public HeroVo GetHero(int id) {
        // Scans from the end and returns the first match, or null when the id is not owned.
        for (int i = list.Count - 1; i >= 0; i--) {
            HeroVo hvo = list[i];
            if(hvo.id == id) {
                return hvo;
            }
        }
        return null;
    }

    public HeroVo RemoveHero(int id) {
        for(int i = list.Count - 1; i >= 0; i--) {
            HeroVo hvo = list[i];
            if(hvo.id == id) {
                list.Remove(hvo);
                Dispatch(Event_DataChange);
                return hvo;
            }
        }
        return null;
    }

    /// <summary>
    /// 英雄上阵
    /// </summary>
    /// <param name="data">英雄Vo</param>
    /// <param name="TeamNum">第几队</param>
    /// <param name="TeamPos">第几阵型位</param>
    public void HeroJoinToTeam(HeroVo data, int TeamNum, int TeamPos) {
        // Nothing happens when the hero already sits in that exact slot, so no event fires.
        if(data == null || (data.teamNum == TeamNum && data.teamPos == TeamPos)) {
            return;
        }

        // 被替换下的英雄
        foreach (HeroVo vo in list) {
            // Any other hero in the target slot is set to teamNum 0 and announced. The joining
            // hero's previous slot is simply left empty.
            if(vo != data && vo.teamNum == TeamNum && vo.teamPos == TeamPos) {
                // 被替换下的英雄
                vo.teamNum = 0;
                vo.teamPos = 0;
                if(Event_HeroJoinTeam != null) {
                    Event_HeroJoinTeam(vo);
                }
            }
        }

        data.teamNum = TeamNum;
        data.teamPos = TeamPos;

        if(Event_HeroJoinTeam != null) {
            Event_HeroJoinTeam(data);    // 上阵英雄
        }
    }

    public HeroVo[] GetHeroTeam(int teamNum) {
        // Index i holds the hero at teamPos i + 1, so positions 1 to 3 fill the array and empty
        // positions stay null. Example: a hero with teamPos 2 lands in hvoArr[1].
        HeroVo[] hvoArr = new HeroVo[3];

        foreach (HeroVo vo in list) {
            if(vo.teamNum == teamNum && vo.teamPos <= 3) {
                hvoArr[vo.teamPos - 1] = vo;
            }
        }
        return hvoArr;
    }

    /// <summary>
    /// 返回队员
    /// </summary>
    /// <param name="teamNum"></param>
    /// <param name="teamPos"></param>
    /// <returns></returns>
    public HeroVo GetHeroTeammate(int teamNum, int teamPos) {
        foreach (var vo in list) {
            if(vo.teamNum ==teamNum && vo.teamPos == teamPos) {
                return vo;
            }
        }
        return null;
    }

    public int GetHeroTeammateLv(int teamNum, int teamPos) {
        HeroVo hvo = GetHeroTeammate(teamNum, teamPos);
        if(hvo != null) {
            return hvo.level;
        }
        // Returns 0 for an empty slot, since heroes start at level 1.
        return 0;
    }

    public void UpdateHeroData(int id) {
        foreach (HeroVo vo in list) {
            if(vo.id == id) {
                UpdateHeroData(vo);
            }
        }
    }

    public void UpdateHeroData(HeroVo vo) {
        if(vo != null) {
            vo.Calculate();
        }
        // The update event fires even when vo is null, so subscribers receive a null hero in that
        // case.
        if(Event_HeroUpdate != null) {
            Event_HeroUpdate(vo);
        }   
    }

    void Dispatch(EventType handler) {
        if (handler != null) {
            handler();
        }
    }

    public string GetHeroName(int id) {
        foreach(var hvo in list) {
            if(hvo.id == id) {
                return hvo.basic.name;
            }
        }
        return "";
    }

    private void SkillUpLevel(int oldid, int newid) {
        foreach(HeroVo hvo in list) {
            // Replaces the old skill id only in the first hero found carrying it, recalculates
            // that hero and stops.
            for (int i = 0; i < hvo.skill_list.Length; i++) {
                if (hvo.skill_list[i] == oldid) {
                    hvo.skill_list[i] = newid;
                    UpdateHeroData(hvo);
                    return;
                }
            }
        }
    }

    private void ValueChange() {
        foreach (var hvo in list) {
            // An artifact change can touch any profession, so each hero refetches its bonus by
            // profession and recalculates. A single data-change event follows.
            hvo.artifact = ArtifactModel.Instance.ArtifactAtt(hvo.basic.prof);
            hvo.Calculate();
        }
        Dispatch(Event_DataChange);
    }

    void BadgeValueChange(BadgeVo bvo) {
        // A userid of 0 or less means no hero wears the badge, so nothing is recalculated.
        if (bvo.userid > 0) {
            HeroVo hvo = GetHero(bvo.userid);
            if (hvo != null) {
                hvo.CalcBadge();
                UpdateHeroData(hvo);
            }           
        }
    }

    public static string ProfName(HERO_PROF prof) {
        switch (prof) {
            case HERO_PROF.assassin: return "刺客";
            case HERO_PROF.caster: return "施法者";
            case HERO_PROF.guard: return "卫士";
            case HERO_PROF.hunter: return "猎人";
            case HERO_PROF.barbarian: return "野蛮人";
            case HERO_PROF.knight: return "骑士"; 
            default: return "无";
        }
    }

    public static string ProfEx(HERO_PROF prof) {
        switch (prof) {
            case HERO_PROF.assassin: return "使用匕首武器可增加25%物理攻击伤害。";
            case HERO_PROF.caster: return "使用法杖武器可增加25%魔法攻击伤害。";
            case HERO_PROF.guard: return "使用大刀武器可增加20%物理攻击伤害、20%魔法攻击伤害。";
            case HERO_PROF.hunter: return "使用长剑武器可增加20%物理攻击伤害、20%魔法攻击伤害。";
            case HERO_PROF.barbarian: return "使用斧头武器可增加25%物理攻击伤害。";
            case HERO_PROF.knight: return "使用锤子武器可增加25%魔法攻击伤害。";
            default: return "";
        }
    }

    /// <summary>
    /// 职业系统
    /// </summary>
    /// <param name="prof">职业</param>
    /// <param name="subtype">使用武器子类型</param>
    /// <param name="damage">物理or魔法攻击</param>
    /// <returns></returns>
    public static float ProfAttackEx(HERO_PROF prof, GOODS_SUB_TYPE subtype, DAMAGE_TYPE damage) {
        // Returns the damage bonus fraction for a matching profession and weapon subtype. Guard
        // with knife and hunter with sword ignore the damage type, so both physical and magic get
        // 0.2. The other pairings apply to one damage type only. Example: a caster with a staff
        // gets 0.25 for DAMAGE_TYPE.m and 0 for DAMAGE_TYPE.p.
        if(prof == HERO_PROF.assassin && subtype == GOODS_SUB_TYPE.dagger && damage == DAMAGE_TYPE.p) {
            return 0.25f;
        }
        if(prof == HERO_PROF.caster && subtype == GOODS_SUB_TYPE.staff && damage == DAMAGE_TYPE.m) {
            return 0.25f;
        }

        if (prof == HERO_PROF.guard && subtype == GOODS_SUB_TYPE.knife) {
            return 0.2f;
        }

        if (prof == HERO_PROF.hunter && subtype == GOODS_SUB_TYPE.sword) {
            return 0.2f;
        }

        if (prof == HERO_PROF.barbarian && subtype == GOODS_SUB_TYPE.axe && damage == DAMAGE_TYPE.p) {
            return 0.25f;
        }

        if (prof == HERO_PROF.knight && subtype == GOODS_SUB_TYPE.hammer && damage == DAMAGE_TYPE.m) {
            return 0.25f;
        }
        return 0.0f;
    }


}
