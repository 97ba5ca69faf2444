/**
 * 游戏枚举
 * 存档里以int保存的枚举，顺序不可改变
 */
public enum AdPlayType { GDT_RewardAd = 21, CSJ_RewardAd, CSJ_FullScreenAd }
/// <summary>
/// stoping is an alias of stop, so both are 0 and compare equal; BattleView starts a fight only on
/// battle, and every other value, moving included, stops report playback.
/// </summary>
public enum AdventureState { stop, stoping = stop, battle, moving }
public enum AdvertType { prestige, gemstone, auto, shop, trans, openbox, forgeWeapon, forgeMaterial, forgeJewelry, forgeArmor, enchant, w1, w2, w3 }
public enum AnimsAction { Idel, Walk, OpenBox, Hit, Die, Attack }
public enum AutoAdventurePower { normal, fail }
public enum AutoAdventureState { off, on }
/// <summary>
/// BattleView reads a_win as a win for the TEAM_A side; in a PK every result other than a_win,
/// overtime included, is sent as a loss; box is used only for the box-monster reward panel.
/// </summary>
public enum BATTLE_RESULT { a_win, b_win, overtime, box }
public enum BUFF_TYPE { positive, negative }
public enum BUILDING_TYPE { material, weapon, jewelry, armor, shop, magic, forge, bar, order }
public enum BadgeTipsEventType { takeoff, takeon, cancel }
public enum BadgeTipsMenu { normal, view, equip, takeon }
public enum BoxRewardType { badge, stuff }
public enum CUR_VIEW_TYPE { home, adventure }
public enum DAMAGE_TYPE { p, m, o }
public enum EXPLORE_STATE { warning, moving, stop, battle }
public enum Enchant_Type { hurt, hp_lim, strength, armor, magic, resist, agility, po_hp_lim, po_patk, po_matk, po_pdef, po_mdef, po_strength, po_armor, po_magic, po_resist, po_agility, increased, boss_increased, p_reflex, m_reflex, p_recovery, m_recovery, crit_hurt, crit_hit, dodge, hit, exp_ex, im_all }
public enum EquipTipsEventType { takeoff, change, unlock, takeon, sure, lockit, drop, cancel }
public enum EquipTipsMenu { none, bag, equip, takeon, preview }
/// <summary>
/// Free is an alias of Idel, so both are saved as 0.
/// </summary>
public enum FROGE_STATE { Idel, Free = Idel, Working, Finish }
/// <summary>
/// none is an alias of empty, so both map to 0 in saves.
/// </summary>
public enum ForgingState { empty, none = empty, ready, making, complete }
public enum GOODS_SUB_TYPE { none, dagger, sword, knife, axe, hammer, staff, hat, helmet, robe, loricae, shoes, caliga, ring, necklace, shield, armor, boot, belt, gloves }
public enum GOODS_TYPE { weapon, head, body, leg, hand, neck, deputy, Weapon5 }
public enum GUIDE_TYPE { taskFinishGuide, shopGuide, upLevelForge, orderGuide, jewelryGuide, heroEquipGuide, armorGuide, pkBoss, lookHeroGuide, forgeWeapeon, adventrueStartGuide }
public enum GUID_PIC_POINT { none, adventrue, role, badge, task, boss }
public enum HERO_PROF { knight, hunter, guard, caster, barbarian, assassin }
public enum HurtType { Miss, Hurt, MagicHurt, Crit, MagicCrit, Drug, AddHp }
public enum MaterialType { gem, make, stren, enchant, other, soul, drgs }
/// <summary>
/// In BattleView, killing a monster of type boss raises both the kill task counter and the boss
/// task counter.
/// </summary>
public enum MonsterType { normal, elite, boss, skillboss, box }
public enum OPEN_TYPE { DEFAULT, badge }
/// <summary>
/// BattleView only passes win or lose to the server.
/// </summary>
public enum PK_RESULT { error, win, lose }
public enum PrizeType { normal, prc }
public enum ResourceType { Root, Role, Mon, Map, Bag, Head, Forge, NumPic_1, NumPic_2, NumPic_3, NumContainer, NumPicExt, Battle, Skill, Buff, Message, Task, Star, UI, Wel }
/// <summary>
/// pk makes BattleView pit two hero teams against each other; winning in a boss scene returns the
/// party to the previous scene instead of moving on.
/// </summary>
public enum SCENE_TYPE { TASK, boss, pk }
public enum SHOP_CELLTYPE { selling, sold, empty }
public enum SKILL_EFFECT_TYPE { top, center, bottom }
public enum SKILL_TYPE { active, passive }
public enum SkillTipsEventType { takeoff, takeon, sure, cancel }
public enum TARGET_TYPE { self, teamRand, teamLowest, teamAll, teamFront, enemyFront, enemyRand, enemyLast, enemyAll, enemyLowest, rand }
public enum TASK_COND_TYPE { accompany, kill, make, sell, mapLv, make_wp, make_df, make_jw, sell_any, order, auto, boss, rank, adv, box }
/// <summary>
/// MainTask and main share the value 0.
/// </summary>
public enum TASK_TYPE { main, MainTask = main, daily }
/// <summary>
/// TEAM_A is the player's heroes; TEAM_B is monsters, or the opponent's heroes in a PK.
/// </summary>
public enum TEAM_TYPE { TEAM_A, TEAM_B }
public enum VIEW_TYPE { Shop, Stren, StrenT0, StrenT1, Recast, Identify, Enchant }
