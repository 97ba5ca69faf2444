/*
 * Holds the buff definition table in a fixed array and answers lookups by buff id. The constructor
 * fills `data` once through Init, and each later call scans it from the front. Get passes the
 * match through BuffVo.Copy, while GetIcon returns only the icon number. Slots after the last
 * defined buff stay null, so every scan has to skip them.
 */
using UnityEngine;

public class Data_Buff : Singleton<Data_Buff> {
	public BuffVo[] data;
	public Data_Buff () {
		Init ();
	}
	/// <summary>
	/// Linear scan that stops at the first row whose id matches, so with duplicate ids the earlier
	/// row wins. The match goes through BuffVo.Copy before it is returned. An unknown id returns
	/// null, and callers must check for it.
	/// </summary>
	public BuffVo Get (int id) {
		for (int i = 0; i < data.Length; i++) {
			if (data [i] != null && data [i].id == id) {
				return BuffVo.Copy (data [i]);
			}
		}
		return null;
	}
	/// <summary>
	/// Same scan as Get but returns the stored `icon` field directly, which is not always the id
	/// (3103 gives 3303). An unknown id gives 0, so 0 cannot be told apart from a row whose icon is
	/// 0.
	/// </summary>
	public int GetIcon (int id) {
		for (int i = 0; i < data.Length; i++) {
			if (data [i] != null && data [i].id == id) {
				return data [i].icon;
			}
		}
		return 0;
	}
	private void Init () {
		// 31 rows go into 200 slots; the remaining 169 stay null, which is why both lookups test
		// for null before reading `id`.
		data = new BuffVo[5 * 40];
		int index = 0;
		// Status effects such as this one are set with an integer flag of 1 plus a turn count.
		// Every field left out of the initializer keeps its default of zero.
		BuffVo vo = new BuffVo () { id = 1306, name = "麻痹", describe = "不能攻击、不能使用技能，持续1回合。", icon = 1306, buffType = BUFF_TYPE.negative, turns = 1, palsy = 1 };
		data [index++] = vo;
		vo = new BuffVo () { id = 1307, name = "中毒", describe = "每回合减少5%生命值，持续3回合。", icon = 1307, buffType = BUFF_TYPE.negative, turns = 3, poison = 1 };
		data [index++] = vo;
		vo = new BuffVo () { id = 1308, name = "残废", describe = "物理防御降低50%，魔法防御降低50%，持续2回合。", icon = 1308, buffType = BUFF_TYPE.negative, turns = 2, cripple = 1 };
		data [index++] = vo;
		vo = new BuffVo () { id = 2306, name = "冰冻", describe = "不能攻击、不能使用技能，持续2回合。", icon = 2306, buffType = BUFF_TYPE.negative, turns = 2, frozen = 1 };
		data [index++] = vo;
		vo = new BuffVo () { id = 2307, name = "诅咒", describe = "治疗效果下降50%，持续3回合。", icon = 2307, buffType = BUFF_TYPE.negative, turns = 3, curse = 1 };
		data [index++] = vo;
		vo = new BuffVo () { id = 2308, name = "致盲", describe = "攻击不会命中，持续1回合。", icon = 2308, buffType = BUFF_TYPE.negative, turns = 1, blind = 1 };
		data [index++] = vo;
		vo = new BuffVo () { id = 2311, name = "封印", describe = "魔法攻击降低50%，持续2回合。", icon = 2311, buffType = BUFF_TYPE.negative, turns = 2, seal = 1 };
		data [index++] = vo;
		// Graded buffs come in three tiers that share an icon: 31xx, 32xx and 33xx map to the 33xx
		// icon. Only the strength grows, for example shield_pdef goes 0.25, 0.5, 0.75 across 3103,
		// 3203 and 3303.
		vo = new BuffVo () { id = 3103, name = "物理抵抗(初级)", describe = "减免25%物理伤害，持续2回合。", icon = 3303, buffType = BUFF_TYPE.positive, turns = 2, shield_pdef = 0.25f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3104, name = "魔法抵抗(初级)", describe = "减免25%魔法伤害，持续2回合。", icon = 3304, buffType = BUFF_TYPE.positive, turns = 2, shield_mdef = 0.25f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3105, name = "保护盾(初级)", describe = "减免45%物理伤害和45%魔法伤害，持续2回合。", icon = 3305, buffType = BUFF_TYPE.positive, turns = 2, shield_pdef = 0.45f, shield_mdef = 0.45f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3106, name = "反射护盾(初级)", describe = "受到攻击时反射50%伤害给敌人，持续3回合。", icon = 3306, buffType = BUFF_TYPE.positive, turns = 3, p_reflex = 0.5f, m_reflex = 0.5f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3109, name = "攻击强化(初级)", describe = "物理攻击提高30%，魔法攻击提高30%，持续2回合。", icon = 3309, buffType = BUFF_TYPE.positive, turns = 2, po_matk = 0.3f, po_patk = 0.3f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3110, name = "狂暴(初级)", describe = "暴击概率提高10%，闪避概率提高10%，持续2回合。", icon = 3310, buffType = BUFF_TYPE.positive, turns = 2, dodge = 0.1f, crit_hit = 0.1f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3203, name = "物理抵抗(中级)", describe = "减免50%物理伤害，持续2回合。", icon = 3303, buffType = BUFF_TYPE.positive, turns = 2, shield_pdef = 0.5f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3204, name = "魔法抵抗(中级)", describe = "减免50%魔法伤害，持续2回合。", icon = 3304, buffType = BUFF_TYPE.positive, turns = 2, shield_mdef = 0.5f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3205, name = "保护盾(中级)", describe = "减免70%物理伤害和70%魔法伤害，持续2回合。", icon = 3305, buffType = BUFF_TYPE.positive, turns = 2, shield_pdef = 0.7f, shield_mdef = 0.7f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3206, name = "反射护盾(中级)", describe = "受到攻击时反射75%伤害给敌人，持续3回合。", icon = 3306, buffType = BUFF_TYPE.positive, turns = 3, p_reflex = 0.75f, m_reflex = 0.75f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3209, name = "攻击强化(中级)", describe = "物理攻击提高45%，魔法攻击提高45%，持续2回合。", icon = 3309, buffType = BUFF_TYPE.positive, turns = 2, po_matk = 0.45f, po_patk = 0.45f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3210, name = "狂暴(中级)", describe = "暴击概率提高15%，闪避概率提高15%，持续2回合。", icon = 3310, buffType = BUFF_TYPE.positive, turns = 2, dodge = 0.15f, crit_hit = 0.15f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3211, name = "沉默", describe = "只能使用普通攻击，不能使用技能，持续3回合。", icon = 3311, buffType = BUFF_TYPE.negative, turns = 3, silent = 1 };
		data [index++] = vo;
		vo = new BuffVo () { id = 3212, name = "混乱", describe = "攻击和施放技能的目标会全场随机选择，持续1回合。", icon = 3312, buffType = BUFF_TYPE.negative, turns = 1, confusion = 1 };
		data [index++] = vo;
		vo = new BuffVo () { id = 3213, name = "睡眠", describe = "不能攻击、不能使用技能，持续3回合。如果在睡眠状态中被攻击会立即解除睡眠状态。", icon = 3313, buffType = BUFF_TYPE.negative, turns = 3, sleep = 1 };
		data [index++] = vo;
		vo = new BuffVo () { id = 3214, name = "虚弱", describe = "物理攻击降低50%，持续2回合。", icon = 3314, buffType = BUFF_TYPE.negative, turns = 2, weak = 1 };
		data [index++] = vo;
		vo = new BuffVo () { id = 3303, name = "物理抵抗(高级)", describe = "减免75%物理伤害，持续2回合。", icon = 3303, buffType = BUFF_TYPE.positive, turns = 2, shield_pdef = 0.75f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3304, name = "魔法抵抗(高级)", describe = "减免75%魔法伤害，持续2回合。", icon = 3304, buffType = BUFF_TYPE.positive, turns = 2, shield_mdef = 0.75f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3305, name = "保护盾(高级)", describe = "减免85%物理伤害和85%魔法伤害，持续2回合。", icon = 3305, buffType = BUFF_TYPE.positive, turns = 2, shield_pdef = 0.85f, shield_mdef = 0.85f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3306, name = "反射护盾(高级)", describe = "受到攻击时反射100%伤害给敌人，持续3回合。", icon = 3306, buffType = BUFF_TYPE.positive, turns = 3, p_reflex = 1f, m_reflex = 1f };
		data [index++] = vo;
		// A positive buff can still carry a negative modifier: po_mdef is -0.5 here alongside
		// shield_pdef 1, and 3308 mirrors this with po_pdef.
		vo = new BuffVo () { id = 3307, name = "物理免疫(高级)", describe = "免疫物理伤害，魔法防御降低50%，持续3回合。", icon = 3307, buffType = BUFF_TYPE.positive, turns = 3, shield_pdef = 1f, po_mdef = -0.5f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3308, name = "魔法免疫(高级)", describe = "免疫魔法伤害，物理防御降低50%，持续3回合。", icon = 3308, buffType = BUFF_TYPE.positive, turns = 3, shield_mdef = 1f, po_pdef = -0.5f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3309, name = "攻击强化(高级)", describe = "物理攻击提高60%，魔法攻击提高60%，持续2回合。", icon = 3309, buffType = BUFF_TYPE.positive, turns = 2, po_matk = 0.6f, po_patk = 0.6f };
		data [index++] = vo;
		vo = new BuffVo () { id = 3310, name = "狂暴(高级)", describe = "暴击概率提高20%，闪避概率提高20%，持续2回合。", icon = 3310, buffType = BUFF_TYPE.positive, turns = 2, dodge = 0.2f, crit_hit = 0.2f };
		data [index++] = vo;
	}
}
