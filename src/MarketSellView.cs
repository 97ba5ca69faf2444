/*
 * The sell-side counterpart of the buy list panel. On each enable it rebuilds MarketSell rows from
 * ShopModel.sellList under box and shows the ticket balance. The header refreshes on currency
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class MarketSellView : MonoBehaviour {
	public GameObject box;

	private CellList<MarketSell> cellList = new CellList<MarketSell>(ResourceType.Forge,"MarketSell");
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
		cellList.Clear();
		foreach (MarketVo data in model.sellList) {
			cellList.CreateItem(box).SetData(data);
		}
		// Called after the rebuild, so the header is right even if no currency event fires while
		// the panel is open.
		GoldChange();
	}

	public void OnClickHelp() {
		HelpTip.Instance.Show("店铺说明", "1.卖出多余的材料获得兑换券。\n2.使用兑换券可以购买一些高级材料。");
	}
}
