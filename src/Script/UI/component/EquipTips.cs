/*
 * Shows an equipment item's details in a tip panel and turns its menu buttons into events. Show
 * fills the texts, icons, aptitude stars, dragon-soul cell and gem cells from a GoodsVo. It picks
 * which buttons appear from the menu type, then resizes the container to the laid-out content. Gem
 * and dragon cell clicks go to BagModel, and BagModel's equip-change event re-runs Show for the
 * same item while the panel is enabled. Each menu button reports through Event_OnClickMenu and
 * hides the panel, and hiding also drops every subscriber.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;

//装备物品信息

public class EquipTips : MonoBehaviour {
	public Text typeText;
	public Text levelText;
	public Text msg;

	public GameObject eskBox;
	public Image eskPic;
	public Text eskText;
	public Text magicAttrText;

	public Text stoneText;
	public Text priceText;

	private GoodsVo vo;

	//tips 容器 根据内容尺寸调整
	public RectTransform TipsContainer;
	/// <summary>
	/// Shown only when the content is taller than the container may grow; see the sizing step at
	/// the end of Show.
	/// </summary>
	public GameObject dwonnExpend;

	public RectTransform TipsContent;

	public Button cancelBtn;

	public Button lockitBtn;
	public Button unlockBtn;
	public Button dropBtn;
	public Button takeonBtn;
	public Button takeoffBtn;
	public Button changeBtn;
	public Button sureBtn;

	public Text goodsName;
	public Image goodsPic;
	public Image goodsColorBg;

	public Text starText;
	public RectTransform starMask;
	public GameObject startColor_1;
	public GameObject startColor_2;
	public GameObject startColor_3;
	public GameObject startColor_4;
	public GameObject startColor_5;

	public TipDragonCell dragon;
	public GameObject dragonBtn;
	public TipGemCell hole_1;
	public TipGemCell hole_2;
	public TipGemCell hole_3;
	public GameObject gemAddBtn;

	/// <summary>
	/// Raised with the clicked button type and the shown item; OnDisable clears it, so a caller has
	/// to subscribe again each time the tip is shown.
	/// </summary>
	public event EventType<EquipTipsEventType,GoodsVo> Event_OnClickMenu;

	/// <summary>
	/// Kept so that a refresh triggered by BagModel redraws with the same buttons as before.
	/// </summary>
	private EquipTipsMenu _menuType;

	void Awake () {
		// Without lockitBtn, no listeners are added and the menus are not hidden here.
		if(lockitBtn == null)
			return;
		
		lockitBtn.onClick.AddListener(()=>{
			if(vo != null){
				vo.locked = 1;
				Singleton<BagModel>.Instance.UpdateGoodsVo(vo);
			}
			SendEvent(EquipTipsEventType.lockit);
		});

		unlockBtn.onClick.AddListener(()=>{
			// Unlocking is refused while a dragon soul is fitted, but the unlock event is still
			// sent and the panel still closes.
			if(vo != null && vo.dragonSoul == 0){
				vo.locked = 0;
				Singleton<BagModel>.Instance.UpdateGoodsVo(vo);
			}
			SendEvent(EquipTipsEventType.unlock);
		});

		dropBtn.onClick.AddListener(()=>{
			SendEvent(EquipTipsEventType.drop);
		});

		takeonBtn.onClick.AddListener(()=>{
			SendEvent(EquipTipsEventType.takeon);
		});

		takeoffBtn.onClick.AddListener(()=>{
			SendEvent(EquipTipsEventType.takeoff);
		});

		changeBtn.onClick.AddListener(()=>{
			SendEvent(EquipTipsEventType.change);
		});

		sureBtn.onClick.AddListener(()=>{
			SendEvent(EquipTipsEventType.sure);
		});

		cancelBtn.onClick.AddListener(()=>{
			SendEvent(EquipTipsEventType.cancel);
		});
		HideMenus();
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Subscribing only while enabled means a hidden tip ignores equipment changes.
	/// </summary>
	void OnEnable(){
		Singleton<BagModel>.Instance.Event_EquipChange += UpdateView;
	}

	void OnDisable(){
		Singleton<BagModel>.Instance.Event_EquipChange -= UpdateView;
		Event_OnClickMenu = null;
	}

	private void UpdateView(GoodsVo vo){
		// Compared by reference, so only a change to the very item on display redraws it.
		if(vo == this.vo)
			Show(vo,_menuType);
	}

	void OnDestroy(){
		
	}

	public void Show(GoodsVo vo,EquipTipsMenu menuType = EquipTipsMenu.bag){
		if(vo == null) return;
		_menuType = menuType;
		this.vo = vo;
		if(vo.basicData.type == GOODS_TYPE.weapon){
			typeText.text = "类型：" + GoodsVo.SubTypeName(vo.basicData.subtype) + "(" + GoodsVo.TypeName(vo.basicData.type) + ")";
		}else{
			typeText.text = "类型：" + GoodsVo.TypeName(vo.basicData.type);
		}
		levelText.text = "阶数：" + vo.basicData.level + "阶";

		starText.text = "资质：";
		// Each aptitude band raises one star colour above its siblings: 1 uses colour 1, 2-3
		// colour 2, 4-5 colour 3, 6-7 colour 4 and 8-10 colour 5; any other value clears the
		// label.
		switch(vo.aptitude){
			case 1:
				startColor_1.transform.SetAsLastSibling();
			break;
			case 2:
			case 3:
				startColor_2.transform.SetAsLastSibling();
			break;
			case 4:
			case 5:
				startColor_3.transform.SetAsLastSibling();
			break;
			case 6:
			case 7:
				startColor_4.transform.SetAsLastSibling();
			break;
			case 8:
			case 9:
			case 10:
				startColor_5.transform.SetAsLastSibling();
			break;
			default:
				starText.text = "";
			break;
		}
		// The mask reveals 31 pixels per aptitude point; for example, aptitude 4 gives a 124 by 32
		// window and aptitude 0 hides every star.
		starMask.sizeDelta = new Vector2(31 * vo.aptitude,32);

		// A positive strengthening level is appended after the name; for example, stren 3 adds "
		// +3" inside the colour tag.
		goodsName.text = "<color="+ColorUtil.GetColorStr(vo.color)+">"+vo.basicData.name+(vo.stren > 0 ? "    +"+vo.stren : "")+"</color>";
		goodsPic.sprite = Resources.Load("Goods/"+vo.basicData.icon, typeof(Sprite)) as Sprite;
		goodsColorBg.sprite = Resources.Load("Bag/color_"+vo.color, typeof(Sprite)) as Sprite;

		//基础属性
		string str = "<color="+ColorUtil.GetColorStr(1)+">基础属性：\n</color>";
		str += vo.GetAttrString("    ");
		msg.text = str;
		//技能
		if(vo.esk != null){
			eskPic.sprite = Resources.Load("Skill/Icon/" + vo.esk.basic.icon, typeof(Sprite)) as Sprite;
			eskText.text = vo.GetEskString("    ");
			eskBox.SetActive(true);
		}else{
			eskBox.SetActive(false);
		}

		//附魔属性
		if(vo.enchatList.Count > 0){
			str = "<color="+ColorUtil.GetColorStr(1)+">附魔属性：\n</color>";
			str += vo.GetEnchantString("    ");
			magicAttrText.text = str;
		}else{
			magicAttrText.text = "";
		}


		//龙魂
		bool isOperate = menuType == EquipTipsMenu.equip || Singleton<BagModel>.Instance.list.Contains(vo);
		// Dragon and gem actions are offered only for equipped items or items in the bag list. The
		// dragon cell appears only when a soul is fitted; otherwise the add button shows when
		// actions are allowed.
		if(vo.dragonSoul > 0 && isOperate){
			dragon.gameObject.SetActive(true);
			dragon.SetData(vo.basicData.level,vo.basicData.type,vo.dragonSoul,isOperate);
			// Removing the handler before adding it keeps repeated Show calls from stacking the
			// same handler.
			dragon.Event_OnClickOut -= OnOutSetDragon;
			dragon.Event_OnClickOut += OnOutSetDragon;
			dragonBtn.SetActive(false);
		}else{
			dragon.gameObject.SetActive(false);
			dragonBtn.SetActive(isOperate);
		}
		//宝石
		hole_1.gameObject.SetActive(false);
		hole_2.gameObject.SetActive(false);
		hole_3.gameObject.SetActive(false);
		isOperate = menuType == EquipTipsMenu.equip || Singleton<BagModel>.Instance.list.Contains(vo);
		string stone = "<color="+ColorUtil.GetColorStr(1)+">镶嵌宝石：</color>";
		// All three cells start hidden, and SetData reactivates a cell, so only as many appear as
		// vo.holes. For example, 2 holes shows cells 1 and 2.
		if(vo.holes >= 1){
			stone = "<color="+ColorUtil.GetColorStr(1)+">镶嵌宝石：</color>";
			hole_1.SetData(1,vo.gem1,isOperate);
			hole_1.Event_OnClickOut += OnOutSetGem;
			hole_1.Event_OnClickIn += OnInSetGem;
		}
		else
		{
			stone = "";
		}
		stoneText.text = stone;

		if(vo.holes >= 2){
			hole_2.SetData(2,vo.gem2,isOperate);
			hole_2.Event_OnClickOut += OnOutSetGem;
			hole_2.Event_OnClickIn += OnInSetGem;
		}
		if(vo.holes >= 3){
			hole_3.SetData(3,vo.gem3,isOperate);
			hole_3.Event_OnClickOut += OnOutSetGem;
			hole_3.Event_OnClickIn += OnInSetGem;
		}

		// The add-hole button needs colour 4 or higher and fewer than three holes.
		gemAddBtn.SetActive(vo.color >= 4 && vo.holes < 3);

		//价格
		if(priceText != null){
			priceText.text = "价格："+vo.price;
			// Aptitude 8 or more adds a line with the crystal yield from PiecesNum.
			if(vo.aptitude >= 8){
				priceText.text += "\n<color='#ffba00'>橙色装备，出售获得神器水晶："+vo.PiecesNum()+"</color>";
			}
		}
		//设置tips位置层级
		transform.SetAsLastSibling();

		// Activation comes before the menu and sizing steps, so the layout pass below measures
		// live content.
		gameObject.SetActive(true);

		HideMenus();
		//设置菜单
		switch(menuType){
			case EquipTipsMenu.bag://背包
				if(vo.locked > 0){
					unlockBtn.gameObject.SetActive(true);
				}else{
					lockitBtn.gameObject.SetActive(true);
				}
			break;
			case EquipTipsMenu.equip://已经装备的列表
				takeoffBtn.gameObject.SetActive(true);
				changeBtn.gameObject.SetActive(true);
			break;
			case EquipTipsMenu.takeon://可装备的列表
				takeonBtn.gameObject.SetActive(true);
			break;
			case EquipTipsMenu.preview://预览
			break;
		}

		if(TipsContainer != null){
			// Forces a layout pass so that TipsContent.sizeDelta already reflects the texts set
			// above.
			Canvas.ForceUpdateCanvases();
			Vector2 ds = TipsContent.sizeDelta;
			// Content taller than 956 caps the container at 536 by 1254 and shows dwonnExpend.
			// Otherwise the height is content plus 300; for example, 600 gives 900.
			if(ds.y > 956){
				dwonnExpend.SetActive(true);
				TipsContainer.sizeDelta = new Vector2(536,1254);
			}
			else
			{
				dwonnExpend.SetActive(false);
				TipsContainer.sizeDelta = new Vector2(536,ds.y + 300f);
			}
		}
	}

	private void SendEvent(EquipTipsEventType e){
		if(Event_OnClickMenu != null){
			Event_OnClickMenu.Invoke(e,vo);
		}
		// Hiding triggers OnDisable, which clears Event_OnClickMenu right after this single call.
		gameObject.SetActive(false);
	}

	private void HideMenus(){
		lockitBtn.gameObject.SetActive(false);
		unlockBtn.gameObject.SetActive(false);

		dropBtn.gameObject.SetActive(false);
		takeonBtn.gameObject.SetActive(false);
		takeoffBtn.gameObject.SetActive(false);
		changeBtn.gameObject.SetActive(false);
		sureBtn.gameObject.SetActive(false);
	}

	//宝石操作
	private void OnOutSetGem(int index){
		if(vo != null){
			Singleton<BagModel>.Instance.OutSetGem(vo,index);
		}
	}
	private void OnInSetGem(int index,int gemid){
		if(vo != null){
			// The item's three current gem ids are passed to build the list, and the chosen
			// material id is sent to BagModel for this slot index.
			List<MaterialVo> list = Singleton<BagModel>.Instance.materialBag.GetGemList(vo.gem1,vo.gem2,vo.gem3);
			SelectMaterialView.Instance.OpenView(list);
			SelectMaterialView.Instance.Event_OnSelectData += delegate(MaterialVo mvo){
				//通报要镶嵌的宝石
				Singleton<BagModel>.Instance.InSetGem(vo,index,mvo.id);
			};
		}
	}
	//龙魂操作
	private void OnOutSetDragon(){
		if(vo != null){
			Singleton<BagModel>.Instance.OutSetDragon(vo);
		}
	}
	public void OnInSetDragon(){
		// Only an empty dragon slot opens the material picker.
		if(vo != null && vo.dragonSoul == 0){
			List<MaterialVo> list = Singleton<BagModel>.Instance.materialBag.GetGoodsByType(MaterialType.drgs);
			SelectMaterialView.Instance.OpenView(list);
			SelectMaterialView.Instance.Event_OnSelectData += delegate(MaterialVo mvo){
				//通报要镶嵌的龙魂
				Singleton<BagModel>.Instance.InSetDragon(vo,mvo.id);
			};
		}
	}

	public void AddHoles(){
		if(vo != null){
			int gem = 0;
			// Hole prices rise with the current count: 0 to 1 costs 10, 1 to 2 costs 30 and 2 to 3
			// costs 100. At three or more holes, gem stays 0 and nothing happens.
			switch(vo.holes){
				case 0:
					gem = 10;
				break;
				case 1:
					gem = 30;
				break;
				case 2:
					gem = 100;
				break;
			}
			if(gem > 0){
				Alert.Instance.Event_OnClickOk += delegate() {
					// Funds are checked when OK is pressed, not when the alert opens.
					if(Currency.gemstone >= gem){//钻石
						Currency.DecGemstone(gem);
						vo.holes++;
						Singleton<BagModel>.Instance.UpdateGoodsVo(vo);
						return;
					}
					MessageModel.Show("钻石不足");
				};
				Alert.Instance.Show(string.Format("消耗{0}钻石增加1个宝石孔",gem), "确定","取消");
			}
		}
	}

}
