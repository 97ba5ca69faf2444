/*
 * Defines skill table rows and the talent wrapper that walks them. SkillVo holds one level of a
 * skill, linked to its next level by nextid, plus userid for the hero who has it equipped, and
 * static helpers that turn damage and target enum values into display text. TalentVo tracks a
 * level on one skill chain that starts at sid: levels 0 and 1 both use the base row, and each
 * further level follows nextid once, stopping at the end of the chain.
 */
using UnityEngine;

public class SkillVo:BasicAtt{
    public int id;                      //技能编号
    public string name;                 //技能名称
    public string describe;             //技能描述
    public int icon;                    //技能图标
    public int skillEffect;             //技能特效
    public SKILL_EFFECT_TYPE effectType;//施放特效
    public SKILL_TYPE skillType;		//技能类型
    public DAMAGE_TYPE damageType;	    //技能伤害类型
    public TARGET_TYPE targetType;	    //技能目标类型
    public float trigger;               //技能触发
    public int buffid;                  //技能附带buffid
    public int remove_negative;         //解除负面
    public int rec_hp;                  //回复HP
    public int price;				    //金额
    public int quality;				    //品质
    /// <summary>
    /// A value of 0 or less ends the upgrade chain; TalentVo and SkillModel follow this link.
    /// </summary>
    public int nextid;				    //下一级技能
    /// <summary>
    /// 0 means not equipped; EquipSkill assigns an owner only when it is 0.
    /// </summary>
    public int userid;				    //谁使用该技能


    public static string GetDamageTypeName(DAMAGE_TYPE type)
    {
        switch (type)
        {
            case DAMAGE_TYPE.p:
                return "物理攻击技能";
            case DAMAGE_TYPE.m:
                return "魔法攻击技能";
            case DAMAGE_TYPE.o:
                return "辅助技能";
        }
        // Unknown values give an empty string.
        return "";
    }

    public static string GetTargetTypeName(TARGET_TYPE type)
    {
        switch (type)
        {
            case TARGET_TYPE.self:
                return "自己";
            case TARGET_TYPE.teamRand:
                return "随机一个队员";
            case TARGET_TYPE.teamLowest:
                return "生命值最低的队员";
            case TARGET_TYPE.teamAll:
                return "全体队员";
            case TARGET_TYPE.teamFront:
                return "最前面的队员";
            case TARGET_TYPE.enemyFront:
                return "最前方的敌人";
            case TARGET_TYPE.enemyRand:
                return "随机敌人";
            case TARGET_TYPE.enemyLast:
                return "最后面的敌人";
            case TARGET_TYPE.enemyAll:
                return "全体敌人";
            case TARGET_TYPE.enemyLowest:
                return "生命值最低的敌人";
            case TARGET_TYPE.rand:
                return "全场随机目标";
        }
        // Unknown values give an empty string.
        return "";
    }
}

public class TalentVo
{
    public int sid;
    /// <summary>
    /// 0 means not learned; data still holds the base skill at level 0.
    /// </summary>
    public int level = 0; //初始0
    public SkillVo data;

    public TalentVo(int _sid)
    {
        sid = _sid;
        data = Singleton<Data_Skill>.Instance.Get(sid);
    }

    /// <summary>
    /// Follows nextid level - 1 times from the base: level 3 follows it twice, and levels 0 and 1
    /// both end on the base skill. If the chain ends early, data stays on its last row while level
    /// keeps the requested value.
    /// </summary>
    public void SetLevel(int _level)
    {
        level = _level;
        SkillVo nextVo = Singleton<Data_Skill>.Instance.Get(sid);
        for (int i = 1; i < level; i++)
        {
            if (nextVo != null && nextVo.nextid > 0)
            {
                nextVo = Singleton<Data_Skill>.Instance.Get(nextVo.nextid);
            }
        }
        data = nextVo;
    }
    public bool UpLevel()
    {
        // The first upgrade only sets level to 1 and keeps data on the base row, which matches
        // SetLevel(1).
        if (level == 0) //升级天赋到1级
        {
            level = 1; //当前等级
            return true;
        }
        else if (null != data && data.nextid > 0) //表示可以继续升级
        {
            // Later upgrades follow nextid once; at the end of the chain the call returns false
            // and nothing changes.
            data = Singleton<Data_Skill>.Instance.Get(data.nextid);
            level += 1;
            return true;
        }
        return false;
    }
    /// <summary>
    /// //重置等级
    /// </summary>
    public void ResetLevel()
    {
        // Back to not learned, with data on the base row again.
        level = 0;
        data = Singleton<Data_Skill>.Instance.Get(sid);
    }
}
