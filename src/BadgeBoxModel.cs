/*
 * Opens badge boxes: box 1 costs one BOXKEY material per open, and box 2 costs BIGBOX_PRICE gold
 * per open. Each open rolls one reward from the Data_BadgeBox rows by cumulative rate, grants it
 * through PrizeData, and appends it to prizelist. Each public open clears prizelist first, so
 * Event_DataChange listeners read just that open's results. The cost is taken after the rolls,
 * then the event fires and the game is saved.
 */
using System;
using System.Collections.Generic;

public class BadgeBoxModel : Singleton<BadgeBoxModel> {
	public const int BOXKEY = 402001;
	public const int BIGBOX_PRICE = 20000;
	public List<BadgeBoxVo> prizelist = new List<BadgeBoxVo> ();
	/// <summary>
	/// Built together on the first Preview call and shared by every later caller.
	/// </summary>
	private static List<BadgeVo> box1preview;
	private static List<BadgeVo> box2preview;

	public event EventType Event_DataChange;

	public BadgeBoxModel ()
	{
	}

	public void Init ()
	{
		
	}

	private void Dispatch (EventType handler)
	{
		if (handler != null) {
			handler ();
		}
	}

	/// <summary>
	/// Contains only badge rewards with a bid above zero, each as a level-1 BadgeVo; box ids other
	/// than 1 and 2 return null.
	/// </summary>
	public static List<BadgeVo> Preview (int boxid)
	{
		if (box1preview == null || box2preview == null) {
			box1preview = new List<BadgeVo> ();
			box2preview = new List<BadgeVo> ();
			foreach (BadgeBoxBasic d in Singleton<Data_BadgeBox>.Instance.GetBoxList(1)) {
				if (d.type == BoxRewardType.badge && d.bid > 0) {
					BadgeVo vo = new BadgeVo (d.bid);
					vo.SetLevel (1);
					box1preview.Add (vo);
				}
			}
			foreach (BadgeBoxBasic d in Singleton<Data_BadgeBox>.Instance.GetBoxList(2)) {
				if (d.type == BoxRewardType.badge && d.bid > 0) {
					BadgeVo vo = new BadgeVo (d.bid);
					vo.SetLevel (1);
					box2preview.Add (vo);
				}
			}
		}
		if (boxid == 1) {
			return box1preview;
		} else if (boxid == 2) {
			return box2preview;
		}
		return null;
	}

	/// <summary>
	/// sale lowers the amount needed: five big boxes with sale 5000 need 5*20000-5000 = 95000 gold.
	/// </summary>
	private bool CheckBoxKey (int boxid, int num, int sale = 0)
	{
		if (boxid == 1) {
			return Singleton<BagModel>.Instance.materialBag.GetMaterialCount (BOXKEY) >= num - sale;
		} else {
			return Currency.gold >= num * BIGBOX_PRICE - sale;
		}
	}

	private void DecBoxKey (int boxid, int num, int sale = 0)
	{
		if (boxid == 1) {
			Singleton<BagModel>.Instance.materialBag.DecMaterial (BOXKEY, num - sale);
		} else {
			Currency.DecGold (num * BIGBOX_PRICE - sale);
		}
	}

	private bool BoxPrize (int boxid)
	{
		List<BadgeBoxBasic> basics = Singleton<Data_BadgeBox>.Instance.GetBoxList (boxid);
		// The roll, 0 to 9999, is compared against running sums of the rates. With rates 3000,
		// 5000 and 2000, a roll of 6500 passes 3000, falls under 8000 and picks the second row.
		int rate = UnityEngine.Random.Range (0, 10000);
		int curr = 0;
		BadgeBoxVo data = null;
		// While the player owns no badge, a box-1 open gives a fixed badge reward instead of
		// rolling.
		if (boxid == 1 && Singleton<BadgeModel>.Instance.list.Count == 0) {
			data = FirstPrize ();
		} else {
			for (int i = 0; i < basics.Count; i++) {
				curr += basics [i].rate;
				if (rate < curr) {
					data = new BadgeBoxVo (basics [i]);
					break;
				}
			}
		}
		// When the roll is at or above the sum of all rates, the last row is used.
		if (data == null && basics.Count > 0) {			
			data = new BadgeBoxVo (basics [basics.Count - 1]);
		}
		if (data == null) {
			return false;
		}
		prizelist.Add (data);
		PrizeData(data);
		return true;
	}

	private void PrizeData (BadgeBoxVo data)
	{
		if (data != null) {
			if (data.basic.type == BoxRewardType.badge) {
				BadgeBasic badge = Singleton<Data_Badge>.Instance.Get (data.basic.bid);
				// A badge the player already owns is not added again; it becomes snum of
				// BadgeModel.MID material, and the message reports that count.
				if (!Singleton<BadgeModel>.Instance.CheckBadge (data.basic.bid)) {
					Singleton<BadgeModel>.Instance.AddBadge (data.basic.bid, 1);
					data.msg = "获得 <color='" + ColorUtil.BadgeColor (badge.quality) + "'>" + badge.name + "</color>";
				} else {
					data.breakBadge = true;
					if (badge != null && badge.snum > 0) {
						Singleton<BagModel>.Instance.materialBag.AddMaterial (BadgeModel.MID, badge.snum);
						data.stuffid = BadgeModel.MID;
						data.stuffnum = badge.snum;
					}
					data.msg = "获得 <color='" + ColorUtil.BadgeColor (badge.quality) + "'>" + badge.name + "</color>";
					data.msg += "\n您已经拥有该徽章，新徽章已自动分解获得徽章碎片x" + data.stuffnum;
				}
			} else if (data.basic.type == BoxRewardType.stuff) {
				Singleton<BagModel>.Instance.materialBag.AddMaterial (data.basic.mid, data.basic.num);
				data.msg = "获得 " + Singleton<Data_Material>.Instance.GetName(data.basic.mid) + " x " + data.basic.num;
			}
		}
	}

	public void OpenBox ()
	{
		int boxid = 1;
		int num = 1;
		if (!CheckBoxKey (boxid, num)) {
			MessageModel.Show ("没有宝箱钥匙!");
			return;
		}
		prizelist.Clear ();
		BoxPrize (boxid);
		DecBoxKey (boxid, num);		
		Dispatch (Event_DataChange);
		Singleton<SaveDataModel>.Instance.SaveNow ();
	}

	public void OpenBoxNums ()
	{
		int boxid = 1;
		int num = Singleton<BagModel>.Instance.materialBag.GetMaterialCount (BOXKEY);
		if (num < 1) {
			MessageModel.Show ("没有宝箱钥匙!");
			return;
		}
		// A batch uses at most five keys: with 8 keys, 5 boxes open and 3 keys remain.
		if (num > 5) {
			num = 5;
		}
		prizelist.Clear ();
		for (int i = 0; i < num; i++) {
			BoxPrize (boxid);
		}
		DecBoxKey (boxid, num);		
		Dispatch (Event_DataChange);
		Singleton<SaveDataModel>.Instance.SaveNow ();
	}

	public void OpenBigBox ()
	{
		int boxid = 2;
		int num = 1;
		if (!CheckBoxKey (boxid, num)) {
			MessageModel.Show ("金币不足!");
			return;
		}
		prizelist.Clear ();
		BoxPrize (boxid);
		DecBoxKey (boxid, num);		
		Dispatch (Event_DataChange);
		Singleton<SaveDataModel>.Instance.SaveNow ();
	}

	public void OpenBigBoxNums ()
	{
		int boxid = 2;
		int num = 5;
		int sale = 5000;
		if (!CheckBoxKey (boxid, num, sale)) {
			MessageModel.Show ("金币不足!");
			return;
		}
		prizelist.Clear ();
		// The sale gold is added first and the full 100000 is deducted afterwards, so the net
		// charge is 95000.
		Currency.AddGold (sale);
		for (int i = 0; i < num; i++) {
			BoxPrize (boxid);
		}
		DecBoxKey (boxid, num);		
		Dispatch (Event_DataChange);
		Singleton<SaveDataModel>.Instance.SaveNow ();
	}

	/// <summary>
	/// This reward row has no rate and no boxid; only its type and bid are set.
	/// </summary>
	private BadgeBoxVo FirstPrize ()
	{
		return new BadgeBoxVo (new BadgeBoxBasic () { type = BoxRewardType.badge, bid = 1001 });
	}
}

public class BadgeBoxBasic
{
	public int boxid;
	public int index;
	public int rate;
	public BoxRewardType type;
	public int bid;
	public int mid;
	public int num;
}

public class BadgeBoxVo
{
	public BadgeBoxBasic basic;
	public bool breakBadge;
	public int stuffid;
	public int stuffnum;
	public string msg = "";

	public BadgeBoxVo (BadgeBoxBasic basic)
	{
		this.basic = basic;
	}
}
