/*
 * Keeps the player's owned skills and handles buying, upgrading, equipping and showing them. list
 * is the owned collection; AddSkill puts a Data_Skill entry in it unless that id or its next level
 * is already there. The physical, magic and assist shops each keep a static pool of ids still for
 * sale, a pending id, and a price table indexed by how many ids remain. Buying charges gold,
 * removes the pending id from the pool, adds the skill, draws the next pending id at random and
 * saves. SkillUpLevel swaps an owned skill for its nextid in the same slot and keeps the equip
 * owner, while EquipSkill and TakeOffSkill set userid. PlaySkill and PlaySkillAll load an effect
 * object and place it according to the team side.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillModel:Singleton<SkillModel>
{

//	数据结构：物理技能，魔法技能，特殊技能

	public event EventType Event_DataChange;
	/// <summary>
	/// Raised by SkillUpLevel with the old and new skill ids.
	/// </summary>
	public event EventType<int,int> Event_SkillUpChange;	//技能升级时，有一个地方需要修改icon上的数据。

	public List<SkillVo> list = new List<SkillVo>();

	/// <summary>
	/// Read only by CheckNextSkill and replaced by SetNextList.
	/// </summary>
	public List<SkillVo> nextList = new List<SkillVo>();

	/// <summary>
	/// The pending id for sale in each shop; 0 means the shop is sold out. Each starts at its
	/// pool's first id.
	/// </summary>
	public int p_nextId = 1101;
	public int m_nextId = 2101;
	public int a_nextId = 3101;

	/// <summary>
	/// Static pools shared by every instance; buying removes ids, so the pools shrink for the rest
	/// of the process.
	/// </summary>
	public static List<int> p_ids = new List<int>() { 1101, 1102, 1104, 1105, 1106,1107,1108,1109,1110,1111};
	public static List<int> m_ids = new List<int>() { 2101, 2102, 2103, 2104, 2105,2106, 2107, 2108, 2109, 2110,2111 };
    public static List<int> a_ids = new List<int>() { 3101, 3102, 3103, 3104, 3105, 3106, 3109, 3110, 3211, 3212,3213,3214};
	/// <summary>
	/// 物理技能价格，按剩余技能数量取价
	/// </summary>
    public static int[] p_price = new int[] { 1100, 1000, 900,  800,  700,  600,  500,  400,  300,  200,  100 };
	/// <summary>
	/// 魔法技能价格，按剩余技能数量取价
	/// </summary>
    public static int[] m_price = new int[] { 1100, 1000, 900,  800,  700,  600,  500,  400,  300,  200,  100 };
	/// <summary>
	/// 辅助技能价格，按剩余技能数量取价
	/// </summary>
    public static int[] a_price = new int[] { 1800, 1650, 1500, 1350, 1200,  1050,  900,  750,  600,  450,  300,  150 };

	void Dispatch(EventType handler)
	{
		if (null != handler) handler();
	}

	public void SetList(List<SkillVo> list)
	{
		this.list = list;
	}

	public void SetNextList(List<SkillVo> nextList)
	{
		this.nextList = nextList;
	}

	/// <summary>
	/// Refuses a skill if the player holds it or its next level, so once a skill is upgraded its
	/// base id cannot be added back. Returns whether the skill was added, and raises
	/// Event_DataChange only in that case.
	/// </summary>
	public bool AddSkill(int id)
	{
		SkillVo vo = Singleton<Data_Skill>.Instance.Get(id);
		if (null != vo && !CheckSkill(vo.id,vo.nextid))
		{
			list.Add(vo);
			Dispatch(Event_DataChange);
			return true;
		}
		return false;
	}

    public bool BuySkill_P()
    {
        // A p_nextId of 0 means sold out, and nothing is charged.
        if (p_nextId > 0)
        {
            int price = SkillPrice_P();
            if (Currency.gold >= price)
            {
                Currency.DecGold(price);

                // The pool drops the bought id before the next draw, so the same id is not offered
                // again.
                p_ids.Remove(p_nextId);
                AddSkill(p_nextId);

                // An empty pool sets p_nextId to 0, which closes the shop.
                if (p_ids.Count == 1)
                {
                    p_nextId = p_ids[0];
                }
                else if (p_ids.Count > 0)
                {
                    int rid = Random.Range(0, p_ids.Count);

                    p_nextId = p_ids[rid];
                }
                else
                {
                    p_nextId = 0;
                }

                // Saves right after each successful purchase.
                Singleton<SaveDataModel>.Instance.SaveNow();

                return true;
            }
            else
            {
                Alert.Instance.Show("金币不足！", "确定", null);
            }
        }
        return false;
    }
    public int SkillPrice_P()
    {
        // The price depends on how many ids are left before the purchase: with 10 left it is
        // p_price[9] = 200, the last id costs p_price[0] = 1100, and none left gives 0.
        int cur_count = p_ids.Count;
        // A count larger than the table falls back to 0 instead of indexing past the end.
        if (p_price.Length >= cur_count && cur_count > 0)
            return p_price[cur_count - 1];
        return 0;
    }

    public bool BuySkill_M()
    {
        if (m_nextId > 0)
        {
            int price = SkillPrice_M();
            if (Currency.gold >= price)
            {
                Currency.DecGold(price);

                // Same flow as BuySkill_P, over the magic pool and pending id.
                m_ids.Remove(m_nextId);
                AddSkill(m_nextId);
                if (m_ids.Count == 1)
                {
                    m_nextId = m_ids[0];
                }
                else if (m_ids.Count > 0)
                {
                    int rid = Random.Range(0, m_ids.Count);

                    m_nextId = m_ids[rid];
                }
                else
                {
                    m_nextId = 0;
                }
                Singleton<SaveDataModel>.Instance.SaveNow();
                return true;
            }
            else
            {
                Alert.Instance.Show("金币不足！", "确定", null);
            }
        }
        return false;
    }

    public int SkillPrice_M()
    {
        // m_ids starts with 11 entries, so the first magic skill costs m_price[10] = 100 and the
        // last costs 1100.
        int cur_count = m_ids.Count;
        if (m_price.Length >= cur_count && cur_count > 0)
            return m_price[cur_count - 1];
        return 0;
    }

    public bool BuySkill_A()
    {
        if (a_nextId > 0)
        {
            int price = SkillPrice_A();
            if (Currency.gold >= price)
            {
                Currency.DecGold(price);

                a_ids.Remove(a_nextId);
                AddSkill(a_nextId);
                if (a_ids.Count == 1)
                {
                    a_nextId = a_ids[0];
                }
                else if (a_ids.Count > 0)
                {
                    int rid = Random.Range(0, a_ids.Count);

                    a_nextId = a_ids[rid];
                }
                else
                {
                    a_nextId = 0;
                }
                Singleton<SaveDataModel>.Instance.SaveNow();
                return true;
            }
            else
            {
                Alert.Instance.Show("金币不足！", "确定", null);
            }
        }
        return false;
    }

    public int SkillPrice_A()
    {
        // a_ids starts with 12 entries, so the first assist skill costs a_price[11] = 150 and the
        // last costs 1800.
        int cur_count = a_ids.Count;
        if (a_price.Length >= cur_count && cur_count > 0)
            return a_price[cur_count - 1];
        return 0;
    }

	/// <summary>
	/// 技能升级。
	/// 先把旧技能删掉，然后取得下级技能。
	/// </summary>
	/// <param name="vo">旧技能</param>
	public void SkillUpLevel( SkillVo vo )
	{
		// Does nothing for a skill that list does not contain.
		if (!list.Contains(vo))
		{
			return;
		}
		// With no next level nothing happens and no gold is taken; the price charged is the next
		// level's price.
		SkillVo nextVo = Singleton<Data_Skill>.Instance.Get(vo.nextid);
		if (null != nextVo)
		{
			//检测金币是否足够
			if (Currency.gold >= nextVo.price)
			{
				//扣除金币
				Currency.DecGold(nextVo.price);
				// Finds the old skill's slot by id so the upgrade takes the same index; pos stays
				// 0 if no id matches.
				int pos = 0;
				for (int i = 0; i < list.Count; i++)
				{
					if (list[i].id == vo.id)
					{
						pos = i;
						break;
					}
				}
				// Carries the equip owner over, so an equipped skill stays equipped after the
				// upgrade.
				nextVo.userid = vo.userid;
				list.Remove(vo);
				//让技能升级后位置不变
				list.Insert(pos, nextVo);
				// Listeners get the old and new ids before the general data event fires.
				Event_SkillUpChange(vo.id,nextVo.id);
				Dispatch(Event_DataChange);
                SoundBase.Instance.PlaySound(SoundBase.Instance.clickUp);
			}
			else{
				Alert.Instance.Show("金币不足！", "确定", null);
			}
		}
	}

    /// <summary>
    /// 属性NextID需要拿到下一级的对应的ID，一直找到对于的那个ID为止
    /// </summary>
    /// <param name="skillid"></param>
    /// <returns></returns>
	public bool CheckSkill( int skillid, int nextid = 0 )
	{
        // Matches on either id, so AddSkill can pass a skill's nextid and catch an already
        // upgraded version.
        foreach (SkillVo vo in list)
        {
            if (vo.id == skillid || vo.id == nextid) //技能升级修改原有技能数值
                return true;
        }
		return false;
	}

	//like taking off and replace with another skill.
	public void ReplaceSkill( SkillVo svo )
	{
		// Scanning from the end, removes only the first owned skill whose nextid is svo.id, that
		// is, the level just below svo; svo itself is not added.
		for (int i = list.Count - 1; i >= 0; i--)
		{
			SkillVo vo = list[i];
			if (vo.nextid == svo.id)
			{
                list.Remove(vo);
                return;
			}
		}
	}


	/// <summary>
	/// Checks nextList by id only; list is not consulted.
	/// </summary>
	public bool CheckNextSkill(int id)
	{
		foreach(SkillVo vo in nextList)
		{
			if(vo.id == id)
			{
				return true;
			}
		}
		return false;
	}

	public bool EquipSkill(int hero_id,int skillid )
	{
		foreach (SkillVo vo in list)
		{
			if (vo.id == skillid)
			{
				// A skill already equipped (userid not 0) cannot be given to another hero, and the
				// call returns false; only the first entry with the id is considered.
				if (vo.userid == 0)
				{
					vo.userid = hero_id;
					Dispatch(Event_DataChange);
					return true;
				}
				return false;
			}
		}
		return false;
	}

	public void TakeOffSkill( int skillid )
	{
		foreach (SkillVo vo in list)
		{
			if (vo.id == skillid)
			{
				// Clears the owner of the first entry with this id, whoever held it.
				vo.userid = 0;
				Dispatch(Event_DataChange);
				return;
			}
		}
	}

	public GameObject PlaySkill(RoleMono role, int skillId, TEAM_TYPE att_team_group, SKILL_EFFECT_TYPE type)
	{
		GameObject _effect = ResourceManager.Instance.Load(ResourceType.Skill, skillId.ToString(), role.gameObject);

		// The vertical offset comes from the role's height: top uses the full height, center half
		// of it, and bottom or any other type 0; with a height of 2, center gives 1.
		float _height = role.roleHihgt;

		float _y = 0;

		if (_effect != null)
		{
			switch (type)
			{
				case SKILL_EFFECT_TYPE.top:
					_y = _height;
					break;
				case SKILL_EFFECT_TYPE.center:
					_y = _height / 2;
					break;
				case SKILL_EFFECT_TYPE.bottom:
					_y = 0;
					break;
				default:
					break;
			}

			Vector3 v3 = role.gameObject.transform.localPosition;
            // Team B effects are mirrored on x by a scale of -1.
            if (att_team_group == TEAM_TYPE.TEAM_B)
            {
                _effect.transform.localScale = new Vector3(-1, 1);
            }
			// The x offset is 0 from the parent's origin; only the height offset applies.
			_effect.transform.localPosition = new Vector3(0, _y);
		}
		return _effect;
	}

    public void PlaySkillAll(int skillId, TEAM_TYPE att_team_group, GameObject parent)
    {
        GameObject _effect = ResourceManager.Instance.Load(ResourceType.Skill, skillId.ToString(), parent);

        // _height serves as the x coordinate here: 560 for team A and 165 for team B, with y fixed
        // at -360.
        float _height = 560;

        if (_height > 0)
        {
            if (att_team_group == TEAM_TYPE.TEAM_B)
            {
                _height = 165;
                _effect.transform.localScale = new Vector3(-1, 1);
        
            }
            _effect.transform.localPosition = new Vector3(_height, -360);
        }      
    }
}
