/*
 * Drives the forge building screens and the hero collection and hero shop screens, building their
 * item cells from singleton models and refreshing them when those models raise events. Each view
 * subscribes to timer and model events in OnEnable and unsubscribes in OnDisable, so updates reach
 * it only while it is active. ForgeView shows recipes grouped by subtype into grids and tracks the
 * selected equipment or material recipe, which decides the required-stuff slots and what making or
 * fast-making submits. It also shows the current making queue through ForgingItem cells, whose
 * clicks go back to ForgeView to cancel or collect. HeroShopView and HeroCollectionView list
 * HeroShopItem and HeroCollectionItem cells, rebuilding the whole list on each change.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One component serves all forge buildings; viewType decides which recipe list, which bag of grids
/// and which guide steps apply.
/// </summary>
public class ForgeView : MonoBehaviour {
	/// <summary>
	/// 0 锻炉 1 防具锻造 2 饰品打造
	/// </summary>
	public BUILDING_TYPE viewType;
	public GameObject weapeonBag;
	public GameObject armorBag;
	public GameObject jewelryBag;
	public GameObject materialBag;
	public GameObject grid1;
	public GameObject grid2;
	public GameObject grid3;
	public GameObject grid4;
	public GameObject grid5;
	public GameObject grid6;
	public GameObject aGrid1;
	public GameObject aGrid2;
	public GameObject aGrid3;
	public GameObject jGrid1;
	public GameObject jGrid2;
	public GameObject mGrid1;
	public GameObject mGrid2;
	public GameObject mGrid3;
	public GameObject ADButton;

	public CellShow goodsPic;
	public Text titleText;
	public Progress progress;
	public Button btn;
	public ShowStuff stuff1;
	public ShowStuff stuff2;
	public ShowStuff stuff3;
	public ShowStuff stuff4;
	public GameObject fastBtn;
	public Text priceTxt;
	public GameObject makeListBox;
	public Text timeText;
	public Text nameTxt;
	public Text needTime;

	public GameObject upLvBtn;
	public BuildingUpLevel upWin;

	/// <summary>
	/// Pooled recipe cells for the active bag; Clear is called before every rebuild, so cells from
	/// earlier refreshes are not kept on screen.
	/// </summary>
	CellList<ForgeEquipCell> cellList = new CellList<ForgeEquipCell>(ResourceType.Forge, "ForgeEquipCell");
	/// <summary>
	/// Pooled cells for the making queue of this building, rebuilt by UpdateMakeList.
	/// </summary>
	CellList<ForgingItem> makeList = new CellList<ForgingItem>(ResourceType.Forge, "ForgingItem");
	/// <summary>
	/// Last selected equipment recipe; selecting a material recipe does not reset it, and
	/// UpdateMaterial reads this one first when both are set.
	/// </summary>
	ForgeEquipVo forgeEquip;
	ForgeMaterial forgeMaterial;
	StuffVo[] stuffList;

	ForgeModel model;
	MaterialBag materialModel;
	/// <summary>
	/// Caches the models and blanks the texts so nothing stale shows before OnEnable fills them.
	/// </summary>
	void Awake() {
		model = Singleton<ForgeModel>.Instance;
		materialModel = Singleton<BagModel>.Instance.materialBag;

		titleText.text = "工作台 Lv.0";
		timeText.text = "";
		needTime.text = "";
		nameTxt.text = "";

		// The fast-make button is shown only when Server.gm is above zero.
		fastBtn.SetActive(Server.gm > 0);
		priceTxt.text = "";
	}

	/// <summary>
	/// Shows the time left on this building's current job, called every second through the timer
	/// event and once from OnEnable.
	/// </summary>
	void ShowTime() {
		var data = model.GetMaking(viewType);
		if (data != null) {
			// Remaining seconds; a negative value means the job is past its completion time, so
			// the text is blanked instead.
			var s = data.completeTime - TimerModel.NowTime();
			if (s >= 0) {
				timeText.text = TimerModel.TimeShow(s) ?? "";
				return;
			}
			timeText.text = "";
		} else {
			timeText.text = "";
		}
	}

	/// <summary>
	/// Subscriptions must match the removals in OnDisable one for one, or a hidden view would keep
	/// receiving events.
	/// </summary>
	void OnEnable() {
		Singleton<TimerModel>.Instance.Event_ScendChange += ShowTime;
		materialModel.Event_DataChange += UpdateMaterial;
		Singleton<ForgeModel>.Instance.Event_DataChange += UpdateList;
		Singleton<ForgeModel>.Instance.Event_ForgeListChange += UpdateMakeList;
		// Refresh right away, since the models may have changed while the view was disabled.
		ShowTime();
		UpdateList(viewType);
		UpdateMaterial();
		GuideHelps(1);
		GuideHelps2(1);
		if (AdvertModel.SHOW_ADVERT) {
			ADButton.SetActive(true);
		} else {
			ADButton.SetActive(false);
		}
	}
	/// <summary>
	/// Guide step 5 is reported on close, after the event handlers are removed.
	/// </summary>
	void OnDisable() {
		Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
		materialModel.Event_DataChange -= UpdateMaterial;
		Singleton<ForgeModel>.Instance.Event_DataChange -= UpdateList;
		Singleton<ForgeModel>.Instance.Event_ForgeListChange -= UpdateMakeList;
		GuideHelps(5);
	}

	/// <summary>
	/// Disposing the cell lists here releases the pooled cells with the view.
	/// </summary>
	void OnDestroy() {

		cellList.Dispose();
		makeList.Dispose();
	}

	/// <summary>
	/// Rebuilds the making queue for this building only; events for other building types are
	/// ignored.
	/// </summary>
	void UpdateMakeList(BUILDING_TYPE type) {
		if (type != viewType) {
			return;
		}
		makeList.Clear();
		// Guide step 4 is reported only when every queue entry of this building is in the none
		// state, including when it has no entries.
		bool canGuide = true;
		foreach (var data in model.makelist) {
			if (data.type == viewType) {
				var item = makeList.GetItem(makeListBox);
				item.SetData(data);
				// The handler is added again on each rebuild; the cell drops its handlers when
				// hidden by the list, which keeps clicks from doubling.
				item.Event_OnClick += OnClickForgingItem;
				if (data.state != ForgingState.none) {
					canGuide = false;
				}
			}
		}
		if (canGuide) {
			GuideHelps(4);
		}
	}

	/// <summary>
	/// Full refresh on data change: queue, title, progress bar and the recipe grids for this
	/// building type.
	/// </summary>
	void UpdateList(BUILDING_TYPE type) {
		if (type != viewType) {
			return;
		}
		UpdateMakeList(type);

		var building = Singleton<ForgeModel>.Instance.Building(viewType);
		if (building != null) {
			titleText.text = building.name + "Lv." + building.lev;
		}
		// Progress is elapsed over total; with NeedTime 60 and 45 seconds left, ready is 15 and
		// the bar is set to 0.25.
		var md = model.GetMaking(viewType);
		if (md != null) {
			var need = md.NeedTime();
			var ready = need - (md.completeTime - TimerModel.NowTime());
			progress.SetSpeed(need);
			progress.SetChange(ready / (float)need, 1);
		} else {
			progress.ResProgress();
		}

		// All four bags are hidden first and only the bag of this type is turned back on, and only
		// if its list has at least one entry.
		weapeonBag.SetActive(false);
		armorBag.SetActive(false);
		jewelryBag.SetActive(false);
		materialBag.SetActive(false);
		cellList.Clear();
		//grid清除 及设置
		var parent = grid1;
		// Weapon recipes go to grid1–grid6 by subtype; dagger and any unknown subtype fall into
		// grid1.
		if (viewType == BUILDING_TYPE.weapon) {
			foreach (var data in model.list1) {
				switch (data.subtype) {
					case GOODS_SUB_TYPE.dagger:
					default:
					parent = grid1;
					break;
					case GOODS_SUB_TYPE.sword:
					parent = grid2;
					break;
					case GOODS_SUB_TYPE.knife:
					parent = grid3;
					break;
					case GOODS_SUB_TYPE.axe:
					parent = grid4;
					break;
					case GOODS_SUB_TYPE.hammer:
					parent = grid5;
					break;
					case GOODS_SUB_TYPE.staff:
					parent = grid6;
					break;

				}
				var item = cellList.GetItem(parent);
				item.SetData(data);
				item.Event_OnClick += SelectEquip;
				item.CheckLock(model.BuildingLv(viewType));
				weapeonBag.SetActive(true);
			}
		} else if (viewType == BUILDING_TYPE.armor) {
			foreach (var data in model.list2) {

				// Armor subtypes are paired two per grid: shield and helmet in aGrid1, armor and
				// boot in aGrid2, belt and gloves in aGrid3; others go to aGrid1.
				switch (data.subtype) {
					case GOODS_SUB_TYPE.shield:
					case GOODS_SUB_TYPE.helmet:
					default:
					parent = aGrid1;
					break;
					case GOODS_SUB_TYPE.armor:
					case GOODS_SUB_TYPE.boot:
					parent = aGrid2;
					break;
					case GOODS_SUB_TYPE.belt:
					case GOODS_SUB_TYPE.gloves:
					parent = aGrid3;
					break;
				}
				var item = cellList.GetItem(parent);
				item.SetData(data);
				item.Event_OnClick += SelectEquip;
				item.CheckLock(model.BuildingLv(viewType));
				armorBag.SetActive(true);
			}
		} else if (viewType == BUILDING_TYPE.jewelry) {
			// Rings and unknown subtypes go to jGrid1, necklaces to jGrid2.
			foreach (var data in model.list3) {
				switch (data.subtype) {
					case GOODS_SUB_TYPE.ring:
					default:
					parent = jGrid1;
					break;
					case GOODS_SUB_TYPE.necklace:
					parent = jGrid2;
					break;
				}
				var item = cellList.GetItem(parent);
				item.SetData(data);
				item.Event_OnClick += SelectEquip;
				item.CheckLock(model.BuildingLv(viewType));
				jewelryBag.SetActive(true);
			}
		} else if (viewType == BUILDING_TYPE.material) {
			// Material recipes sort by material type: gems to mGrid2, strengthening to mGrid3,
			// enchant, soul and the rest to mGrid1; these cells call SelectMaterial instead of
			// SelectEquip.
			foreach (var data in model.composeList) {
				switch (data.type) {
					case MaterialType.gem:
					{
						parent = mGrid2;
						break;
					}
					case MaterialType.stren:
					{
						parent = mGrid3;
						break;
					}
					case MaterialType.enchant:
					case MaterialType.soul:
					default:
					{
						parent = mGrid1;
						break;
					}
				}
				var item = cellList.GetItem(parent);
				item.SetData(data);
				item.Event_OnClick += SelectMaterial;
				// Each cell compares itself against the current building level to show whether it
				// is locked.
				item.CheckLock(model.BuildingLv(viewType));
				materialBag.SetActive(true);
			}
		}
	}

	/// <summary>
	/// 选择装备
	/// </summary>
	public void SelectEquip(ForgeEquipCell cell) {
		// A GoodsVo with the recipe id and 0 is built only to show the picture and name of the
		// item to be made.
		forgeEquip = cell.equipData;
		var temp = new GoodsVo(forgeEquip.id, 0);
		goodsPic.SetData(temp);
		needTime.text = TimerModel.TimeShow(forgeEquip.time);
		nameTxt.text = temp.basicData.name;
		UpdateMaterial();
		// Guide step 2 follows the first equipment selection in the weapon guide.
		GuideHelps(2);
	}
	/// <summary>
	/// Stops early if the material id has no entry in Data_Material, leaving the previous selection
	/// display in place.
	/// </summary>
	public void SelectMaterial(ForgeEquipCell cell) {
		forgeMaterial = cell.materialData;
		var matBasic = Singleton<Data_Material>.Instance.Get(forgeMaterial.id);
		if (matBasic == null) {
			return;
		}
		var temp = new MaterialVo(matBasic.basic_id, 1);
		goodsPic.SetData(temp);
		needTime.text = TimerModel.TimeShow(forgeMaterial.time);
		nameTxt.text = temp.basic.name;
		UpdateMaterial();
	}

	/// <summary>
	/// 打造按钮
	/// </summary>
	public void OnClick() {
		// Nothing happens until a recipe has been selected.
		if (forgeEquip == null && forgeMaterial == null) {
			return;
		}
		int lev;
		// The required level comes from the material recipe on the material building and from the
		// equipment recipe elsewhere.
		if (viewType == BUILDING_TYPE.material) {
			lev = forgeMaterial.lev;
		} else {
			lev = forgeEquip.lev;
		}
		var build = Singleton<ForgeModel>.Instance.Building(viewType);
		// Making is refused only when the building exists and its level is below the recipe level;
		// with no building data the request goes ahead.
		if (build != null && build.lev < lev) {
			//建筑等级太低
			Alert.Instance.Show("等级不足，无法制造。", "确定");
			return;
		}
		// ReadyMake receives both selections and the building type; false is passed as its last
		// argument, while fast making goes through FastMake.
		model.ReadyMake(viewType, forgeEquip, forgeMaterial, false);
		SoundBase.Instance.PlaySound(SoundBase.Instance.forge);
		GuideHelps(3);
	}

	/// <summary>
	/// A queue cell click maps the entry state to an action: ready is cancelled at once, making
	/// asks for confirmation first, complete is collected.
	/// </summary>
	void OnClickForgingItem(ForgingVo data) {
		if (data != null) {
			switch (data.state) {
				case ForgingState.ready:
				//删除
				model.StopMake(data);
				break;
				case ForgingState.making:
				//删除
				EventType ps = delegate() {
					model.StopMake(data);
				};
				Alert.Instance.Event_OnClickOk += ps;
				Alert.Instance.Show("该物品已经在制作中，要终止制作吗？", "是", "否");
				break;
				case ForgingState.complete:
				//领取
				model.GetGoods(data);
				break;
			}
		}
	}
	/// <summary>
	/// Re-enables the make button.
	/// </summary>
	void Finish() {
		btn.interactable = true;
	}

	/// <summary>
	/// Opens the upgrade window with the next level data; confirming it calls UpdateBuilding for
	/// this building type.
	/// </summary>
	public void OnClickUpLevel() {
		var bd = Singleton<ForgeModel>.Instance.Building(viewType);
		if (bd != null) {
			// A null nextLvData means the building is at its highest level.
			if (bd.nextLvData == null) {
				Alert.Instance.Show("已经满级！", "确定");
				return;
			}
			EventType ps = delegate() {
				Singleton<ForgeModel>.Instance.UpdateBuilding(viewType);
			};
			upWin.Event_OnClickOk += ps;
			upWin.Show(bd.nextLvData);
			GuideHelps2(2);
		}
	}

	/// <summary>
	/// Fills up to four stuff slots with required amounts and the amounts held in the material bag;
	/// also runs when the material bag changes.
	/// </summary>
	void UpdateMaterial() {
		//选择了装备
		StuffVo[] data;
		if (forgeEquip != null) {
			data = forgeEquip.stuffList;

		} else if (forgeMaterial != null) {//选择了宝石
			data = forgeMaterial.stuffList;
		} else {
			return;
		}
		var count = data.Length;
		StuffVo temp;
		// Slot one is cleared rather than hidden when there is no requirement, while slots two to
		// four are hidden; entries past the fourth are not shown.
		if (count >= 1) {
			temp = data[0];
			stuff1.SetData(new MaterialVo(temp.id, temp.num));
			stuff1.SetNum(temp.num, materialModel.GetMaterialCount(temp.id));
		} else {
			stuff1.ClearShow();
		}
		if (count >= 2) {
			temp = data[1];
			stuff2.SetActive(true);
			stuff2.SetData(new MaterialVo(temp.id, temp.num));
			stuff2.SetNum(temp.num, materialModel.GetMaterialCount(temp.id));
		} else {
			stuff2.SetActive(false);
		}
		if (count >= 3) {
			temp = data[2];
			stuff3.SetActive(true);
			stuff3.SetData(new MaterialVo(temp.id, temp.num));
			stuff3.SetNum(temp.num, materialModel.GetMaterialCount(temp.id));
		} else {
			stuff3.SetActive(false);
		}
		if (count >= 4) {
			temp = data[3];
			stuff4.SetActive(true);
			stuff4.SetData(new MaterialVo(temp.id, temp.num));
			stuff4.SetNum(temp.num, materialModel.GetMaterialCount(temp.id));
		} else {
			stuff4.SetActive(false);
		}
	}

	/// <summary>
	/// The material building gets its own help text; the other forge types share the equipment
	/// help.
	/// </summary>
	public void OnClickHelp() {
		if (viewType != BUILDING_TYPE.material) {
			HelpTip.Instance.Show("装备打造", "1.打造不同的装备需要消耗不同的材料。\n2.打造的装备阶数越高需要时间越长。\n"
			+ "3.装备打造完成后随机获得1-10星级资质，资质越高装备属性越好。\n"
			+ "4.装备打造完成后根据资质评价颜色品质，白色普通、绿色优秀、蓝色精致、紫色极品、橙色传说。\n"
			+ "5.装备打造完成后随机获得0-3个凹槽可镶嵌宝石。在仓库中点击装备查看装备信息，可进行镶嵌/取下宝石操作。\n"
			+ "6.完成任务可以提高建筑等级，打造更高级的装备。\n"
			+ "7.装备左下角有“订”字标识的表示装备订购订单里需要该装备。");
		} else {
			HelpTip.Instance.Show("加工房说明", "1.加工房可以打造附魔药水和高级宝石。\n2.升级建筑需要消耗金币。建筑升级后可打造更高级的附魔药水和宝石。");
		}
	}

	/// <summary>
	/// 加速
	/// </summary>
	public void OnClickFast() {
		// Applies the same selection and level checks as OnClick before asking the model to finish
		// the job quickly.
		if (forgeEquip == null && forgeMaterial == null) {
			return;
		}
		int lev;
		if (viewType == BUILDING_TYPE.material) {
			lev = forgeMaterial.lev;
		} else {
			lev = forgeEquip.lev;
		}
		var build = Singleton<ForgeModel>.Instance.Building(viewType);
		if (build != null && build.lev < lev) {
			//建筑等级太低
			Alert.Instance.Show("等级不足，无法制造。", "确定");
			return;
		}
		if (viewType == BUILDING_TYPE.material) {
			Singleton<ForgeModel>.Instance.FastMake(viewType, forgeMaterial);
			return;
		}
		Singleton<ForgeModel>.Instance.FastMake(viewType, forgeEquip);
	}

	/// <summary>
	/// Each building type plays its own advert type; unknown types use the weapon one.
	/// </summary>
	public void OnClickAD() {
		switch (viewType) {
			case BUILDING_TYPE.weapon:
			default:
			Singleton<AdvertModel>.Instance.PlayAdvert(AdvertType.forgeWeapon);
			break;
			case BUILDING_TYPE.armor:
			Singleton<AdvertModel>.Instance.PlayAdvert(AdvertType.forgeArmor);
			break;
			case BUILDING_TYPE.jewelry:
			Singleton<AdvertModel>.Instance.PlayAdvert(AdvertType.forgeJewelry);
			break;
			case BUILDING_TYPE.material:
			Singleton<AdvertModel>.Instance.PlayAdvert(AdvertType.forgeMaterial);
			break;
		}
	}

	/// <summary>
	/// Guide steps count only when the weapon forging guide is running and this is the weapon forge
	/// view.
	/// </summary>
	void GuideHelps(int step) {
		if (Singleton<StoryModel>.Instance.IsGuiding(GUIDE_TYPE.forgeWeapeon) && viewType == BUILDING_TYPE.weapon) {
			Singleton<StoryModel>.Instance.FinishStep(step);
		}
	}
	/// <summary>
	/// Same check for the forge upgrade guide, also tied to the weapon forge view.
	/// </summary>
	void GuideHelps2(int step) {
		if (Singleton<StoryModel>.Instance.IsGuiding(GUIDE_TYPE.upLevelForge) && viewType == BUILDING_TYPE.weapon) {
			Singleton<StoryModel>.Instance.FinishStep(step);
		}
	}
}

/// <summary>
/// Queue cell that shows one forging entry and reports clicks to the view through Event_OnClick.
/// </summary>
public class ForgingItem : MonoBehaviour, ICellList {
	ForgingVo vo;
	public CellShow goods;
	public Text msg;
	public Text btnLable;
	public GameObject btnObject;
	public event EventType<ForgingVo> Event_OnClick;
	public GameObject readyBg;

	protected bool isHide;
	void Start() {
	}

	void Update() {
	}

	/// <summary>
	/// Redraws on enable, since data may have been set while the object was inactive.
	/// </summary>
	void OnEnable() {
		UpdateView();
	}

	/// <summary>
	/// Drops subscribers and data so the destroyed cell holds no references.
	/// </summary>
	void OnDestroy() {
		Event_OnClick = null;
		vo = null;
	}

	/// <summary>
	/// Entries in the none state or with no data show as an empty slot with no button.
	/// </summary>
	public void UpdateView() {
		if ((vo != null) && vo.state != ForgingState.none) {
			switch (vo.state) {
				// While waiting or making the preview item tempVo is shown, and after completion
				// the made item gvo; material jobs use mvo in every state.
				case ForgingState.ready:
				if (vo.gvo != null) {
					goods.SetData(vo.tempVo);
				} else {
					goods.SetData(vo.mvo);
				}
				btnLable.text = "取消";
				// A waiting entry shows its full duration, not a countdown.
				msg.text = TimerModel.TimeShow(vo.NeedTime());
				btnObject.SetActive(true);
				readyBg.SetActive(true);
				break;
				case ForgingState.making:
				if (vo.gvo != null) {
					goods.SetData(vo.tempVo);
				} else {
					goods.SetData(vo.mvo);
				}
				btnLable.text = "取消";
				msg.text = "制造中";
				btnObject.SetActive(true);
				readyBg.SetActive(false);
				break;
				case ForgingState.complete:
				if (vo.gvo != null) {
					goods.SetData(vo.gvo);
				} else {
					goods.SetData(vo.mvo);
				}
				msg.text = "";
				btnLable.text = "领取";
				btnObject.SetActive(true);
				readyBg.SetActive(false);
				break;
			}

		} else {
			goods.ClearShow();
			msg.text = "";
			btnObject.SetActive(false);
			readyBg.SetActive(false);
		}

	}

	public void SetData(ForgingVo data) {
		vo = data;
		UpdateView();
	}
	public ForgingVo GetData() {
		return vo;
	}

	/// <summary>
	/// Clicks are reported only when data is set and someone listens; the click sound plays only
	/// then.
	/// </summary>
	public void OnClick() {
		if (vo != null && Event_OnClick != null) {
			Event_OnClick(vo);
			SoundBase.Instance.PlaySound(SoundBase.Instance.Point);
		}
	}

	public bool IsHide {
		get {
			return isHide;
		}
		// Hiding clears all click handlers, so the owner must subscribe again after reuse.
		set {
			isHide = value;
			if (value) {
				Event_OnClick = null;
			}
			gameObject.SetActive(!isHide);
		}
	}
	/// <summary>
	/// Destroys the cell's GameObject.
	/// </summary>
	public void Dispose() {
		GameObject.Destroy(gameObject);
	}
	GameObject ICellList.gameObject {
		get {
			return gameObject;
		}
	}
}


/// <summary>
/// Collection cell for one hero, showing owned heroes with their description and unowned ones with
/// how to get them.
/// </summary>
public class HeroCollectionItem : MonoBehaviour, ICellList {
	HeroCollectionVo vo;
	public Image pic;
	public Text nameText;
	public Text msgText;
	public Text careerTxt;
	public Text activeTxt;
	public Text attrTxt;

	protected bool isHide;
	void Start() {
	}

	void Update() {
	}

	void OnEnable() {

		UpdateView();

	}
	void OnDisable() {
	}

	void OnDestroy() {

		vo = null;
	}

	public void UpdateView() {

		if (vo == null) {
			pic.gameObject.SetActive(false);
			return;
		}
		string icon;
		string name;
		// An owned hero is looked up in HeroModel; otherwise the basic data table is used for icon
		// and name.
		var hero = Singleton<HeroModel>.Instance.GetHero(vo.id);
		if (hero != null) {
			icon = hero.basic.icon;
			name = hero.basic.name;
			activeTxt.gameObject.SetActive(false);
			attrTxt.gameObject.SetActive(true);
			attrTxt.text = vo.describe;
		} else {
			var heroBasic = Singleton<Data_Hero>.Instance.Get(vo.id);
			icon = heroBasic.icon;
			name = heroBasic.name;
			activeTxt.gameObject.SetActive(true);
			activeTxt.text = vo.GetMethodStr();
			attrTxt.gameObject.SetActive(false);
		}
		careerTxt.text = "职业：" + HeroModel.ProfName(vo.prof);
		// The head icon is loaded from Resources under Home/Head by the icon name.
		pic.sprite = Resources.Load("Home/Head/" + icon, typeof(Sprite)) as Sprite;
		pic.gameObject.SetActive(true);
		nameText.text = name;
		string str = "";
		var heroStar = Singleton<Data_HeroStar>.Instance.Get(vo.id, 1);
		string sM = "???";
		string aM = "???";
		string gM = "???";
		string kM = "???";
		// Potentials stay as question marks unless star 1 data exists and method is non-zero.
		if (heroStar != null && vo.method != 0) {
			sM = heroStar.strength_potential.ToString();
			aM = heroStar.armor_potential.ToString();
			gM = heroStar.magic_potential.ToString();
			kM = heroStar.resist_potential.ToString();
		}
		str += "力量资质 " + sM + " ";
		str += "护甲资质 " + aM + "\n";
		str += "魔法资质 " + gM + " ";
		str += "抗性资质 " + kM + "\n";

		msgText.text = str;

	}

	public void SetData(HeroCollectionVo data) {
		vo = data;
		UpdateView();
	}

	public HeroCollectionVo GetData() {
		return vo;
	}
	/// <summary>
	/// Unlike ForgingItem, hiding does not clear any handlers.
	/// </summary>
	public bool IsHide {
		get {
			return isHide;
		}
		set {
			isHide = value;
			gameObject.SetActive(!isHide);
		}
	}
	public void Dispose() {
		GameObject.Destroy(gameObject);
	}
	GameObject ICellList.gameObject {
		get {
			return gameObject;
		}
	}
}

/// <summary>
/// Lists every hero collection entry; its data event comes from HeroShopModel.
/// </summary>
public class HeroCollectionView : MonoBehaviour {
	//监听在HeroShopModel里，为了在抽卡用到这个model时能更新。
	public GameObject box;
	/// <summary>
	/// Cells are made with CreateItem after Clear, so each refresh rebuilds the whole list.
	/// </summary>
	CellList<HeroCollectionItem> cellList = new CellList<HeroCollectionItem>(ResourceType.Forge, "HeroCollectionItem");
	HeroShopModel model = Singleton<HeroShopModel>.Instance;

	void OnEnable() {
		Singleton<HeroShopModel>.Instance.Event_NewHeroAdd += UpdateView;
		UpdateView();
	}
	void OnDisable() {
		Singleton<HeroShopModel>.Instance.Event_NewHeroAdd -= UpdateView;
	}

	void UpdateView() {
		cellList.Clear();
		foreach (var data in Singleton<Data_heroCollection>.Instance.data) {
			// The loop stops at the first null entry, so entries after it are not shown.
			if(data == null) {
				break;
			}
			var item = cellList.CreateItem(box);
			item.SetData(data);
		}
	}
}

/// <summary>
/// Shop cell for one hero offer with price, potentials and a countdown until the hero leaves.
/// </summary>
public class HeroShopItem : MonoBehaviour, ICellList {
	HeroShopVo vo;
	public Image pic;
	public Text price;
	public Text titleText;
	public Text msgText;
	public Text timeText;



	protected bool isHide;
	void Start() {
	}

	void Update() {
	}

	/// <summary>
	/// Updates every second while enabled; with no data the text is left as it was.
	/// </summary>
	void ShowTime() {
		if (vo != null) {
			var s = vo.staytime - TimerModel.NowTime();
			if (s >= 0) {
				timeText.text = TimerModel.TimeShow(s) + "该英雄将离开";
				return;
			}
			timeText.text = "";
		}
	}

	void OnEnable() {
		Singleton<TimerModel>.Instance.Event_ScendChange += ShowTime;
		UpdateView();

	}
	void OnDisable() {
		Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
	}

	void OnDestroy() {

		vo = null;
	}

	public void UpdateView() {
		// Unknown cells hide the picture and clear the texts but keep the old price text.
		if (vo == null || vo.state == HEROSHOP_CELLTYPE.unknow) {
			pic.gameObject.SetActive(false);
			titleText.text = "";
			msgText.text = "";
			return;
		}
		var icon = vo.heroBasic.icon;
		pic.sprite = Resources.Load("Home/Head/" + icon, typeof(Sprite)) as Sprite;
		pic.gameObject.SetActive(true);
		// The price is shortened by NumberUtil.KMG and wrapped in a rich-text color tag for color
		// 0.
		price.text = "<color=" + ColorUtil.GetColorStr(0) + ">" + NumberUtil.KMG(vo.price) + "</color>";
		titleText.text = vo.heroBasic.name;
		string str = "";
		// Potentials come from star 1 data for this hero; with none the message is left empty.
		var heroStar = Singleton<Data_HeroStar>.Instance.Get(vo.heroBasic.id, 1);
		if (heroStar != null) {
			str += "力量资质 " + heroStar.strength_potential + " ";
			str += "护甲资质 " + heroStar.armor_potential + "\n";
			str += "魔法资质 " + heroStar.magic_potential + " ";
			str += "抗性资质 " + heroStar.resist_potential + "\n";
		}
		msgText.text = str;
		ShowTime();
	}

	public void SetData(HeroShopVo data) {
		vo = data;
		UpdateView();
	}

	public HeroShopVo GetData() {
		return vo;
	}

	/// <summary>
	/// Buying and removing both work only on cells in the selling state.
	/// </summary>
	public void OnClick() {
		if (vo != null && vo.state == HEROSHOP_CELLTYPE.selling) {
			Singleton<HeroShopModel>.Instance.BuyHero(vo);
		}
	}

	public void OnDelClick() {

		if (vo != null && vo.state == HEROSHOP_CELLTYPE.selling) {
			Singleton<HeroShopModel>.Instance.RemoveData(vo);
		}
	}
	public bool IsHide {
		get {
			return isHide;
		}
		set {
			isHide = value;
			gameObject.SetActive(!isHide);
		}
	}
	public void Dispose() {
		GameObject.Destroy(gameObject);
	}
	GameObject ICellList.gameObject {
		get {
			return gameObject;
		}
	}
}

/// <summary>
/// Hero shop screen for the bar building, with a refresh countdown, a manual refresh and the
/// building upgrade.
/// </summary>
public class HeroShopView : MonoBehaviour {
	/// <summary>
	/// Fixed to bar; ForgeModel change events for other types are ignored.
	/// </summary>
	BUILDING_TYPE viewType = BUILDING_TYPE.bar;
	public GameObject box;
	public Text timeText;
	public Text titleText;
	CellList<HeroShopItem> cellList = new CellList<HeroShopItem>(ResourceType.Forge, "HeroShopItem");
	HeroShopModel model = Singleton<HeroShopModel>.Instance;
	HeroShopVo currentData;

	public BuildingUpLevel upWin;
	public Text pText;

	void Awake() {
		titleText.text = "工作台 Lv.0";
		timeText.text = "";
		// The displayed cost of a manual refresh is set here as 50.
		var flashPrice = 50;
		pText.text = "消耗" + flashPrice + "声望";
	}
	/// <summary>
	/// Counts down to the model's next refresh and blanks the text once that time has passed.
	/// </summary>
	void ShowTime() {
		var s = model.nextTime - TimerModel.NowTime();
		if (s >= 0) {
			timeText.text = TimerModel.TimeShow(s) + "后刷新";
			return;
		}
		timeText.text = "";
	}
	void OnEnable() {
		Singleton<TimerModel>.Instance.Event_ScendChange += ShowTime;
		model.Event_DataChange += DataChange;
		// ForgeModel events are watched too, so a change to the bar building, such as an upgrade,
		// redraws the title.
		Singleton<ForgeModel>.Instance.Event_DataChange += ListChange;
		UpdateView();
	}
	void OnDisable() {
		Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
		model.Event_DataChange -= DataChange;
		Singleton<ForgeModel>.Instance.Event_DataChange -= ListChange;
	}

	void OnDestroy() {
		cellList.Dispose();
	}

	void ListChange(BUILDING_TYPE type) {
		if (type == viewType) {
			UpdateView();
		}
	}

	void DataChange() {
		UpdateView();
	}

	/// <summary>
	/// Rebuilds all shop cells from the model list, then sets the title from the building name when
	/// its data exists.
	/// </summary>
	void UpdateView() {
		cellList.Clear();
		foreach (var data in model.list) {
			var item = cellList.CreateItem(box);
			item.SetData(data);
		}
		var bd = Singleton<ForgeModel>.Instance.Building(viewType);
		if (bd != null) {
			titleText.text = bd.name;
		}
	}

	public void OnClickFlash() {
		model.FlashHeroShop();
	}

	/// <summary>
	/// Same upgrade flow as ForgeView, without the guide step.
	/// </summary>
	public void OnClickUpLevel() {
		var bd = Singleton<ForgeModel>.Instance.Building(viewType);
		if (bd != null) {
			if (bd.nextLvData == null) {
				Alert.Instance.Show("已经满级！", "确定");
				return;
			}
			EventType ps = delegate() {
				Singleton<ForgeModel>.Instance.UpdateBuilding(viewType);
			};
			upWin.Event_OnClickOk += ps;
			upWin.Show(bd.nextLvData);
		}
	}
}
