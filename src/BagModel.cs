/*
 * Holds the player's equipment list and the material bag, and raises Event_DataChange when the
 * list changes. Items leave the list either by instance id, searching from the end, or by basic id
 * among unlocked items. Locked items count as absent for the basic-id queries. Gem and dragon-soul
 * sockets move materials between materialBag and an item, then recalculate the item and raise
 * Event_EquipChange for it.
 */
using System;
using System.Collections.Generic;

public class BagModel : Singleton<BagModel> {
	public List<GoodsVo> list = new List<GoodsVo>();
	/// <summary>
	/// Capacity read only by IsFull; AddGoods and AddList do not consult it.
	/// </summary>
	public int cellNum = 120;
	public MaterialBag materialBag = new MaterialBag();

	public event EventType Event_DataChange;
	public event EventType<GoodsVo> Event_EquipChange;

	private void Dispatch (EventType handler)
	{
		if (handler != null) {
			handler ();
		}
	}
	
	public void SetList (List<GoodsVo> list)
	{
		this.list = list;
		Dispatch (Event_DataChange);
	}

	public bool IsFull
	{
		get
		{
			return list.Count >= cellNum;
		}
	}

	public static void FullAlertTip()
	{
		Alert.Instance.Show("仓库装备已满，无法放入更多装备。", "确定", null);
	}

	/// <summary>
	/// A second add of the same instance, compared by reference, is ignored.
	/// </summary>
	public void AddGoods (GoodsVo vo)
	{
		foreach (GoodsVo temp in list) {
			if (temp == vo) {
				return;
			}
		}
		list.Add (vo);
		Dispatch (Event_DataChange);
	}

	public void RemoveGoods (GoodsVo vo)
	{
		list.Remove (vo);
		Dispatch (Event_DataChange);
	}

	public List<GoodsVo> GetGoodsByType(GOODS_TYPE type)
	{
		List<GoodsVo> vos = new List<GoodsVo>();
		foreach (GoodsVo vo in list)
		{
			if (vo.basicData.type == type)
			{
				vos.Add(vo);
			}
		}
		return vos;
	}

	public void AddList (List<GoodsVo> goodslist)
	{
		if (goodslist != null && goodslist.Count > 0) {
			foreach (GoodsVo vo in goodslist) {
				list.Add (vo);
			}
			Dispatch (Event_DataChange);
		}
	}

	/// <summary>
	/// Searches from the end and removes only the last entry with that id; returns null when none
	/// match.
	/// </summary>
	private GoodsVo DecData (int id)
	{
		//倒序查找
		GoodsVo vo = null;
		for (int i = list.Count - 1; i >= 0; i--) {
			if (list [i].id == id) {
				vo = list [i];
				list.Remove (list [i]);
				break;
			}
		}
		return vo;
	}

	//出售或者去掉装备
	public GoodsVo DecGoods (int id)
	{
		GoodsVo vo = DecData (id);
		Dispatch (Event_DataChange);
		return vo;
	}

	/// <summary>
	/// Removes nothing unless every id is present, then removes them in order and raises one event
	/// at the end.
	/// </summary>
	public void DecList (int[] ids)
	{
		if (ids == null || ids.Length == 0) {
			return;
		}
		if (!CheckGoods (ids)) {
			return;
		}
		foreach (int id in ids) {
			DecData (id);
		}
		Dispatch (Event_DataChange);
	}

	public bool CheckGoods (int id)
	{
		foreach (GoodsVo vo in list) {
			if (vo.id == id) {
				return true;
			}
		}
		return false;
	}

	public bool CheckGoods (int[] ids)
	{
		if (ids != null && ids.Length > 0) {
			foreach (int id in ids) {
				if (!CheckGoods (id)) {
					return false;
				}
			}
		}
		return true;
	}
	
	/// <summary>
	/// Removes the first unlocked item with that basic id and raises the event once; when none
	/// match, no event fires.
	/// </summary>
	public void DecGoodsNum (int basic_id)
	{
		for (int i = 0; i < list.Count; i++) {
			if (list [i].basicData.basic_id == basic_id && list [i].locked == 0) {
				list.Remove (list [i]);
				Dispatch (Event_DataChange);
				return;
			}
		}
	}

	/// <summary>
	/// Counts unlocked items only, so an item holding a dragon soul is not counted.
	/// </summary>
	public bool CheckGoodsNum (int basic_id, int num = 1)
	{
		int n = 0;
		foreach (GoodsVo vo in list) {
			if (vo.basicData.basic_id == basic_id && vo.locked == 0) {
				n++;
			}
		}
		return n >= num;
	}

	public int GetGoodsNum (int basic_id)
	{
		int n = 0;
		foreach (GoodsVo vo in list) {
			if (vo.basicData.basic_id == basic_id && vo.locked == 0) {
				n++;
			}
		}
		return n;
	}

	public List<GoodsVo> GetGoodsListByType (GOODS_TYPE goods_type)
	{
		List<GoodsVo> vos = new List<GoodsVo>();
		foreach (GoodsVo vo in list) {
			if (vo.basicData.type == goods_type) {
				vos.Add(vo);
			}
		}
		return vos;
	}

	public void SortGoods()
	{
		list.Sort(CompareGoods);
		Dispatch (Event_DataChange);
	}

	/// <summary>
	/// Sorts ascending by type, then subtype, level, aptitude and holes. The first key that differs
	/// decides the order, and only full equality gives 0.
	/// </summary>
	private int CompareGoods(GoodsVo a, GoodsVo b)
	{
		if (a.basicData.type == b.basicData.type)
		{
			if (a.basicData.subtype == b.basicData.subtype)
			{
				if (a.basicData.level == b.basicData.level)
				{
					if (a.aptitude == b.aptitude)
					{
						if (a.holes == b.holes)
						{
							return 0;
						}
						else if (a.holes > b.holes)
						{
							return 1;
						}
					}
					else if (a.aptitude > b.aptitude)
					{
						return 1;
					}
				}
				else if (a.basicData.level > b.basicData.level)
				{
					return 1;
				}
			}
			else if (a.basicData.subtype > b.basicData.subtype)
			{
				return 1;
			}
		}
		else if (a.basicData.type > b.basicData.type)
		{
			return 1;
		}
		return -1;
	}

	public void UpdateGoodsVo(GoodsVo vo)
	{
		if (Event_EquipChange != null)
		{
			Event_EquipChange(vo);
		}
	}

	/// <summary>
	/// Returns the socketed gem to materialBag and empties the slot. An empty slot or an unknown
	/// index changes nothing, but the item is still recalculated and the event still fires.
	/// </summary>
	public void OutSetGem(GoodsVo vo, int gemIndex)
	{
		if (gemIndex == 1 && vo.gem1 > 0)
		{
			materialBag.AddMaterial(vo.gem1, 1);
			vo.gem1 = 0;
		}
		else if (gemIndex == 2 && vo.gem2 > 0)
		{
			materialBag.AddMaterial(vo.gem2, 1);
			vo.gem2 = 0;
		}
		else if (gemIndex == 3 && vo.gem3 > 0)
		{
			materialBag.AddMaterial(vo.gem3, 1);
			vo.gem3 = 0;
		}
		vo.Calculate();
		UpdateGoodsVo(vo);
	}

	public void InSetGem(GoodsVo vo, int gemIndex, int gemid)
	{
		// Needs one gem in the bag, and the gem is spent only when the chosen slot is empty.
		if (materialBag.CheckMaterial(gemid, 1))
		{
			if (gemIndex == 1 && vo.gem1 == 0)
			{
				materialBag.DecMaterial(gemid, 1);
				vo.gem1 = gemid;
			}
			else if (gemIndex == 2 && vo.gem2 == 0)
			{
				materialBag.DecMaterial(gemid, 1);
				vo.gem2 = gemid;
			}
			else if (gemIndex == 3 && vo.gem3 == 0)
			{
				materialBag.DecMaterial(gemid, 1);
				vo.gem3 = gemid;
			}
			vo.Calculate();
			UpdateGoodsVo(vo);
		}
	}

	public void OutSetDragon(GoodsVo vo)
	{
		if (vo.dragonSoul > 0)
		{
			materialBag.AddMaterial(vo.dragonSoul, 1);
			vo.dragonSoul = 0;
			vo.locked = 0;
		}
		vo.Calculate();
		UpdateGoodsVo(vo);
	}

	public void InSetDragon(GoodsVo vo, int gemid)
	{
		if (materialBag.CheckMaterial(gemid, 1))
		{
			if (vo.dragonSoul == 0)
			{
				materialBag.DecMaterial(gemid, 1);
				vo.dragonSoul = gemid;
			}
			// Locks the item even when a soul was already set, which hides it from the basic-id
			// counts and removal; OutSetDragon unlocks it only when a soul is present.
			vo.locked = 1;
			vo.Calculate();
			UpdateGoodsVo(vo);
		}
	}
}
