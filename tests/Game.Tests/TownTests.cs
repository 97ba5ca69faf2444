/*
 * Plays the town's buildings end to end: forge upgrades, identifying, strengthening and its
 * transfer, the shop and market, orders, the tavern, enchanting and recasting, welfare ads and
 * artifacts. Most tests start from GameFixture.RichGame or NewGame and add the exact currency or
 * materials a step needs with the Currency and BagModel helpers. They then press view buttons
 * through GameFixture.Play and read the models back. Bag is the goods list every test checks, and
 * Power sums a hero's main stats to show whether an artifact made the hero stronger.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TownTests
{
    /// <summary>
    /// Reads BagModel's list on every use, so it reflects any changes made by clicks in between.
    /// </summary>
    static List<GoodsVo> Bag { get { return Singleton<BagModel>.Instance.list; } }

    [Fact]
    public void BuildingUpgradeSpendsItsGoldAndIsRefusedWithout()
    {
        GameFixture.NewGame();
        GameFixture.Play("click StoryHelps.OnClickSkip", "click HomeMapView.OnClickOpenWeaponView", "click Alert.OnClickOk");
        BuildingVo weapon = Singleton<ForgeModel>.Instance.Building(BUILDING_TYPE.weapon);
        Assert.Equal(1, weapon.lev);
        // The next level's gold price is read first; while it cannot be paid, the first upgrade
        // leaves lev at 1.
        int price = weapon.nextLvData.gold;
        GameFixture.Play("click ForgeView.OnClickUpLevel", "click BuildingUpLevel.OnClickOk");
        Assert.Equal(1, weapon.lev);
        // Gold is set to price plus 5, so the upgrade leaves exactly 5: a price of 300 takes 305
        // down to 5.
        Currency.AddGold(price + 5);
        // stuffList may be null, and the empty array then adds nothing; otherwise each listed
        // material is added in the amount needed.
        foreach (StuffVo s in weapon.nextLvData.stuffList ?? new StuffVo[0]) Singleton<BagModel>.Instance.materialBag.AddMaterial(s.id, s.num);
        GameFixture.Play("click ForgeView.OnClickUpLevel", "click BuildingUpLevel.OnClickOk");
        Assert.Equal(2, weapon.lev);
        Assert.Equal(5, Currency.gold);

        //task 104 raises the weapon shop a level, even at its top level
        while (weapon.nextLvData != null) Singleton<ForgeModel>.Instance.UpLvBuilding(weapon, 1);
        TaskModel tasks = Singleton<TaskModel>.Instance;
        tasks.AddTask(104);
        tasks.Counter(TASK_COND_TYPE.order, 0, 1);
        tasks.SubmitTask(tasks.list.Find(t => t.basic.id == 104));
        Assert.Equal("武器铺", weapon.name);
    }

    [Fact]
    public void IdentifyingGivesTheItemItsAptitudeAfterItsTime()
    {
        GameFixture.RichGame();
        // The dagger object is kept so the asserts can look for this exact instance in Bag.
        GoodsVo dagger = new GoodsVo(101101, 0);
        Singleton<BagModel>.Instance.AddGoods(dagger);
        GameFixture.Play("click HomeMapView.OnClickOpenShopView", "click Alert.OnClickOk", "click IdentifyView.OnClickUpLevel", "click Alert.OnClickOk",
            "click IdentifyItem#0.OnClick", "click SelectEquipItem#0.OnSelectClick");
        // While it is being identified the item is out of the bag; a click after 5 seconds is too
        // early, and after 11 seconds it is back with an aptitude above zero.
        Assert.DoesNotContain(dagger, Bag);
        GameFixture.Play("wait 5", "click IdentifyItem#0.OnClick");
        Assert.DoesNotContain(dagger, Bag);
        GameFixture.Play("wait 6", "click IdentifyItem#0.OnClick");
        Assert.Contains(dagger, Bag);
        Assert.True(dagger.aptitude > 0);
    }

    [Fact]
    public void StrengtheningSpendsItsStoneAndTheTransferMovesTheLevel()
    {
        // The listed ids are stocked by RichGame; strengthening spends 202401 below.
        GameFixture.RichGame(201101, 202401);
        GameFixture.ForgeDaggers(2);
        Singleton<OpenModel>.Instance.magicIsOpen = true;
        // With a dragonSoul on every item, the strengthen panel's preview cell includes DragonPic,
        // and the shown text is checked with its indented layout.
        foreach (GoodsVo g in Bag) g.dragonSoul = 120001;
        GameFixture.Play("click HomeMapView.OnClickOpenMagicView", "click StrenItem.OnClick", "click SelectEquipItem#0.OnSelectClick");
        Assert.Contains("prevShow <CellShow>\n    color\n    pic\n    num\n    DragonPic", GameFixture.Play("show StrenItem"));
        // Reset to 0 so the rest of the test runs with no dragon soul on any item.
        foreach (GoodsVo g in Bag) g.dragonSoul = 0;
        GameFixture.Play("click StrenItem.OnClick");
        // Single fails unless exactly one dagger was strengthened; from is that dagger and to is
        // the other one.
        GoodsVo from = Bag.Single(g => g.stren > 0), to = Bag.Single(g => g.stren == 0);
        Assert.Equal(1, from.stren);
        // One strengthen took one stone, leaving 49.
        Assert.Equal(49, Singleton<BagModel>.Instance.materialBag.GetMaterialCount(202401));
        // The next strengthen is refused, and stren stays at 1.
        Assert.Contains("强化石数量不足", GameFixture.Play("click StrenItem.OnClick", "wait 1"));
        Assert.Equal(1, from.stren);

        // Source and target are picked, then transfer is pressed three times with an ad accepted
        // in between, moving the level from from to to.
        GameFixture.Play("click StrenTrans.OnClick1", "click SelectEquipItem#0.OnSelectClick", "click StrenTrans.OnClick2", "click SelectEquipItem#0.OnSelectClick",
            "click StrenTrans.OnClick", "click StrenTrans.OnClick", "click AdvertTip.OnOkClick", "click StrenTrans.OnClick");
        Assert.Equal(0, from.stren);
        Assert.Equal(1, to.stren);
        Assert.Contains(to, Bag);
    }

    [Fact]
    public void ShopSellsAnItemAndThePromotionCostsDiamonds()
    {
        GameFixture.NewGame();
        GameFixture.Play("click StoryHelps.OnClickSkip");
        GameFixture.ForgeDaggers(1);
        // The price is read before selling, because the dagger leaves the bag.
        int price = Bag[0].price;
        GameFixture.Play("click HomeMapView.OnClickOpenShopView", "click Alert.OnClickOk", "click ShopItem#0.OnClick", "click SelectEquipItem#0.OnSelectClick");
        Assert.Empty(Bag);
        // The promotion is refused with no diamonds; adding exactly FAST_PRICE lets it go through
        // and brings gemstone back to 0.
        Assert.Contains("钻石不足", GameFixture.Play("click ShopView.OnClickFast", "click ShopFastTip.OnFastClick", "wait 1"));
        Currency.AddGemstone(ShopModel.FAST_PRICE);
        GameFixture.Play("click ShopView.OnClickFast", "click ShopFastTip.OnFastClick", "click ShopView.OnGetAll");
        Assert.Equal(0, Currency.gemstone);
        Assert.True(Currency.gold >= price);
        Assert.Equal(1, Singleton<TaskModel>.Instance.list.Count);
    }

    [Fact]
    public void MarketTradesMaterialsForTicketsBothWays()
    {
        GameFixture.RichGame();
        Singleton<OpenModel>.Instance.marketIsOpen = true;
        MaterialBag bag = Singleton<BagModel>.Instance.materialBag;
        // Brings 201101 to 200 whatever RichGame gave: with 50 it adds 150. Selling the first
        // entry then leaves 100 and pays 50 tickets.
        bag.AddMaterial(201101, 100 - bag.GetMaterialCount(201101) + 100);
        GameFixture.Play("click HomeMapView.OnClickOpenShopView", "click Alert.OnClickOk", "click MarketSell#0.OnClick");
        Assert.Equal(100, bag.GetMaterialCount(201101));
        Assert.Equal(50, Currency.ticket);
        string said = GameFixture.Play("click MarketBuy#0.OnClick", "wait 2");
        Assert.True(said.Contains("兑换券不足"), said);
        MarketVo buy = Singleton<ShopModel>.Instance.buyList[0];
        // Tickets are topped up to exactly buy.price, so the purchase leaves ticket at 0.
        Currency.AddTicket(buy.price - 50);
        int had = bag.GetMaterialCount(buy.id);
        GameFixture.Play("click MarketBuy#0.OnClick");
        Assert.Equal(had + buy.num, bag.GetMaterialCount(buy.id));
        Assert.Equal(0, Currency.ticket);
    }

    [Fact]
    public void OrderPaysForTheItemsItAsksForAndNotWithout()
    {
        GameFixture.RichGame();
        GameFixture.Play("click HomeMapView.OnClickOpenWeaponView", "click Alert.OnClickOk", "close ForgeView");
        Player.Wait(1);
        OrderEquipVo order = Singleton<OrderModel>.Instance.list[0];
        // The server clock moves to one second past order.time before submitting.
        ServerTime.time += (int)(order.time - TimerModel.NowTime()) + 1;
        Assert.Contains("缺少需求的装备", GameFixture.Play("click HomeMapView.OnClickOpenTaskView", "click OrderItem#0.OnSubmitClick", "wait 1"));
        // stuffList may hold null slots, which are skipped; each needed item is added num times as
        // a new GoodsVo.
        foreach (StuffVo s in order.stuffList.Where(s => s != null))
            for (int i = 0; i < s.num; i++) Singleton<BagModel>.Instance.AddGoods(new GoodsVo(s.id, 0));
        int gold = Currency.gold;
        GameFixture.Play("click HomeMapView.OnClickOpenTaskView", "click OrderItem#0.OnSubmitClick");
        // The payout is the order's price plus AwardGold(price) on top of it.
        Assert.Equal(gold + order.price + Singleton<OrderModel>.Instance.AwardGold(order.price), Currency.gold);
        Assert.Empty(Bag);
        Assert.DoesNotContain(order, Singleton<OrderModel>.Instance.list);
    }

    [Fact]
    public void RecruitedHeroJoinsAndASecondCopyPaysItsOwnMedal()
    {
        GameFixture.RichGame();
        GameFixture.Play("click HomeMapView.OnClickOpenWineShopView", "click Alert.OnClickOk");
        HeroShopVo offer = Singleton<HeroShopModel>.Instance.list[0];
        // The first tavern offer is forced to hero 1002, so the hero and the medal to expect are
        // known.
        offer.basic = Singleton<Data_HeroShop>.Instance.Get(1002);
        offer.heroBasic = Data_Hero.Instance.Get(1002);
        int heroId = 1002;
        GameFixture.Play("click HeroShopItem#0.OnClick", "click Alert.OnClickOk");
        Assert.NotNull(Singleton<HeroModel>.Instance.GetHero(heroId));
        Assert.Contains(Data_Hero.Instance.GetName(heroId), GameFixture.Play("show HeroCollectionView"));
        HeroShopVo again = Singleton<HeroShopModel>.Instance.list[0];
        // The refreshed first offer is set to the same hero, so buying it again pays 10 medals of
        // its profession instead of a second copy.
        again.basic = offer.basic;
        again.heroBasic = offer.heroBasic;
        GameFixture.Play("click HomeMapView.OnClickOpenWineShopView", "click HeroShopItem#0.OnClick");
        Assert.Contains("10个" + HeroModel.ProfName(offer.heroBasic.prof) + "勋章", GameFixture.Play("show Alert"));
        Assert.Equal(10, Singleton<BagModel>.Instance.materialBag.GetMaterialCount(offer.basic.stuffid));
    }

    [Fact]
    public void EnchantmentFinishesByTimeOrAdAndCanBeRecast()
    {
        // 202201 is the material OnClickStone picks and each start spends, and RECAST_ID is spent
        // by recasting.
        GameFixture.RichGame(201101, 202201, EnchantModel.RECAST_ID);
        GameFixture.ForgeDaggers(2);
        Singleton<OpenModel>.Instance.magicIsOpen = true;
        GameFixture.Play("click HomeMapView.OnClickOpenMagicView", "click EnchantItem.OnClick", "click SelectEquipItem#0.OnSelectClick");
        // Starting before any material is picked is refused.
        Assert.Contains("没有附魔药水", GameFixture.Play("click EnchantItem.OnClickStart", "wait 1"));
        GameFixture.Play("click EnchantItem.OnClickStone", "click SelectMaterialItem#0.OnSelectClick", "click EnchantItem.OnClickStart");
        // While enchanting, the item is held by EnchantModel and is out of the bag until it is
        // collected.
        GoodsVo first = Singleton<EnchantModel>.Instance.list[0].goods;
        Assert.DoesNotContain(first, Bag);
        Assert.Equal(49, Singleton<BagModel>.Instance.materialBag.GetMaterialCount(202201));
        // A second start while one enchantment is running is refused.
        Assert.Contains("正在附魔中", GameFixture.Play("click EnchantItem.OnClickStart", "wait 1"));
        GameFixture.Play("wait 5");
        // When the enchantment has finished, HomeMapView shows magicPoint.
        Assert.Contains("magicPoint", GameFixture.Play("show HomeMapView"));
        GameFixture.Play("click EnchantItem.OnClick");
        Assert.Contains(first, Bag);
        Assert.Single(first.enchatList);

        // The second enchantment is finished by accepting an ad instead of waiting.
        GameFixture.Play("click EnchantItem.OnClick", "click SelectEquipItem#0.OnSelectClick", "click EnchantItem.OnClickStone", "click SelectMaterialItem#0.OnSelectClick",
            "click EnchantItem.OnClickStart", "click EnchantItem.OnClickAD", "click AdvertTip.OnOkClick", "click EnchantItem.OnClick");
        Assert.All(Bag, g => Assert.Single(g.enchatList));

        // Recasting spends one RECAST_ID and leaves exactly one item with no enchantments.
        GameFixture.Play("click RecastItem.OnClick", "click SelectEquipItem#0.OnSelectClick", "click RecastItem.OnClick");
        Assert.Equal(49, Singleton<BagModel>.Instance.materialBag.GetMaterialCount(EnchantModel.RECAST_ID));
        GoodsVo cleared = Bag.Single(g => g.enchatList.Count == 0);
        GameFixture.Play("click EnchantItem.OnClick", "click SelectEquipItem#0.OnSelectClick", "click EnchantItem.OnClickStone", "click SelectMaterialItem#0.OnSelectClick",
            "click EnchantItem.OnClickStart");
        // Same, not Equal, shows that the cleared item object itself went back into enchanting.
        Assert.Same(cleared, Singleton<EnchantModel>.Instance.list[0].goods);

        //a save that holds a finished enchantment lights the magic house when loaded
        GameFixture.Play("wait 5");
        Singleton<SaveDataModel>.Instance.SaveGame();
        // Booting on the current persistentDataPath and server folder loads the save that was just
        // written.
        GameFixture.Boot(Application.persistentDataPath, Server.folder);
        Assert.Contains("magicPoint", GameFixture.Play("click LoginView.OnClickLoad", "show HomeMapView"));
    }

    [Fact]
    public void WelfareAdsPayEachRewardOnceADay()
    {
        GameFixture.NewGame();
        GameFixture.Play("click StoryHelps.OnClickSkip", "wait 2", "click HomeMapView.OnClickOpenWelView");
        // Rewards 1 to 3 are each taken by ad with 6 seconds between them; together they give 20
        // gemstone, 500 prestige and 5000 gold.
        foreach (int i in new[] { 1, 2, 3 }) GameFixture.Play("click WelView.OnClickWel " + i, "click AdvertTip.OnOkClick", "wait 6");
        Assert.Equal(20, Currency.gemstone);
        Assert.Equal(500, Currency.prestige);
        Assert.Equal(5000, Currency.gold);
        Assert.Contains("已领取", GameFixture.Play("show WelView"));
        // Claiming reward 1 again on the same day is refused and gemstone stays at 20.
        Assert.Contains("今天已经领取过了", GameFixture.Play("click WelView.OnClickWel 1", "click AdvertTip.OnOkClick", "wait 1"));
        Assert.Equal(20, Currency.gemstone);
        // A day later reward 1 pays again, taking gemstone from 20 to 40.
        ServerTime.time += 24 * 60 * 60;
        GameFixture.Play("wait 6", "click WelView.OnClickWel 1", "click AdvertTip.OnOkClick");
        Assert.Equal(40, Currency.gemstone);
    }

    [Fact]
    public void ArtifactIsMadeFromCrystalsAndStrengthensTheHeroesOfItsProfession()
    {
        GameFixture.RichGame();
        Singleton<OpenModel>.Instance.artifactIsOpen = true;
        GameFixture.Play("click HomeMapView.OnClickTreasureView");
        // Making the first artifact without crystals is refused; with 500 pieces it is made and
        // uses all of them.
        Assert.Contains("神器水晶不足", GameFixture.Play("click ArtifactViewItem#0.OnClickMake", "wait 1"));
        Currency.AddPieces(500);
        HeroVo hero = Singleton<HeroModel>.Instance.GetHero(1001);
        int power = Power(hero);
        GameFixture.Play("click ArtifactViewItem#0.OnClickMake");
        Assert.Single(Singleton<ArtifactModel>.Instance.list);
        Assert.Equal(0, Currency.pieces);
        // Hero 1001's summed stats must rise once the artifact is made.
        Assert.True(Power(hero) > power);
    }

    /// <summary>
    /// A plain sum of hp_lim, patk, matk, pdef and mdef, used only to compare a hero before and
    /// after, so its scale does not matter.
    /// </summary>
    public static int Power(HeroVo h)
    {
        return h.hp_lim + h.patk + h.matk + h.pdef + h.mdef;
    }
}
