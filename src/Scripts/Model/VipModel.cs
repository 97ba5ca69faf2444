/*
 * Tracks VIP level, V points and ad points. BuyGift spends V points for a tier's ad points, and
 * CostAdp uses ad points up. SkipAd holds while skipping is on and ad points remain. Every state
 * change calls Dispatch so that event_update listeners refresh.
 */
using UnityEngine;

/// <summary>
/// VIP V点礼包兑换广告点，开启后用广告点跳过广告
/// </summary>
public class VipModel : Singleton<VipModel> {
	public static event EventType event_update;
	public static readonly int[] GIFT_VD = new int[] { 10, 50, 100 };//礼包价格(V点)
	public static readonly int[] GIFT_ADP = new int[] { 10, 60, 130 };//礼包广告点

	public int vip;//vip等级
	public int vd;//剩余V点
	public int cd;//累计V点
	public int adp;//剩余广告点
	public int udp;//已用广告点
	public int tpp;//累计购买广告点
	public bool on;//开启跳过广告

	public bool SkipAd{get{
		return on && adp > 0;
	}}

	public static void Dispatch(){
		if(event_update != null) event_update();
	}

	public void SetVip(int vip, int cd){
		// V points grow by the rise in cumulative points. For example, cd going from 30 to 80 adds
		// 50 to vd.
		this.vd += cd - this.cd;
		this.vip = vip;
		this.cd = cd;
		Dispatch();
	}

	public void CostAdp(int num){
		adp -= num;
		udp += num;
		Dispatch();
	}

	public void BuyGift(int type){
		// type is 1-based. For example, type 2 costs 50 V points and grants 60 ad points.
		int price = GIFT_VD[type - 1];
		if(vd < price){
			Alert.Instance.Show("V点不足", "确定", null);
			return;
		}
		vd -= price;
		adp += GIFT_ADP[type - 1];
		tpp += GIFT_ADP[type - 1];
		MessageModel.Show("获得" + GIFT_ADP[type - 1] + "广告点");
		Dispatch();
	}
}
