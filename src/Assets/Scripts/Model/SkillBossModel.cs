/*
 * Runs a skill-reward boss challenge with a floor counter, bossLevel, that starts at 1.
 * StartChallenge enters scene 200 through AdventureModel if SceneModel has it unlocked.
 * InitMonsterData sets the boss's hurt and hp_lim from bossLevel. Challenge grants a list of skill
 * ids through SkillModel and then moves up a floor. NextNewSkill and NewRandomSkill choose a
 * reward: for a tier, each of the three damage types offers one random skill from its
 * Data_SkillBoss pool that SkillModel does not yet hold, and one of those offers is picked at
 * random.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillBossModel : Singleton<SkillBossModel>
{
    public event EventType Event_DataChange;
    public int bossLevel = 1;

    public SkillBossModel()
    {
    }
    void Dispatch(EventType handler)
    {
        if (null != handler) handler();
    }
    public const int SCENE_ID = 200;

    public bool TipChallenge() //技能熔炉阵是否能挑战，最多挑战x次
    {
        // True while bossLevel is between 1 and 29, so starting from 1 the player gets 29
        // challenges.
        return bossLevel < 30;
    }

    //载入挑战场景
    public void StartChallenge()
    {
        SceneVo vo = Singleton<SceneModel>.Instance.GetData(SCENE_ID);
        // If scene 200 is not unlocked yet, nothing happens.
        if (null != vo)
        {
            Singleton<AdventureModel>.Instance.IntoScene(vo);
            //载入庇护所场景
            Singleton<AdventureModel>.Instance.ClickGotoScene();
        }
    }
    public BattleUnit InitMonsterData(BattleUnit unit)
    {
        // These values are set, not scaled: at bossLevel 4, hurt is 400 and hp_lim is 10000
        // whatever the template had, and hp then starts full from the recalculated hp_lim.
        unit.basicAtt.hurt = bossLevel * 100;//物理强度等于当层副本ID*100
        unit.basicAtt.hp_lim = bossLevel * 2500;
        unit.Calculate();
        unit.hp = unit.hp_lim;
        return unit;
    }
    public void Challenge(List<int> ids)
    {
        // Only null stops here; an empty list grants nothing but still raises the floor.
        if (null == ids || ids.Count < 0) return;
        foreach (int id in ids)
        {
            SkillVo skill = Data_Skill.Instance.Get(id);
            if (null != skill)
            {
                // Ids missing from Data_Skill are skipped without a message.
                SkillModel.Instance.AddSkill(id);
                MessageModel.SystemShow("获得新技能：" + skill.name);
            }
        }
        bossLevel++; //增加一层
        Dispatch(Event_DataChange);
    }
    /// <summary>
    /// 下一个随机技能
    /// </summary>
    /// <returns></returns>
    public int NextNewSkill()
    {
        // Always asks for tier 3 and passes on the id, or -1 when nothing is left.
        int newID = NewRandomSkill(3); //每次3级
        if (newID > 0)
        {
            SkillVo skill = Data_Skill.Instance.Get(newID);
            return newID;
        }
        return newID;
    }

    public int NewRandomSkill(int lv)
    {
        // Each type contributes at most one candidate, so when all three are available each type
        // has a 1 in 3 chance, whatever the pool sizes.
        int p_id = GetNewSkill(DAMAGE_TYPE.p, lv);
        int m_id = GetNewSkill(DAMAGE_TYPE.m, lv);
        int o_id = GetNewSkill(DAMAGE_TYPE.o, lv);
        List<int> ids = new List<int>();
        if (p_id > 0) ids.Add(p_id);
        if (m_id > 0) ids.Add(m_id);
        if (o_id > 0) ids.Add(o_id);
        if (ids.Count > 0)
        {
            int rid = Random.Range(0, ids.Count);
            return ids[rid];
        }
        // -1 means every pool for this tier is used up or absent.
        return -1;
    }

    int GetNewSkill(DAMAGE_TYPE type, int lv)
    {
        int[] ids = null;
        // Only tiers 1 to 3 of types p, m and o map to pools; any other pair leaves ids null and
        // returns -1.
        if (type == DAMAGE_TYPE.p && lv == 1)
        {
            ids = Data_SkillBoss.p_skill_lv1;
        }
        else if (type == DAMAGE_TYPE.p && lv == 2)
        {
            ids = Data_SkillBoss.p_skill_lv2;
        }
        else if (type == DAMAGE_TYPE.p && lv == 3)
        {
            ids = Data_SkillBoss.p_skill_lv3;
        }
        else if (type == DAMAGE_TYPE.m && lv == 1)
        {
            ids = Data_SkillBoss.m_skill_lv1;
        }
        else if (type == DAMAGE_TYPE.m && lv == 2)
        {
            ids = Data_SkillBoss.m_skill_lv2;
        }
        else if (type == DAMAGE_TYPE.m && lv == 3)
        {
            ids = Data_SkillBoss.m_skill_lv3;
        }
        else if (type == DAMAGE_TYPE.o && lv == 1)
        {
            ids = Data_SkillBoss.o_skill_lv1;
        }
        else if (type == DAMAGE_TYPE.o && lv == 2)
        {
            ids = Data_SkillBoss.o_skill_lv2;
        }
        else if (type == DAMAGE_TYPE.o && lv == 3)
        {
            ids = Data_SkillBoss.o_skill_lv3;
        }
        if (null != ids)
        {
            List<int> skids = new List<int>();
            foreach (int id in ids)
            {
                // Keeps only the ids that SkillModel does not already hold.
                if (!SkillModel.Instance.CheckSkill(id))
                    skids.Add(id);
            }
            if (skids.Count > 0)
            {
                int rid = Random.Range(0, skids.Count);
                return skids[rid];
            }
        }
        return -1;
    }
}
