/*
 * Runs the home map screen. Each building button first hides the building panels. It then opens
 * that building's panel, or, while the building is locked, shows an Alert whose OK callback runs
 * BuyForge on the building stored in bVo. Model events drive the red-point badges: forge
 * completion for each building, and enchant or transfer readiness for magic. Events also set the
 * starting lock icons. Subscriptions are added in Awake and removed in OnDestroy, and InitLock
 * also removes itself after seven handled calls.
 */
using UnityEngine;

public class HomeMapView : MonoBehaviour
{
    public GameObject weaponView;
    public GameObject armorView;
    public GameObject goodsView;
    public GameObject jewelryView;
    public GameObject taskView;
    public GameObject shopView;
    public GameObject magicView;
    public GameObject wineShopView;
    public GameObject artifactView;
    public GameObject welView;

    //红点
    public GameObject weapionPoint;
    public GameObject armorPoint;
    public GameObject goodsPoint;
    public GameObject jewelryPoint;
    public GameObject magicPoint;
    //锁
    public GameObject weapionLock;
    public GameObject armorLock;
    public GameObject goodsLock;
    public GameObject jewelryLock;
    public GameObject magicLock;
    public GameObject shopLock;
    public GameObject barLock;

    /// <summary>
    /// Building most recently looked up by an OnClickOpen method. BuyForge reads it when an Alert
    /// OK callback fires, so the purchase applies to the last building clicked.
    /// </summary>
    private BuildingVo bVo;
    /// <summary>
    /// Number of calls InitLock has handled for the seven lockable types; reaching 7 makes it
    /// unsubscribe.
    /// </summary>
    private int initCount = 0;
    void Awake()
    {
        // Forge data changes and forge list changes both refresh the per-building red points
        // through UpdateForge.
        Singleton<ForgeModel>.Instance.Event_DataChange += this.UpdateForge;
        Singleton<ForgeModel>.Instance.Event_ForgeListChange += this.UpdateForge;
        Singleton<EnchantModel>.Instance.Event_RedPointChange += this.UpdateMagicRedPoint;
        Singleton<StrenModel>.Instance.Event_TransChange += this.UpdateMagicRedPoint;
        // InitLock hangs on the same data event, so the lock icons follow the first data updates
        // for each building.
        Singleton<ForgeModel>.Instance.Event_DataChange += this.InitLock;
    }

    void OnDestroy()
    {
        Singleton<ForgeModel>.Instance.Event_DataChange -= this.UpdateForge;
        Singleton<ForgeModel>.Instance.Event_ForgeListChange -= this.UpdateForge;
        Singleton<EnchantModel>.Instance.Event_RedPointChange -= this.UpdateMagicRedPoint;
        Singleton<StrenModel>.Instance.Event_TransChange -= this.UpdateMagicRedPoint;
        Singleton<ForgeModel>.Instance.Event_DataChange -= this.InitLock;
    }


    /// <summary>
    /// Shows or hides one lock icon from the ForgeModel building's isLock flag. Only the seven
    /// types with a lock object are handled, and other types leave the counter unchanged. The
    /// counter counts calls, so a repeated event for the same type also adds one.
    /// </summary>
    void InitLock(BUILDING_TYPE type)
    {
        switch (type)
        {
            case BUILDING_TYPE.weapon:
                weapionLock.SetActive(Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.weapon).isLock);
                initCount++;
                break;
            case BUILDING_TYPE.armor:
                armorLock.SetActive(Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.armor).isLock);
                initCount++;
                break;
            case BUILDING_TYPE.jewelry:
                jewelryLock.SetActive(Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.jewelry).isLock);
                initCount++;
                break;
            case BUILDING_TYPE.material:
                goodsLock.SetActive(Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.material).isLock);
                initCount++;
                break;
            case BUILDING_TYPE.magic:
                magicLock.SetActive(Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.magic).isLock);
                initCount++;
                break;
            case BUILDING_TYPE.shop:
                shopLock.SetActive(Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.shop).isLock);
                initCount++;
                break;
            case BUILDING_TYPE.bar:
                barLock.SetActive(Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.bar).isLock);
                initCount++;
                break;

        }
        // After the seventh counted call the handler removes itself. Later unlocks are applied to
        // the icons directly by BuyForge.
        if(initCount == 7)
        {
            Singleton<ForgeModel>.Instance.Event_DataChange -= InitLock;
        }


    }


    /// <summary>
    /// Hides the building panels other than welView, so only the panel opened next stays visible.
    /// </summary>
    private void CloseAllView()
    {
        weaponView.SetActive(false);
        armorView.SetActive(false);
        goodsView.SetActive(false);
        jewelryView.SetActive(false);
        taskView.SetActive(false);
        shopView.SetActive(false);
        magicView.SetActive(false);
        wineShopView.SetActive(false);
        artifactView.SetActive(false);
    }

	public void OnClickOpenWeaponView()
	{
		this.CloseAllView();
		this.bVo = Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.weapon);
		// A locked building shows a confirmation instead of its panel. The OK handler is added
		// before Show, so confirming runs BuyForge for the building now held in bVo.
		if (this.bVo != null && this.bVo.isLock)
		{
			Alert.Instance.Event_OnClickOk += delegate ()
			{
				this.BuyForge();
			};
			Alert.Instance.Show("建设武器铺可以打造各种武器！", "确定", "取消");
			return;
		}
		this.weaponView.SetActive(true);
		SoundBase.Instance.PlaySound(SoundBase.Instance.click);
	}

	/// <summary>
	/// Magic and artifact panels are gated by OpenModel flags, not by a building lock. Their Alerts
	/// therefore pass null as the cancel text and add no purchase callback.
	/// </summary>
	public void OnClickOpenMagicView()
	{
		this.CloseAllView();
		if (!Singleton<OpenModel>.Instance.magicIsOpen)
		{
			Alert.Instance.Show("战胜“密林深处”BOSS后解锁", "确定", null);
			return;
		}
		this.magicView.SetActive(true);
		SoundBase.Instance.PlaySound(SoundBase.Instance.Point);
	}

	public void OnClickOpenArmorView()
	{
		this.CloseAllView();
		this.bVo = Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.armor);
		if (this.bVo.isLock)
		{
			// Advances step 1 of the armor guide, but only when that guide is running, before the
			// purchase prompt appears.
			this.GuideHelps2(GUIDE_TYPE.armorGuide, 1);
			Alert.Instance.Event_OnClickOk += delegate ()
			{
				this.BuyForge();
			};
			// The prompt text includes the gold cost of the next level, read from nextLvData.
			Alert.Instance.Show("花费" + this.bVo.nextLvData.gold + "金币建设防具铺？", "确定", "取消");
			return;
		}
		this.armorView.SetActive(true);
		SoundBase.Instance.PlaySound(SoundBase.Instance.Point);
	}

	public void OnClickOpenGemView()
	{
		this.CloseAllView();
		this.bVo = Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.material);
		if (this.bVo.isLock)
		{
			Alert.Instance.Event_OnClickOk += delegate ()
			{
				this.BuyForge();
			};
			Alert.Instance.Show("花费" + this.bVo.nextLvData.gold + "金币建设加工房？", "确定", "取消");
			return;
		}
		this.goodsView.SetActive(true);
		SoundBase.Instance.PlaySound(SoundBase.Instance.click);
	}

	public void OnClickOpenJewelryView()
	{
		this.CloseAllView();
		this.bVo = Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.jewelry);
		if (this.bVo.isLock)
		{
			this.GuideHelps2(GUIDE_TYPE.jewelryGuide, 1);
			Alert.Instance.Event_OnClickOk += delegate ()
			{
				this.BuyForge();
			};
			Alert.Instance.Show("花费" + this.bVo.nextLvData.gold + "金币建设首饰铺？", "确定", "取消");
			return;
		}
		this.jewelryView.SetActive(true);
		SoundBase.Instance.PlaySound(SoundBase.Instance.click);
	}

	public void OnClickOpenTaskView()
	{
		this.CloseAllView();
		this.taskView.SetActive(true);
	}

	public void OnClickOpenShopView()
	{
		this.CloseAllView();
		this.bVo = Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.shop);
		if (this.bVo.isLock)
		{
			Alert.Instance.Event_OnClickOk += delegate ()
			{
				this.BuyForge();
			};
			Alert.Instance.Show("建设市场后可以出售装备获得金币！", "确定", "取消");
			return;
		}
		this.shopView.SetActive(true);
		SoundBase.Instance.PlaySound(SoundBase.Instance.openShop);
	}

	public void OnClickOpenWineShopView()
	{
		this.CloseAllView();
		this.bVo = Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.bar);
		if (this.bVo.isLock)
		{
			Alert.Instance.Event_OnClickOk += delegate ()
			{
				this.BuyForge();
			};
			Alert.Instance.Show("金币达到1000可以建设酒馆！", "确定", "取消");
			return;
		}
		this.wineShopView.SetActive(true);
		SoundBase.Instance.PlaySound(SoundBase.Instance.click);
	}

	public void OnClickTreasureView()
	{
		this.CloseAllView();
		if (!Singleton<OpenModel>.Instance.artifactIsOpen)
		{
			Alert.Instance.Show("战胜“月光林地”BOSS后解锁", "确定", null);
			return;
		}
		this.artifactView.SetActive(true);
	}

	public void OnClickOpenWelView()
	{
		this.CloseAllView();
		this.welView.SetActive(true);
		SoundBase.Instance.PlaySound(SoundBase.Instance.click);
	}

	/// <summary>
	/// Hides the building panels before toggling this map object, so they start hidden when the map
	/// is shown again.
	/// </summary>
	public void SetActive(bool value)
	{
		this.CloseAllView();
		gameObject.SetActive(value);
	}

	/// <summary>
	/// Shows a building's red point when ForgeModel.CheckComplete returns true for it and hides it
	/// otherwise. Only weapon, armor, material and jewelry have badges here. Any other type returns
	/// before a GameObject is touched.
	/// </summary>
	private void UpdateForge(BUILDING_TYPE type)
    {
        bool value = Singleton<ForgeModel>.Instance.CheckComplete(type);
        GameObject obj = null;
        switch (type)
        {
            case BUILDING_TYPE.weapon:
                obj = weapionPoint;
                break;
            case BUILDING_TYPE.armor:
                obj = armorPoint;
                break;
            case BUILDING_TYPE.material:
                obj = goodsPoint;
                break;
            case BUILDING_TYPE.jewelry:
                obj = jewelryPoint;
                break;
            default:
                return;
        }
        if (value)
        {
            obj.SetActive(true);
        }else
        {
            obj.SetActive(false);
        }
    }


    /// <summary>
    /// The magic badge lights when either an enchant or a strengthening transfer is complete. Both
    /// events route here, and both checks are read again on every call.
    /// </summary>
    void UpdateMagicRedPoint()
    {
        bool flag = false;
        if (Singleton<EnchantModel>.Instance.CheckComplete())
        {
            flag = true;
        }
        if (Singleton<StrenModel>.Instance.CheckComplteTrans())
        {
            flag = true;
        }
        magicPoint.SetActive(flag);
    }


    /// <summary>
    /// Runs as the Alert OK callback. UpdateBuilding is called for bVo's type. If bVo still reports
    /// locked afterwards, the method returns and shows no success message.
    /// </summary>
    void BuyForge()
    {
        Singleton<ForgeModel>.Instance.UpdateBuilding(bVo.type);
        if (bVo.isLock)
            return;
        // Weapon, armor, shop and bar reopen their panel, which now passes the lock check, and
        // hide their lock icon. Weapon, armor and jewelry also create a building order, each with
        // its own number.
        switch (bVo.type)
        {
            case BUILDING_TYPE.weapon:
                OnClickOpenWeaponView();
                weapionLock.SetActive(false);
				Singleton<OrderModel>.Instance.CreateBuildingOrder(1);
                break;
            case BUILDING_TYPE.armor:
                OnClickOpenArmorView();
                armorLock.SetActive(false);
				Singleton<OrderModel>.Instance.CreateBuildingOrder(2);
                break;
            case BUILDING_TYPE.jewelry:
                jewelryLock.SetActive(false);
				Singleton<OrderModel>.Instance.CreateBuildingOrder(3);
                // Jewelry does not open its panel; instead it closes other story views and starts
                // the order guide.
                GuideHelps();
                break;
            case BUILDING_TYPE.material:
                goodsLock.SetActive(false);
                break;
            case BUILDING_TYPE.magic:
                magicLock.SetActive(false);
                break;
            case BUILDING_TYPE.shop:
                // The shop calls StoryModel.SendShopEquip before its panel opens.
                Singleton<StoryModel>.Instance.SendShopEquip();
                OnClickOpenShopView();
                shopLock.SetActive(false);
                break;
            case BUILDING_TYPE.bar:
                OnClickOpenWineShopView();
                barLock.SetActive(false);
                break;
        }

        // Reached for every type once the building is unlocked, including types not listed in the
        // switch.
        MessageModel.Show("建设成功");
    }


    void GuideHelps()
    {
        Singleton<StoryModel>.Instance.CloseOtherView();
        Singleton<StoryModel>.Instance.TriggerGuide(GUIDE_TYPE.orderGuide);
    }

    /// <summary>
    /// Completes the given step only while that guide type is active, so clicks outside the guide
    /// leave its progress unchanged.
    /// </summary>
    void GuideHelps2(GUIDE_TYPE type, int step)
    {
        if (!Singleton<StoryModel>.Instance.IsGuiding(type))
            return;
        Singleton<StoryModel>.Instance.FinishStep(step);
    }
}
