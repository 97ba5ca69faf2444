/*
 * Plays a battle as a timed replay of a fight that is computed in full before anything is shown.
 * When the adventure model switches to the battle state, StartBattle builds the unit list (heroes
 * against monsters, or two hero teams in a PK), has BattleModel resolve the whole fight and
 * fetches its report list. CreateRoles then spawns one view per unit, and Update plays one report
 * per REPORT_TIME tick. After the last report, BattleOver writes hero HP back, grants rewards on a
 * win and opens the result panel, whose OK button decides where the adventure goes next. The units
 * and roles lists are kept in the same order, so report indices address both.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 战斗界面 探险进入战斗状态时计算战斗，按战报播放，结束后结算
/// </summary>
public class BattleView : MonoBehaviour
{
    /// <summary>
    /// With 20 reports the replay lasts about 10 seconds, plus one more interval before settlement.
    /// </summary>
    public const float REPORT_TIME = 0.5f;     //每条战报播放时间
    public BattleEnd battleEnd;
    public GameObject heroTeam;
    public GameObject monTeam;
    public Text roundText;

    AdventureModel model = Singleton<AdventureModel>.Instance;
    /// <summary>
    /// units[i] and roles[i] describe the same fighter; report.actor and BattleTarget.unit index
    /// both lists.
    /// </summary>
    List<BattleUnit> units;
    List<BattleReport> reports;
    List<RoleMono> roles = new List<RoleMono>();
    int reportIndex;
    float time;
    bool playing;

    /// <summary>
    /// Subscribed for the whole life of the object and removed in OnDestroy, so the model does not
    /// call back into a destroyed view.
    /// </summary>
    void Awake()
    {
        model.Event_StateChange += StateChange;
        model.Event_BoxMonster += BoxMonster;
    }

    void OnDestroy()
    {
        model.Event_StateChange -= StateChange;
        model.Event_BoxMonster -= BoxMonster;
    }

    void StateChange(AdventureState state)
    {
        if (state == AdventureState.battle)
        {
            StartBattle();
        }
        else
        {
            // Leaving the battle state mid-replay halts Update without running BattleOver.
            playing = false;
        }
    }

    bool IsPk()
    {
        // A missing scene counts as a normal battle.
        return model.scene != null && model.scene.basic.type == SCENE_TYPE.pk;
    }

    void StartBattle()
    {
        int sceneId = model.CurrentSceneId;
        if (IsPk())
        {
            // A PK with no heroes yields null, which the check below turns into a stop.
            units = model.HeroNum() == 0 ? null : new List<BattleUnit>();
            if (units != null)
            {
                BattleModel.AddHeroes(units, model.heroList, TEAM_TYPE.TEAM_A);
                BattleModel.AddHeroes(units, Singleton<PkModel>.Instance.heroList, TEAM_TYPE.TEAM_B);
            }
        }
        else
        {
            units = BattleModel.InitBattleData(model.heroList, model.nextMonster == null ? null : model.nextMonster.MonsterList);
        }
        // Stopping here skips all playback and settlement.
        if (units == null)
        {
            model.StateChange(AdventureState.stop);
            return;
        }
        foreach (BattleUnit unit in units)
        {
            // Only enemy monsters get boss data, and each boss model applies it only when the
            // current scene is its own scene.
            if (unit.team != TEAM_TYPE.TEAM_B || unit.monster == null) continue;
            if (sceneId == TowerBossModel.SCENE_ID) Singleton<TowerBossModel>.Instance.InitMonsterData(unit);
            if (sceneId == CrysBossModel.SCENE_ID) Singleton<CrysBossModel>.Instance.InitMonsterData(unit);
            if (sceneId == SkillBossModel.SCENE_ID) Singleton<SkillBossModel>.Instance.InitMonsterData(unit);
        }
        // A PK passes PkModel.rand into the fight, other battles pass null; the report list is
        // read only after BeginFight has resolved the fight.
        BattleModel.Instance.BeginFight(units, IsPk() ? Singleton<PkModel>.Instance.rand : null);
        reports = BattleModel.Instance.GetReport();
        CreateRoles();
        // Starting the timer at 0 makes the first report play on the very next frame.
        reportIndex = 0;
        time = 0;
        playing = true;
    }

    void CreateRoles()
    {
        // Clears the role views left from the previous battle; the null check skips objects that
        // are already destroyed.
        foreach (RoleMono rm in roles)
        {
            if (rm != null) Destroy(rm.gameObject);
        }
        roles.Clear();
        foreach (BattleUnit unit in units)
        {
            bool isHero = unit.monster == null;
            GameObject obj = Singleton<ResourceManager>.Instance.Load(isHero ? ResourceType.Role : ResourceType.Mon, unit.bodyid, unit.team == TEAM_TYPE.TEAM_A ? heroTeam : monTeam);
            RoleMono rm = obj.transform.GetComponent<RoleMono>();
            int[] p = unit.team == TEAM_TYPE.TEAM_A ? ExploreMono.RolePos[unit.pos] : ExploreMono.MonPos[unit.pos];
            // Enemy x is mirrored across a 720-unit width: a slot at x 100 is drawn at 620 and
            // faces left (-1).
            rm.SetPos(unit.team == TEAM_TYPE.TEAM_A ? p[0] : 720 - p[0], p[1]);
            rm.RoleDirection(unit.team == TEAM_TYPE.TEAM_A ? 1 : -1);
            rm.SetName(unit.name);
            rm.InitHp(unit.hp, unit.hp_lim);
            // Roles are added in unit order, which keeps roles[i] matched to units[i].
            roles.Add(rm);
        }
    }

    void Update()
    {
        if (!playing) return;
        // Countdown per report: with 3 reports they play at 0, 0.5 and 1.0 s, and BattleOver runs
        // at 1.5 s.
        time -= Time.deltaTime;
        if (time > 0) return;
        time = REPORT_TIME;
        if (reportIndex < reports.Count)
        {
            PlayReport(reports[reportIndex++]);
        }
        else
        {
            playing = false;
            BattleOver();
        }
    }

    void PlayReport(BattleReport report)
    {
        // reportIndex was already incremented in Update, so the first report shows "行动 1/3".
        if (roundText != null) roundText.text = "行动 " + (reportIndex) + "/" + reports.Count;
        RoleMono actor = roles[report.actor];
        if (actor != null)
        {
            actor.Attack();
            // A skill that hits several targets plays one effect over the whole opposing team; a
            // single-target skill plays on that target in the loop below.
            if (report.skillId > 0 && report.targets.Count > 1)
                Singleton<SkillModel>.Instance.PlaySkillAll(report.skillId, units[report.actor].team, units[report.actor].team == TEAM_TYPE.TEAM_A ? monTeam : heroTeam);
        }
        foreach (BattleTarget t in report.targets)
        {
            RoleMono rm = roles[t.unit];
            if (rm == null) continue;
            if (report.skillId > 0 && report.targets.Count == 1)
                Singleton<SkillModel>.Instance.PlaySkill(rm, report.skillId, units[report.actor].team, report.effectType);
            rm.Hit(t.damage, t.hp, t.type, t.revive);
            // Buffs are redrawn only when the report carries a buff list.
            if (t.buffs != null) rm.SetBuffs(t.addBuff, t.buffs);
        }
    }

    //战斗结束结算
    void BattleOver()
    {
        BATTLE_RESULT result = BattleModel.Instance.GetBattleResult();
        int sceneId = model.CurrentSceneId;
        foreach (BattleUnit unit in units)
        {
            // Only TEAM_A HP is written back, into the hero slot given by the unit's position.
            if (unit.team != TEAM_TYPE.TEAM_A) continue;
            HeroVo hvo = model.heroList[unit.pos];
            if (hvo != null) hvo.SetHp(unit.hp);
        }
        model.BattleEnd();
        List<MaterialVo> awards = new List<MaterialVo>();
        List<int> skills = null;
        if (IsPk())
        {
            // PK results reach the server only for scene 300.
            if (model.scene.basic.id == 300) Server.Instance.PkResult(result == BATTLE_RESULT.a_win ? PK_RESULT.win : PK_RESULT.lose);
        }
        else if (result == BATTLE_RESULT.a_win)
        {
            int exp = BattleModel.Instance.GetExp();
            // On a win every hero present gets the same exp; losses and overtime skip this whole
            // block, so awards stays empty.
            foreach (HeroVo hvo in model.heroList)
            {
                if (hvo != null) hvo.AddExp(exp);
            }
            foreach (BattleUnit unit in units)
            {
                if (unit.monster == null) continue;
                // Each monster killed is recorded in the scene and counted for kill tasks, and
                // bosses also for boss tasks.
                Singleton<SceneModel>.Instance.KillMonster(sceneId, unit.sid);
                Singleton<TaskModel>.Instance.Counter(TASK_COND_TYPE.kill, unit.sid, 1);
                if (unit.monster.type == MonsterType.boss) Singleton<TaskModel>.Instance.Counter(TASK_COND_TYPE.boss, unit.sid, 1);
            }
            SceneVo from = Singleton<SceneModel>.Instance.BossSceneReback(sceneId);
            if (from != null) Singleton<OpenModel>.Instance.BossWin(from.id);
            if (sceneId == TowerBossModel.SCENE_ID) Singleton<TowerBossModel>.Instance.BattleWin();
            if (sceneId == CrysBossModel.SCENE_ID) Singleton<CrysBossModel>.Instance.BattleWin();
            if (sceneId == SkillBossModel.SCENE_ID)
            {
                // The skill-boss list holds at most one id and only when NextNewSkill returns a
                // positive id; the same list goes to Challenge and to the panel.
                skills = new List<int>();
                int id = Singleton<SkillBossModel>.Instance.NextNewSkill();
                if (id > 0) skills.Add(id);
                Singleton<SkillBossModel>.Instance.Challenge(skills);
            }
            foreach (DropGoods goods in BattleModel.Instance.GetDropGoods())
            {
                model.dropGoods.Add(goods);
                // Drops are both stored on the model for pickup and flattened into the list the
                // panel shows.
                awards.AddRange(goods.list);
            }
            if (model.IsEnd()) model.UnlockNewScene();
        }
        battleEnd.OpenView(result, awards);
        if (skills != null) battleEnd.ShowSkill(skills);
        // The OK handler is attached anew for each battle.
        battleEnd.Event_ClickOk += BattleEndOk;
    }

    void BattleEndOk()
    {
        // The result is read again from BattleModel: a PK stops, a loss stops and ends the
        // adventure, a win in a boss scene returns to the previous scene, and any other win moves
        // on.
        model.PickupAll();
        if (IsPk())
        {
            model.StateChange(AdventureState.stop);
        }
        else if (BattleModel.Instance.GetBattleResult() != BATTLE_RESULT.a_win)
        {
            model.StateChange(AdventureState.stop);
            model.AdventureEnd(true);
        }
        else if (model.scene.basic.type == SCENE_TYPE.boss)
        {
            model.RebackScene();
        }
        else
        {
            model.AdventureNext();
        }
    }

    //宝箱怪
    void BoxMonster()
    {
        // A box monster skips combat and shows its rewards directly; a null reward passes a null
        // list to the panel.
        DropGoods goods = model.GetBoxMonsterAward();
        battleEnd.OpenView(BATTLE_RESULT.box, goods == null ? null : goods.list);
        battleEnd.Event_ClickOk += BoxEndOk;
    }

    void BoxEndOk()
    {
        model.PickupAll();
        model.AdventureNext();
    }
}
