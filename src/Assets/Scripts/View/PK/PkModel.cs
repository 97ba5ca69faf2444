/*
 * Holds arena state: rank, reward timer, ranking list and the opponent team. GetReward pays gems
 * for the current pkLevel once ts has passed. The opponent lists set through SetHeroList and
 * SetArtifact must be in place before InitData computes opponent stats.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 竞技场 段位，奖励，对手队伍
/// </summary>
public class PkModel : Singleton<PkModel>
{
    public const int REWARD_TIME = 2 * 24 * 60 * 60;//每2天领取一次奖励
    public int pkLevel;//段位
    public int pkNum;//今日升星次数
    public int MaxNum = 10;
    public int season = 1;
    public int ts;//下次领奖时间
    public bool NetInit;
    public int[] rand;//对战随机数
    public int ranking_flashtime;
    public List<RankingVo> ranking_list = new List<RankingVo>();
    //对手
    public List<HeroVo> heroList = new List<HeroVo>();
    public List<ArtifactVo> artifactList = new List<ArtifactVo>();

    public static int PkLvGem(int level)
    {
        // e.g. level 3 pays 20 + 30 = 50 gems.
        return 20 + level * 10;
    }

    public static int[] RandomNum()
    {
        int[] list = new int[100];
        for (int i = 0; i < list.Length; i++)
        {
            // The int overload excludes the upper bound, so each of the 100 values lies in 0 to
            // 9999.
            list[i] = Random.Range(0, 10000);
        }
        return list;
    }

    public int RewardTime()
    {
        return ts - TimerModel.NowTime();
    }

    public void GetReward()
    {
        if (RewardTime() > 0)
        {
            MessageModel.Show("领奖时间未到");
            return;
        }
        int gem = PkLvGem(pkLevel);
        Currency.AddGemstone(gem);
        // The next claim is counted from now, not from the old ts, so a late claim does not
        // shorten the following wait.
        ts = TimerModel.NowTime() + REWARD_TIME;
        MessageModel.Show("获得" + gem + "钻石");
    }

    public void SetHeroList(List<HeroVo> list)
    {
        heroList = list;
    }

    public void SetArtifact(List<ArtifactVo> list)
    {
        artifactList = list;
    }

    //对手队伍属性计算
    public void InitData()
    {
        foreach (HeroVo hvo in heroList)
        {
            if (hvo == null) continue;
            hvo.artifact = Singleton<ArtifactModel>.Instance.CalculateProf(hvo.basic.prof, artifactList);
            hvo.CalcLevelAtt();
            hvo.Calculate();
            // Runs after Calculate so opponents start at their recalculated full hp.
            hvo.hp = hvo.hp_lim;
        }
    }
}

public class RankingVo
{
    public int index;
    public int level;
    public string nickname;
}
