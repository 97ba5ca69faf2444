/*
 * Main shop screen. It lists every ShopModel slot as a ShopItem and shows the shop building's
 * level, its speed and income bonuses, pending gold and crystal income, and a countdown to the
 * next sale. Clicking a slot lists equipment, takes goods down or collects income, depending on
 * the slot state; choosing equipment then chains on to the next empty slot. It redraws on
 * ShopModel changes and on ForgeModel changes for the shop building, and ticks the countdown every
 * timer second. While the shop guide runs, each action reports a numbered step to it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class ShopView : MonoBehaviour {
	public GameObject box;
	public Text priceText;
	public Text sellMsg;
	public Text shopMsg;
	public Text titleText;//店铺等级

	private ShopEquipVo currentData;
	public GameObject gotBtn;
	public GameObject fastBtn;
	BUILDING_TYPE viewType = BUILDING_TYPE.shop;
	private CellList<ShopItem> cellList = new CellList<ShopItem>(ResourceType.Forge,"ShopItem");
	ShopModel model = Singleton<ShopModel>.Instance;
	void Awake(){
		// Placeholder text until UpdateView reads the real building.
		titleText.text = "工作台 Lv.0";
		shopMsg.text = "";
		sellMsg.text = "";
	}

	void ShowTime(){
		// Example: nextTime 1000 and now 940 gives 60, shown through TimeShow; once the time has
		// passed the line is cleared.
		long space = model.nextTime - TimerModel.NowTime();
		if(space >= 0){
			sellMsg.text = TimerModel.TimeShow(space) + "后销售下一件装备";
		}else{
			sellMsg.text = "";
		}
	}
	void OnEnable(){
		Singleton<TimerModel>.Instance.Event_ScendChange += ShowTime;
		model.Event_DataChange += UpdateView;
		Singleton<ForgeModel>.Instance.Event_DataChange += ListChange;
		UpdateView();
		// Guide steps are 1 for opening, 2 for clicking a slot, 3 for listing during the guide, 4
		// for collecting all and 5 for closing.
		GuideHelps(1);
	}
	void OnDisable(){
		Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
		model.Event_DataChange -= UpdateView;
		Singleton<ForgeModel>.Instance.Event_DataChange -= ListChange;

		GuideHelps(5);
	}
	void OnDestroy(){
		cellList.Dispose();
	}

	void ListChange(BUILDING_TYPE type){
		// ForgeModel reports changes for every building type; only the shop's own type triggers a
		// redraw.
		if(type == viewType){
			UpdateView();
		}
	}
	void UpdateView(){
		cellList.Clear();
		foreach(ShopEquipVo data in model.list){
			ShopItem item = cellList.CreateItem(box);
			item.SetData(data);
			// Handlers are added anew on each rebuild, and ShopItem clears them when the slot is
			// hidden.
			item.Event_OnClick += OnClickCell;
		}
		BuildingVo builOne = Singleton<ForgeModel>.Instance.Building(viewType);
		if(builOne != null){
			titleText.text = builOne.name + "Lv."+ builOne.lev;
		}

		// Bonuses are fractions shown as percentages; for example, speed 0.25 displays "-25%".
		shopMsg.text = "时间减少 -" + model.shopData.speed * 100 + "%\n" +  "销售收入 +" + model.shopData.award * 100 + "%";
        priceText.text = "";
		// Uncollected gold swaps the fast button for the collect button. Otherwise the fast button
		// appears only while ShopModel.InSell is true.
		if (model.totalIncome > 0) {
			priceText.text += "金币：" + model.totalIncome;
			gotBtn.SetActive (true);
			fastBtn.SetActive (false);
		} else {
			gotBtn.SetActive (false);
			fastBtn.SetActive (model.InSell());
		}
		if (model.totalPieces > 0) {
			priceText.text += "\n神器水晶：" + model.totalPieces;
		}
	}
	public void OnClickCell(ShopEquipVo data) {
		// Stored so SelectEquip knows which slot the picked equipment goes into.
		currentData = data;
		if (data != null) {
			if (data.state == SHOP_CELLTYPE.empty) {
				List<GoodsVo> equips = Singleton<SelectEquipModel>.Instance.SelectEquipData (VIEW_TYPE.Shop);
				SelectEquipView.Instance.Event_OnSelectData += SelectEquip;
				SelectEquipView.Instance.OpenView (equips);
			}else if( data.state == SHOP_CELLTYPE.selling ) {
				model.DownGoods (data);
			}else if( data.state == SHOP_CELLTYPE.sold ) {
				model.GetIncome(data);
			} 
		}
		GuideHelps (2);
	}
	public void SelectEquip(GoodsVo vo){
		model.PutGoods(currentData, vo);

		// During an unskipped shop guide only one item is listed, and the guide moves on to step
		// 3.
		if (Singleton<StoryModel>.Instance.IsGuiding (GUIDE_TYPE.shopGuide) && !Singleton<StoryModel>.Instance.isSkip) {
			//如果处于引导状态
			GuideHelps (3);
			return;
		}

		// Outside the guide, listing continues: the picker reopens for the next empty slot as long
		// as equipment remains to choose.
		ShopEquipVo data = model.GetEmptyData ();

		if(data != null) {
			List<GoodsVo> equips = Singleton<SelectEquipModel>.Instance.SelectEquipData (VIEW_TYPE.Shop);
			if (equips.Count > 0) {
				
				currentData = data;
				SelectEquipView.Instance.OpenView (equips);
			}
		}
	}
	public void OnGetAll() {
		model.GetAllIncome();
		SoundBase.Instance.PlaySound (SoundBase.Instance.sell);
		GuideHelps (4);
	}
	//店铺升级
	public void OnClickUpLevel(){
		BuildingVo buil = Singleton<ForgeModel>.Instance.Building(viewType);
		if(buil != null){
			if(buil.nextLvData == null){
				Alert.Instance.Show("已经满级！", "确定");
				return;
			}
			// The building upgrade runs only when the player confirms the level-up dialog.
			GameView.Instance.buildingUpLevel.Event_OnClickOk += delegate{
				Singleton<ForgeModel>.Instance.UpdateBuilding(viewType);
			};
			GameView.Instance.buildingUpLevel.Show(buil.nextLvData);
		}
	}
	public void OnClickHelp() {
		HelpTip.Instance.Show("店铺说明", "1.将装备上架到店铺出售，一段时间后卖出装备可获得金币。\n2.卖出橙色装备还获得神器水晶。\n"
			+"3.橙色装备星级资质越高、阶数越高卖出后获得的神器水晶越多。\n4.装备阶数越高，售卖等待时间就越久。\n"
			+"5.升级店铺需要消耗金币。\n6.升级后可上架更多装备，店铺越高级出售速度越快、获得额外金币收入越多。");
	}

	public void OnClickFast(){
		Singleton<ShopModel>.Instance.OpenFastTip();
	}
	void GuideHelps(int step) {
		if (!Singleton<StoryModel>.Instance.IsGuiding (GUIDE_TYPE.shopGuide)) {
			return;
		}
		Singleton<StoryModel>.Instance.FinishStep(step);
	}
}
