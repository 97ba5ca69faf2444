/*
 * Keeps the player's badges in one list sorted by descending quality, and lets heroes equip,
 * unequip, level and reset them. A badge's userid holds the hero it is equipped to, and 0 means it
 * is free. EquipBadge and TakeOffBadge change only that field and raise no event. Level changes go
 * from BadgeModel into BadgeVo, which spends or refunds materials and prestige and then rebuilds
 * its stats through SetLevel from the badge and level tables. Subscribers hear of whole-list
 * changes through Event_DataChange and of single-badge changes through Event_OneDataChange.
 */
using System;
using System.Collections.Generic;

public class BadgeModel : Singleton<BadgeModel> {
	public const int BADGE_PRICE = 100;
	/// <summary>
	/// Material id that LevelReset credits with the refunded pieces.
	/// </summary>
	public const int MID = 401001;

	public int nextId;
	public List<BadgeVo> list = new List<BadgeVo> ();

	public event EventType Event_DataChange;
	public event EventType<BadgeVo> Event_OneDataChange;

	public BadgeModel ()
	{
	}
			
	public void Init ()
	{
		GetNextId ();
	}

	private void Dispatch (EventType handler)
	{
		if (handler != null) {
			handler ();
		}
	}

	private void Dispatch<T> (EventType<T> handler, T data)
	{
		if (handler != null) {
			handler (data);
		}
	}

	public void GetNextId ()
	{
	}

	/// <summary>
	/// Keeps the passed list itself and sorts it in place. It then announces each equipped badge
	/// and asks every hero to refresh its badges.
	/// </summary>
	public void SetList (List<BadgeVo> list)
	{
		this.list = list;
		list.Sort (delegate(BadgeVo a, BadgeVo b) {
			return b.basic.quality.CompareTo (a.basic.quality);
		});
		foreach (BadgeVo vo in list) {
			if (vo.userid > 0) {
				Dispatch (Event_OneDataChange, vo);
			}
		}
		foreach (HeroVo hero in Singleton<HeroModel>.Instance.list) {
			hero.UpdateBadge();
		}
	}

	public void AddBadge (int id, int level)
	{
		AddData (id, level);
		Dispatch (Event_DataChange);
	}

	/// <summary>
	/// A badge whose id has no table entry, or whose id is already owned, is dropped and false is
	/// returned, so ids stay unique in the list.
	/// </summary>
	private bool AddData (int id, int level)
	{
		BadgeVo vo = new BadgeVo (id);
		vo.SetLevel (level);
		if (vo.basic != null && !CheckBadge (vo.id)) {
			list.Add (vo);
			list.Sort (delegate(BadgeVo a, BadgeVo b) {
				return b.basic.quality.CompareTo (a.basic.quality);
			});
			return true;
		}
		return false;
	}

	public BadgeVo GetData (int id)
	{
		foreach (BadgeVo vo in list) {
			if (vo.id == id) {
				return vo;
			}
		}
		return null;
	}

	public bool CheckBadge (int id)
	{
		foreach (BadgeVo vo in list) {
			if (vo.id == id) {
				return true;
			}
		}
		return false;
	}

	public bool BadgeActivate ()
	{
		return false;
	}

	public void BadgeLevelUp (BadgeVo vo)
	{
		// Events and the click sound fire only after the upgrade has been paid for and applied.
		if (vo != null && vo.CheckUp () && vo.LevelUp ()) {
			Dispatch (Event_OneDataChange, vo);
			SoundBase.Instance.PlaySound (SoundBase.Instance.clickUp);
		}
	}
		
	public void BadgeLevelReset (BadgeVo vo)
	{
		if (vo != null && vo.level > 1 && vo.LevelReset ()) {
			Dispatch (Event_OneDataChange, vo);
		}
	}
			
	/// <summary>
	/// Returns false both when the id isn't owned and when the badge is already worn by a hero.
	/// </summary>
	public bool EquipBadge (int hero_id, int id)
	{
		foreach (BadgeVo vo in list) {
			if (vo.id == id) {
				if (vo.userid == 0) {				
					vo.userid = hero_id;
					return true;
				} else {
					return false;
				}
			}
		}
		return false;
	}

	public void TakeOffBadge (int id)
	{
		foreach (BadgeVo vo in list) {
			if (vo.id == id) {
				vo.userid = 0;
				return;
			}
		}
	}

	/// <summary>
	/// Quality 1 costs 100, quality 2 costs 200, and any other quality costs 500.
	/// </summary>
	public static int reset_badge_price (int quality)
	{
		if (quality == 1) {
			return BADGE_PRICE;
		} else if (quality == 2) {
			return 2 * BADGE_PRICE;
		} else {
			return 5 * BADGE_PRICE;
		}
	}

	/// <summary>
	/// Frees any badge whose id appears in no hero's badge_list, so userid never points at a hero
	/// that doesn't hold it.
	/// </summary>
	public void Repair()
	{
		List<int> ids = new List<int>();
		foreach (HeroVo vo in Singleton<HeroModel>.Instance.list) {
			foreach (BadgeVo bvo in vo.badge_list) {
				if (bvo != null) {
					ids.Add (bvo.id);
				}
			}
		}
		foreach (BadgeVo vo in list) {
			if (!ids.Contains (vo.id)) {
				vo.userid = 0;
			}
		}
	}
}

public class BadgeBasic: BasicAtt
{
	public int id;
	public string name;
	public int quality;
	public int snum;
}

public class BadgeLevel
{
	public int quality;
	public int level;
	public int rate;
	public int stuffid;
	public int stuffnum;
}

public class BadgeVo: BasicAtt
{
	public int id;
	public int level;
	public BadgeBasic basic;
	/// <summary>
	/// Table row for level + 1. Null means max level, which CheckUp reads as no further upgrade.
	/// </summary>
	public BadgeLevel next;
	public int userid;
	/// <summary>
	/// Running total of materials spent on upgrades, refunded in full on reset.
	/// </summary>
	public int allStuffnum;

	public BadgeVo (int id)
	{
		this.id = id;
		basic = Singleton<Data_Badge>.Instance.Get (id);
	}

	/// <summary>
	/// Every stat is the badge's base value times the level's rate; for example, base strength 5 at
	/// rate 3 gives 15. A level missing from the table leaves the badge unchanged.
	/// </summary>
	public void SetLevel (int lv)
	{
		if (basic != null) {
			BadgeLevel blv = Singleton<Data_BadgeLevel>.Instance.Get (basic.quality, lv);
			if (blv != null) {
				level = lv;
				hp_lim = basic.hp_lim * blv.rate;
				strength = basic.strength * blv.rate;
				armor = basic.armor * blv.rate;
				magic = basic.magic * blv.rate;
				resist = basic.resist * blv.rate;
				agility = basic.agility * blv.rate;
				patk = basic.patk * blv.rate;
				pdef = basic.pdef * blv.rate;
				matk = basic.matk * blv.rate;
				mdef = basic.mdef * blv.rate;
				po_hp_lim = basic.po_hp_lim * blv.rate;
				po_strength = basic.po_strength * blv.rate;
				po_armor = basic.po_armor * blv.rate;
				po_magic = basic.po_magic * blv.rate;
				po_resist = basic.po_resist * blv.rate;
				po_agility = basic.po_agility * blv.rate;
				po_patk = basic.po_patk * blv.rate;
				po_pdef = basic.po_pdef * blv.rate;
				po_matk = basic.po_matk * blv.rate;
				po_mdef = basic.po_mdef * blv.rate;
				next = Singleton<Data_BadgeLevel>.Instance.Get (basic.quality, lv + 1);
			}
		}
	}
				
	public bool CheckUp ()
	{
		if (next != null) {
			return true;
		}
		return false;
	}

	public bool LevelUp ()
	{
		if (CheckUp ()) {
			if (!Singleton<BagModel>.Instance.materialBag.CheckMaterial(next.stuffid, next.stuffnum)) {
				MessageModel.Show ("徽章碎片不足！");
				return false;
			}
			// Materials are taken before SetLevel, because next holds the cost of the step being
			// bought.
			Singleton<BagModel>.Instance.materialBag.DecMaterial(next.stuffid, next.stuffnum);
			allStuffnum += next.stuffnum;
			SetLevel (level + 1);
			return true;
		} 
		return false;
	}
			
	public bool LevelReset ()
	{
		if (level > 1) {
			int cost = BadgeModel.reset_badge_price (basic.quality);
			if (Currency.prestige < cost) {
				MessageModel.Show ("声望不足！");
				return false;
			}
			// Prestige is charged before the refund. The level then returns to 1, which recomputes
			// the stats and next.
			Currency.DecPrestige (cost);

			Singleton<BagModel>.Instance.materialBag.AddMaterial (BadgeModel.MID, allStuffnum);
			allStuffnum = 0;
			SetLevel (1);
			return true;
		} 
		return false;
	}
			
}
