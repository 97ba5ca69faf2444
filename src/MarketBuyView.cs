/*
 * On each enable, rebuilds the buy list from ShopModel.buyList, one MarketBuy row per entry placed
 * under box. The ticket count header is kept current through Currency's change event.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class MarketBuyView : MonoBehaviour {
	public GameObject box;
	private CellList<MarketBuy> cellList = new CellList<MarketBuy>(ResourceType.Forge,"MarketBuy");
	ShopModel model = Singleton<ShopModel>.Instance;
	public Text mTxt;

	void Awake(){
	}

	void OnEnable(){
		Currency.Event_DataChange += GoldChange;
		UpdateView();
	}
	void OnDisable(){
		Currency.Event_DataChange -= GoldChange;
	}
	void OnDestroy(){
		cellList.Dispose();
	}

	//金币信息
	void GoldChange(){
		mTxt.text = "兑换券 " +  Currency.ticket;
	}

	void UpdateView(){
		// Clearing first stops rows from earlier openings from piling up next to the new ones.
		cellList.Clear();
		foreach (MarketVo data in model.buyList) {
			cellList.CreateItem(box).SetData(data);
		}
		GoldChange();
	}

	public void OnClickHelp() {
		HelpTip.Instance.Show("店铺说明", "1.卖出多余的材料获得兑换券。\n2.使用兑换券可以购买一些高级材料。");
	}
}
