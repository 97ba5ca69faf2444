/*
 * Tracks which gift ids have been claimed and grants rewards: the built-in new player gift
 * locally, and other gifts through Server, whose results come back to GotGift as GiftVo records.
 * Each claim adds its id to list and saves immediately, so Check blocks a second claim.
 */
using UnityEngine;
using System.Collections.Generic;

public class GiftModel : Singleton<GiftModel> {
	public const int NewGiftId = 1;
	public List<int> list = new List<int>();

	void Dispatch(EventType handler){
		if(handler!=null) handler();
	}
	public void SetList(List<int> list){
		this.list = list;
	}
	public bool Check(int gid){
		foreach(int i in list) {
			if(i == gid) return true;
		}
		return false;
	}

	/// <summary>一次性新手礼包
	/// </summary>
	public void NewPlayerGift(){
		if(!Check(NewGiftId)){
			Currency.AddGold(100);
			Currency.AddGemstone(10);
			BagModel.Instance.materialBag.AddMaterial(201101, 10);
			BagModel.Instance.materialBag.AddMaterial(201301, 10);
			BagModel.Instance.materialBag.AddMaterial(201501, 10);
			string msg = "领取新手礼包\n+100金币\n+10钻石\n+10钢铁\n+10小皮革\n+10小珍珠";
			Alert.Instance.Show(msg,"确定",null);
			list.Add(NewGiftId);
			SaveDataModel.Instance.SaveNow();
		}else{
			Alert.Instance.Show("新手礼包已经领取了","确定",null);
		}
	}

	/// <summary>
	/// The new player gift comes first; server gifts are requested only after it has been claimed.
	/// </summary>
	public void Gift(){
		if(!Check(NewGiftId)){
			NewPlayerGift();
			return;
		}
		if(Server.Instance.CheckServ()){
			Server.Instance.Gift();
		}else{
			// Removing before adding keeps a single subscription, and ServerLinkOk removes itself
			// so it runs once per link.
			Server.Instance.Event_LINK_OK -= ServerLinkOk;
			Server.Instance.Event_LINK_OK += ServerLinkOk;
			Server.Instance.Ser();
		}
	}
	void ServerLinkOk(){
		Server.Instance.Event_LINK_OK -= ServerLinkOk;
		Server.Instance.Gift();
	}

	public string GotGift(List<GiftVo> ls){
		if(ls!=null){
			string s = "";
			foreach(GiftVo vo in ls){
				// Messages are concatenated; an id repeated in the list is granted only once,
				// because the first grant adds it to list.
				s += GotGift(vo);
			}
			return s;
		}
		return "";
	}
	public string GotGift(GiftVo vo){
		// Gold, prestige and gemstone are added only when positive, and an alert shows for each
		// gift granted.
		if(vo != null && Check(vo.id)==false){
			string msg = "领取礼包";
			if(vo.gold>0){
				Currency.AddGold(vo.gold);
				msg += "\n金币+"+vo.gold;
			}
			if(vo.prestige>0){
				Currency.AddPrestige(vo.prestige);
				msg += "\n声望+"+vo.prestige;
			}
			if(vo.gemstone>0){
				Currency.AddGemstone(vo.gemstone);
				msg += "\n钻石+"+vo.gemstone;
			}
			Alert.Instance.Show(msg,"确定",null);
			list.Add(vo.id);
			SaveDataModel.Instance.SaveNow();
			return msg+"\n";
		}
		return "";
	}
}

public class GiftVo{
	public int id;
	public string name;
	public int gold;
	public int prestige;
	public int gemstone;
	public int other;
}
