/*
 * Computes a whole fight in one call and stores it as reports for the view to replay.
 * InitBattleData builds BattleUnit entries for heroes (team A) and monsters (team B). BeginFight
 * runs up to MAX_ROUND rounds in which each living unit acts in agility order through Act, which
 * picks a skill, resolves targets and applies Support or Attack. The fight stops once a team has
 * nobody alive, otherwise it ends as overtime, and only an A win rolls drops. All rolls made in
 * this class use one System.Random, seeded from rand when given.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战斗单位 英雄或怪物
/// </summary>
public class BattleUnit : BasicAtt
{
    /// <summary>
    /// Holds unmodified base stats; Calculate rebuilds the unit's own fields from these and the
    /// buffs each time.
    /// </summary>
    public BasicAtt basicAtt = new BasicAtt();  //基础属性
    public BuffList buffs = new BuffList();
    public int hp;
    public TEAM_TYPE team;
    public int pos;
    public int sid;                             //英雄id或怪物id
    public string name;
    public string bodyid;
    public MonsterBasic monster;                //怪物数据，英雄为null
    public int[] skills = new int[0];
    /// <summary>
    /// Set by the first revive in Attack, so im_die saves a unit once per fight.
    /// </summary>
    public bool revived;

    public bool IsDead { get { return hp <= 0; } }

    /// <summary>
    /// Sums base and buff values, then overwrites the four attack and defense stats with percentage
    /// bonuses and halving; e.g. patk 200, po_patk 0.2 and weak give 200 × 1.2 × 0.5 = 120. hp_lim
    /// comes from base alone, and hp is clamped down to it.
    /// </summary>
    public void Calculate()
    {
        ResetValue();
        AddValue(basicAtt);
        AddValue(buffs);
        patk = Mathf.RoundToInt(basicAtt.patk * (1 + buffs.po_patk) * (buffs.weak > 0 ? 0.5f : 1f));
        matk = Mathf.RoundToInt(basicAtt.matk * (1 + buffs.po_matk) * (buffs.seal > 0 ? 0.5f : 1f));
        pdef = Mathf.RoundToInt(basicAtt.pdef * (1 + buffs.po_pdef) * (buffs.cripple > 0 ? 0.5f : 1f));
        mdef = Mathf.RoundToInt(basicAtt.mdef * (1 + buffs.po_mdef) * (buffs.cripple > 0 ? 0.5f : 1f));
        hp_lim = basicAtt.hp_lim;
        if (hp > hp_lim) hp = hp_lim;
    }
}

/// <summary>
/// 一个目标的受击结果
/// </summary>
public class BattleTarget
{
    public int unit;
    public int damage;
    public int hp;
    public HurtType type;
    public int revive;
    /// <summary>
    /// Icon of the buff that landed, or 0 when none did.
    /// </summary>
    public int addBuff;
    public BuffIconVo[] buffs;
}

/// <summary>
/// 战报 一次行动
/// </summary>
public class BattleReport
{
    public int actor;
    public int skillId;                 //0为普通攻击
    public SKILL_EFFECT_TYPE effectType;
    public List<BattleTarget> targets = new List<BattleTarget>();
}

/// <summary>
/// 战斗计算 一次算完整场战斗，界面按战报播放
/// </summary>
public class BattleModel : Singleton<BattleModel>
{
    public const int MAX_ROUND = 30;
    /// <summary>
    /// Damage is atk × DEF_RATE / (DEF_RATE + def), so a defense of 100 halves damage.
    /// </summary>
    public const int DEF_RATE = 100;        //防御减伤系数
    List<BattleUnit> units = new List<BattleUnit>();
    List<BattleReport> reports = new List<BattleReport>();
    List<DropGoods> drops = new List<DropGoods>();
    BATTLE_RESULT result;
    System.Random random;

    public static List<BattleUnit> InitBattleData(HeroVo[] heroList, MonsterVo[] monList)
    {
        List<BattleUnit> list = new List<BattleUnit>();
        AddHeroes(list, heroList, TEAM_TYPE.TEAM_A);
        bool hasHero = list.Count > 0, hasMon = false;
        for (int i = 0; monList != null && i < monList.Length; i++)
        {
            if (monList[i] == null || monList[i].basic == null) continue;
            list.Add(MonsterUnit(monList[i].basic, i));
            hasMon = true;
        }
        // Returns null unless both sides got at least one unit, so callers must check.
        return hasHero && hasMon ? list : null;
    }

    //英雄上场，空位跳过
    public static void AddHeroes(List<BattleUnit> list, IList<HeroVo> heroList, TEAM_TYPE team)
    {
        for (int i = 0; heroList != null && i < heroList.Count; i++)
        {
            // pos is the array index, so empty slots leave gaps and the front unit is the one with
            // the lowest pos.
            if (heroList[i] != null) list.Add(HeroUnit(heroList[i], team, i));
        }
    }

    static BattleUnit HeroUnit(HeroVo hvo, TEAM_TYPE team, int pos)
    {
        BattleUnit unit = new BattleUnit() { team = team, pos = pos, sid = hvo.id, name = hvo.basic.name, bodyid = hvo.basic.bodyid };
        unit.basicAtt.AddValue(hvo);
        List<int> skills = new List<int>();
        foreach (int id in hvo.skill_list)
        {
            if (id > 0) skills.Add(id);
        }
        unit.skills = skills.ToArray();
        // A hero keeps carried hp when it is positive and otherwise starts full; Calculate then
        // clamps it to hp_lim.
        unit.hp = hvo.hp > 0 ? hvo.hp : hvo.hp_lim;
        unit.Calculate();
        return unit;
    }

    static BattleUnit MonsterUnit(MonsterBasic mb, int pos)
    {
        BattleUnit unit = new BattleUnit() { team = TEAM_TYPE.TEAM_B, pos = pos, sid = mb.id, name = mb.name, bodyid = mb.bodyid, monster = mb };
        unit.basicAtt.AddValue(mb);
        // Potential adds a share of the stat; e.g. strength 50 with potential 40 adds 20 patk.
        unit.basicAtt.patk += Mathf.RoundToInt(mb.strength * mb.strength_potential / 100);
        unit.basicAtt.pdef += Mathf.RoundToInt(mb.armor * mb.armor_potential / 100);
        unit.basicAtt.matk += Mathf.RoundToInt(mb.magic * mb.magic_potential / 100);
        unit.basicAtt.mdef += Mathf.RoundToInt(mb.resist * mb.resist_potential / 100);
        unit.skills = mb.skill_list ?? new int[0];
        unit.Calculate();
        unit.hp = unit.hp_lim;
        return unit;
    }

    /// <summary>
    /// 开始战斗 rand为竞技场的随机数，同样的随机数得到同样的战报
    /// </summary>
    public void BeginFight(List<BattleUnit> list, int[] rand = null)
    {
        units = list;
        reports = new List<BattleReport>();
        drops = new List<DropGoods>();
        int seed = 17;
        if (rand != null)
        {
            // Folds the values in order, with int overflow wrapping in C#'s default unchecked
            // context; e.g. {1, 2} gives 528, then 16370. The same array gives the same seed and
            // so the same fight.
            foreach (int r in rand) seed = seed * 31 + r;
        }
        random = rand != null ? new System.Random(seed) : new System.Random(Random.Range(0, int.MaxValue));
        result = BATTLE_RESULT.overtime;
        for (int round = 0; round < MAX_ROUND && result == BATTLE_RESULT.overtime; round++)
        {
            // Sorting a copy keeps units in place, since report indices point into it.
            List<BattleUnit> order = new List<BattleUnit>(units);
            // Higher agility goes first, then the lower team enum value, then the lower pos; the
            // order is fixed before anyone acts, so agility changes only affect the next round.
            order.Sort((a, b) => b.agility != a.agility ? b.agility.CompareTo(a.agility) : a.team != b.team ? a.team.CompareTo(b.team) : a.pos.CompareTo(b.pos));
            foreach (BattleUnit unit in order)
            {
                if (unit.IsDead) continue;
                Act(unit);
                // Team B is checked first, so an action that empties both sides counts as an A
                // win.
                if (Alive(TEAM_TYPE.TEAM_B) == 0) { result = BATTLE_RESULT.a_win; break; }
                if (Alive(TEAM_TYPE.TEAM_A) == 0) { result = BATTLE_RESULT.b_win; break; }
            }
        }
        if (result == BATTLE_RESULT.a_win) Drop();
    }

    int Alive(TEAM_TYPE team)
    {
        int n = 0;
        foreach (BattleUnit u in units)
        {
            if (u.team == team && !u.IsDead) n++;
        }
        return n;
    }

    float Rand()
    {
        return (float)random.NextDouble();
    }

    void Act(BattleUnit unit)
    {
        BattleReport report = new BattleReport() { actor = units.IndexOf(unit) };
        // Poison ticks before acting for 5% of hp_lim, at least 1; e.g. hp_lim 1000 loses 50, and
        // hp_lim 10 loses 1 because 0.5 rounds to 0.
        if (unit.poison > 0)
        {
            int drug = Mathf.Max(1, Mathf.RoundToInt(unit.hp_lim * 0.05f));
            unit.hp = Mathf.Max(unit.hp - drug, 0);
            report.targets.Add(Target(unit, drug, HurtType.Drug));
            // A poison death ends the turn before buffs advance, leaving only the poison entry in
            // the report.
            if (unit.IsDead)
            {
                reports.Add(report);
                return;
            }
        }
        // Palsy, frozen or sleep skip the action but still advance buffs.
        if (unit.palsy > 0 || unit.frozen > 0 || unit.sleep > 0)
        {
            unit.buffs.BuffTurn();
            unit.Calculate();
            reports.Add(report);
            return;
        }
        SkillVo skill = null;
        if (unit.silent == 0)
        {
            // Skills are rolled in list order and the first success wins; e.g. trigger 0.3 fires
            // 30% of the time. Silence skips all rolls.
            foreach (int id in unit.skills)
            {
                SkillVo svo = Singleton<Data_Skill>.Instance.Get(id);
                if (svo != null && svo.skillType != SKILL_TYPE.passive && Rand() < svo.trigger)
                {
                    skill = svo;
                    break;
                }
            }
        }
        if (skill != null)
        {
            report.skillId = skill.id;
            report.effectType = skill.effectType;
        }
        // With no skill, the unit makes a normal attack on the front enemy; confusion turns any
        // choice into a random living unit, allies and self included.
        TARGET_TYPE targetType = skill != null ? skill.targetType : TARGET_TYPE.enemyFront;
        if (unit.confusion > 0) targetType = TARGET_TYPE.rand;
        foreach (BattleUnit target in Targets(unit, targetType))
        {
            if (skill != null && skill.damageType == DAMAGE_TYPE.o)
                Support(unit, target, skill, report);
            else
                Attack(unit, target, skill, report);
        }
        unit.buffs.BuffTurn();
        unit.Calculate();
        reports.Add(report);
    }

    List<BattleUnit> Targets(BattleUnit unit, TARGET_TYPE type)
    {
        List<BattleUnit> team = new List<BattleUnit>(), enemy = new List<BattleUnit>(), all = new List<BattleUnit>();
        foreach (BattleUnit u in units)
        {
            // Only living units are candidates, and a type without a case yields no targets.
            if (u.IsDead) continue;
            all.Add(u);
            if (u.team == unit.team) team.Add(u); else enemy.Add(u);
        }
        team.Sort((a, b) => a.pos.CompareTo(b.pos));
        enemy.Sort((a, b) => a.pos.CompareTo(b.pos));
        List<BattleUnit> rs = new List<BattleUnit>();
        switch (type)
        {
            case TARGET_TYPE.self: rs.Add(unit); break;
            case TARGET_TYPE.teamAll: rs.AddRange(team); break;
            case TARGET_TYPE.enemyAll: rs.AddRange(enemy); break;
            case TARGET_TYPE.teamFront: rs.Add(team[0]); break;
            case TARGET_TYPE.enemyFront: rs.Add(enemy[0]); break;
            case TARGET_TYPE.enemyLast: rs.Add(enemy[enemy.Count - 1]); break;
            case TARGET_TYPE.teamRand: rs.Add(team[random.Next(team.Count)]); break;
            case TARGET_TYPE.enemyRand: rs.Add(enemy[random.Next(enemy.Count)]); break;
            case TARGET_TYPE.rand: rs.Add(all[random.Next(all.Count)]); break;
            case TARGET_TYPE.teamLowest: rs.Add(Lowest(team)); break;
            case TARGET_TYPE.enemyLowest: rs.Add(Lowest(enemy)); break;
        }
        return rs;
    }

    static BattleUnit Lowest(List<BattleUnit> list)
    {
        BattleUnit low = list[0];
        foreach (BattleUnit u in list)
        {
            // Compares hp as a fraction of hp_lim; on a tie, the earlier unit with the lower pos
            // is kept.
            if ((float)u.hp / u.hp_lim < (float)low.hp / low.hp_lim) low = u;
        }
        return low;
    }

    BattleTarget Target(BattleUnit target, int damage, HurtType type)
    {
        // Captures hp at the time of the call, so later hits in the same report do not change it.
        return new BattleTarget() { unit = units.IndexOf(target), damage = damage, hp = target.hp, type = type, buffs = target.buffs.BuffIcons() };
    }

    //辅助技能：治疗、解除负面、增益，对敌人施加负面状态
    void Support(BattleUnit unit, BattleUnit target, SkillVo skill, BattleReport report)
    {
        int heal = 0;
        if (skill.rec_hp > 0)
        {
            // e.g. rec_hp 100, cure_ex 0.2 and a cursed target heal 100 × 1.2 × 0.5 = 60; the
            // report carries this amount even when the hp_lim cap restores less.
            heal = Mathf.RoundToInt(skill.rec_hp * (1 + unit.cure_ex) * (target.curse > 0 ? 0.5f : 1f));
            target.hp = Mathf.Min(target.hp + heal, target.hp_lim);
        }
        if (skill.remove_negative > 0)
        {
            target.buffs.CleanNegative();
        }
        // The buff is applied whether or not anything was healed.
        int addBuff = AddBuff(target, skill.buffid);
        target.Calculate();
        BattleTarget bt = Target(target, heal, HurtType.AddHp);
        bt.addBuff = addBuff;
        report.targets.Add(bt);
    }

    int AddBuff(BattleUnit target, int buffid)
    {
        BuffVo buff = Singleton<Data_Buff>.Instance.Get(buffid);
        if (buff == null) return 0;
        // A negative buff is refused when the target is immune to any state the buff carries,
        // since each immunity flag multiplies its state; positive buffs are never blocked here.
        if (buff.buffType == BUFF_TYPE.negative && target.im_silent * buff.silent + target.im_frozen * buff.frozen + target.im_palsy * buff.palsy + target.im_confusion * buff.confusion + target.im_sleep * buff.sleep + target.im_weak * buff.weak + target.im_seal * buff.seal + target.im_curse * buff.curse + target.im_poison * buff.poison + target.im_blind * buff.blind + target.im_cripple * buff.cripple > 0) return 0;
        target.buffs.AddBuff(buffid);
        return buff.icon;
    }

    void Attack(BattleUnit unit, BattleUnit target, SkillVo skill, BattleReport report)
    {
        // Normal attacks hit magically only when matk exceeds patk; a tie is physical.
        bool magic = skill != null ? skill.damageType == DAMAGE_TYPE.m : unit.matk > unit.patk;
        // Blind always misses; otherwise the miss chance is target dodge minus attacker hit, e.g.
        // 0.3 − 0.1 = 20%.
        if (unit.blind > 0 || Rand() < target.dodge - unit.hit)
        {
            report.targets.Add(Target(target, 0, HurtType.Miss));
            return;
        }
        float atk = magic ? unit.matk : unit.patk;
        float def = (magic ? target.mdef : target.pdef) * (1 - unit.ignore_def);
        // e.g. atk 300 and def 200 give 300 × 100 / 300 = 100; negative defense counts as 0.
        float dmg = atk * DEF_RATE / (DEF_RATE + Mathf.Max(0, def));
        if (skill != null) dmg = dmg * (1 + skill.increased) + skill.hurt;
        dmg = (dmg + unit.hurt) * (1 + unit.increased - target.reduction);
        // The boss bonus applies to monster types ordered at or after boss in the enum.
        if (target.monster != null && target.monster.type >= MonsterType.boss) dmg *= 1 + unit.boss_increased;
        // Only hero targets, which have no monster data, get dragon_dec.
        if (target.monster == null) dmg *= 1 - target.dragon_dec;
        dmg *= 1 - (magic ? target.shield_mdef : target.shield_pdef);
        HurtType type = magic ? HurtType.MagicHurt : HurtType.Hurt;
        if (Rand() < unit.crit_hit)
        {
            // e.g. crit_hurt 0.5 doubles the damage.
            dmg *= 1.5f + unit.crit_hurt;
            type = magic ? HurtType.MagicCrit : HurtType.Crit;
        }
        int damage = Mathf.Max(1, Mathf.RoundToInt(dmg));
        target.hp = Mathf.Max(target.hp - damage, 0);
        target.buffs.DelSleep();
        int revive = 0;
        if (target.IsDead && target.im_die > 0 && !target.revived)
        {
            target.revived = true;
            target.hp = Mathf.Max(1, Mathf.RoundToInt(target.hp_lim * target.im_die_rec));
            revive = 1;
        }
        // Only skills add buffs, and never to a target that stayed dead.
        int addBuff = target.IsDead || skill == null ? 0 : AddBuff(target, skill.buffid);
        target.Calculate();
        BattleTarget bt = Target(target, damage, type);
        bt.revive = revive;
        bt.addBuff = addBuff;
        report.targets.Add(bt);
        float reflex = magic ? target.m_reflex : target.p_reflex;
        if (reflex > 0 && !unit.IsDead)
        {
            // Reflects the same damage kind; e.g. 200 damage with 0.1 reflex returns 20 before
            // reflex_reduction. The reflected hit skips defense, crit and revive.
            int back = Mathf.Max(1, Mathf.RoundToInt(damage * reflex * (1 - unit.reflex_reduction)));
            unit.hp = Mathf.Max(unit.hp - back, 0);
            report.targets.Add(Target(unit, back, magic ? HurtType.MagicHurt : HurtType.Hurt));
        }
    }

    //胜利掉落 每个怪物按权重掉落一种材料
    void Drop()
    {
        foreach (BattleUnit u in units)
        {
            if (u.monster == null || u.monster.dropProb == null || u.monster.dropProb.Length == 0) continue;
            int all = 0;
            foreach (DropVo d in u.monster.dropProb) all += d.prob;
            // Weighted pick: for weights 3 and 1, r of 0 to 2 takes the first entry and r of 3 the
            // second. With a zero total, Next(0) returns 0 and nothing is picked.
            int r = random.Next(all);
            foreach (DropVo d in u.monster.dropProb)
            {
                if (r < d.prob)
                {
                    // The count includes both bounds, and a max below min collapses to min.
                    int num = random.Next(d.num_min, Mathf.Max(d.num_min, d.num_max) + 1);
                    DropGoods goods = new DropGoods() { index = u.sid };
                    if (num > 0) goods.list.Add(new MaterialVo(d.goodsType, num));
                    drops.Add(goods);
                    break;
                }
                r -= d.prob;
            }
        }
    }

    public List<BattleReport> GetReport()
    {
        // Returns the live list; the next BeginFight replaces it rather than clearing it.
        return reports;
    }

    public List<DropGoods> GetDropGoods()
    {
        return drops;
    }

    public BATTLE_RESULT GetBattleResult()
    {
        return result;
    }

    //战斗经验
    public int GetExp()
    {
        // Sums the exp of every monster unit, killed or not, whatever the result.
        int exp = 0;
        foreach (BattleUnit u in units)
        {
            if (u.monster != null) exp += u.monster.exp;
        }
        return exp;
    }
}
