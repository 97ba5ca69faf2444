/*
 * Runs gem-paid prize boxes: a single draw, and a batch draw that is free once its cooldown runs
 * out. Each draw picks an item by weighted random from the box table and adds it to the material
 * bag. TimerModel's per-second event drives UpdateTime, which resets the daily box_count and keeps
 * announcing event_free while the batch draw is free. A batch resets prcNum and forces a
 * prc-flagged item on the fifth draw if none came before.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoxModel : Singleton<BoxModel> {
	public EventType event_free;
	public const int BOX_PRICE = 5;
	public const int BOX10_PRICE = 25;
	public const int BOX10_CD = 82860;
	/// <summary>
	/// Absolute time at which the batch draw becomes free; 0 means it is already free.
	/// </summary>
	public static long box10_cd = 0;
	public static int box_count = 0;
	/// <summary>
	/// Time of the next daily reset; because it starts at 0, the first tick always resets.
	/// </summary>
	public static int n_ts = 0;
	public int playTimes;//每轮次出几个东西
	public BoxRewardView view;
	private int prcNum;
	public List<BoxBasic> boxs = new List<BoxBasic>();
	public BoxModel(){
		boxs = Data_Box.Instance.list;
	}
	public static int BOX_MAX_COUNT{get{
		if(VipModel.Instance.vip <= 0) return 100;
		return 200;
	}}
	public void Init(){
		// Removing the handler first keeps repeated Init calls from subscribing twice.
		TimerModel.Instance.Event_ScendChange -= UpdateTime;
		TimerModel.Instance.Event_ScendChange += UpdateTime;
	}
	void Dispatch(EventType handler){
		if(handler!=null) handler();
	}
	public void UpdateTime(){
		int now = TimerModel.NowTime();
		if(now > n_ts){
			n_ts = TimerModel.Today()+24*60*60;
			box_count = 0;
		}
		// Fires on every tick for as long as the cooldown stays expired.
		if(box10_cd - now < 0){
			Dispatch(event_free);
		}
	}


	public MaterialVo PrizeGoods(PrizeType ptype = PrizeType.normal){
		List<BoxBasic> list = new List<BoxBasic>();
		int pro = 0;
		// Weighted pick: with weights 10, 30 and 60 the total is 100, and a roll of 25 passes 10,
		// stops at 40 and returns the second entry.
		foreach(BoxBasic b in boxs){
			// The prc pool keeps only entries whose prc is nonzero.
			if(ptype == PrizeType.prc && b.prc == 0) continue;
			pro += b.pro;
			list.Add(b);
		}
		int value = UnityEngine.Random.Range(0,pro);
		int rt = 0;
		foreach(BoxBasic b in list){
			rt += b.pro;
			if(value < rt) {
				if(b.prc > 0) prcNum += 1;
				return new MaterialVo(b.mid,b.num);
			}
		}
		return null;
	}

	public MaterialVo OpenPrizeBox(){
		if(Currency.gemstone < BOX_PRICE){
			MessageModel.Show("钻石不足");
			return null;
		}
		Currency.DecGemstone(BOX_PRICE);
		MaterialVo m = PrizeGoods();
		BagModel.Instance.materialBag.AddMaterial(m.id,m.num);
		PlayerModel.box_num ++;
		box_count ++;
		TaskModel.Instance.Counter(TASK_COND_TYPE.box,1,1);
		return m;
	}
	public List<MaterialVo> OpenPrizeBox10(bool play = false){
		long now = TimerModel.NowTime();
		// Before the cooldown ends, the batch costs BOX10_PRICE and counts as five boxes; after it
		// ends, the batch is free and restarts the cooldown 82860 seconds ahead.
		if(now < box10_cd){
			if(Currency.gemstone < BOX10_PRICE){
				MessageModel.Show("钻石不足");
				return null;
			}
			box_count += 5;
			Currency.DecGemstone(BOX10_PRICE);
		}else{
			box10_cd = now+BOX10_CD;
			Dispatch(event_free);
		}
		playTimes = 5;
		if(play) playTimes += 3;
		PlayerModel.big_box_num ++;
		TaskModel.Instance.Counter(TASK_COND_TYPE.box,1,5);
		return OpenPrizeBoxAddGoods(playTimes);
	}
	public List<MaterialVo> OpenPrizeBoxAddGoods(int times){
		prcNum = 0;
		List<MaterialVo> list = new List<MaterialVo>();
		for(int i=0;i<times;i++){
			MaterialVo m;
			// The fifth draw (i==4) forces a prc item when none of the first four had one, so only
			// batches of five or more reach it.
			if(i==4 && prcNum==0) m = PrizeGoods(PrizeType.prc);
			else m = PrizeGoods();
			BagModel.Instance.materialBag.AddMaterial(m.id,m.num);
			list.Add(m);
		}
		return list;
	}
	public void ShowExtendGoods(){
		view.ShowExtendGoods();
	}
}
