/*
 * Plain data for hero star levels. HeroStarBasic is one row per hero and star. HeroVo.CalcStarAtt
 * copies its four potentials, Calculate applies them as percentages, and stuffid with stuffnum
 * gate the next upgrade.
 */
using UnityEngine;

// 英雄升星Basic
public class HeroStarBasic {
    public int id;
    public int star; // 当前星级

    public float strength_potential;    // 力量潜力值
    public float armor_potential;       // 护甲潜力值
    public float magic_potential;       // 魔法潜力值
    public float resist_potential;      // 魔抗潜力值

    public int stuffid;    // 升星材料需求
    public int stuffnum;

}

public class HeroStarVo {
    public int id;
    public int star;

    public float strength_potential;
    public float armor_potential;
    public float magic_potential;
    public float resist_potential;

    public HeroStarBasic basic;
    public HeroStarBasic next;
}
