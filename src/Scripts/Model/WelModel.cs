/*
 * Tracks daily welfare claims as three flags in reward. The flags are cleared once the current
 * time reaches ts, and ts then moves to the start of today plus one day. Init hooks the per-second
 * timer. GetWel re-checks the reset first, then marks and pays the item at 1-based index 1 to 3.
 */
using UnityEngine;

/// <summary>
/// 每日福利 看广告领取，每项每天一次
/// </summary>
public class WelModel : Singleton<WelModel> {
	public static int[] reward = new int[3];//今天是否已领取
	public static int ts = 0;//下次重置时间

	public void Init(){
		TimerModel.Instance.Event_ScendChange -= UpdateTime;
		TimerModel.Instance.Event_ScendChange += UpdateTime;
		UpdateTime();
	}

	public void SetList(int[] list){
		reward = new int[3];
		// At most three flags are copied. Extra entries are dropped, and a null list leaves all
		// three unclaimed.
		if(list != null) System.Array.Copy(list, reward, Mathf.Min(list.Length, reward.Length));
	}

	static void UpdateTime(){
		if(TimerModel.NowTime() >= ts){
			ts = TimerModel.Today() + 24 * 60 * 60;
			reward = new int[3];
		}
	}

	public static void GetWel(int index){
		UpdateTime();
		if(reward[index - 1] > 0){
			MessageModel.Show("今天已经领取过了");
			return;
		}
		reward[index - 1] = 1;
		switch(index){
			case 1:
				Currency.AddGemstone(20); MessageModel.Show("获得20钻石"); break;
			case 2:
				Currency.AddPrestige(500); MessageModel.Show("获得500声望"); break;
			case 3:
				Currency.AddGold(5000); MessageModel.Show("获得5000金币"); break;
		}
	}
}
