/*
 * Holds one hero's talents and stores their summed stats on itself as a BasicAtt. The constructor
 * keeps only ids that have data. TalentUpLevel spends one talentPoint per successful level, and
 * TalentReset refunds all levels for RESET_PAY prestige. Both then recalculate and ask HeroModel
 * to refresh the owning hero by id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 英雄天赋
/// </summary>
public class Talent : BasicAtt {

    public int id;

    public static int[] OpenLevel = { 0, 0, 10, 10, 20, 20, 30, 30 };   // 天赋开放需要的等级
    public List<TalentVo> list= new List<TalentVo>();
    public int talentPoint;     // 可用于学习天赋的点数

    public const int RESET_PAY = 500;

    public Talent(int[] ids) {
        
        for (int i = 0; i < ids.Length; i++) {
            TalentVo tvo = new TalentVo(ids[i]);
            if (tvo.data != null) {
                list.Add(tvo);
            }
        }
        Calculate();
    }

    /// <summary>
    /// 计算天赋的属性
    /// </summary>
    public void Calculate() {
        ResetValue();
        foreach (var v in list) {
            // Only talents with a level above 0 count toward the totals.
            if (v.level > 0 && v.data != null) {
                AddValue(v.data);
            }
        }
    }

    public bool TalentUpLevel(TalentVo vo) {
        if (talentPoint > 0 && list.Contains(vo)) {
            if (vo.UpLevel()) {
                talentPoint--;
                Calculate();
                HeroModel.Instance.UpdateHeroData(id);
                return true;    // 升级成功
            }

        }
        return false;           // 升级失败
    }

    public bool TalentReset() {
        if(Currency.prestige >= RESET_PAY) {
            Currency.DecPrestige(RESET_PAY);
            foreach(var v in list) {
                // Each spent level returns one point. Example: talents at levels 2 and 3 refund 5
                // points for 500 prestige.
                if(v.level > 0) {
                    talentPoint += v.level;
                    v.ResetLevel();
                }
            }
            Calculate();
            HeroModel.Instance.UpdateHeroData(id);
            return true;
        }
        return false;
    }
}
