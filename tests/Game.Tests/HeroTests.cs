/*
 * Plays hero screens through Player click commands and checks the models they change. Most tests
 * start from GameFixture.RichGame, a new game past the guide with plenty of gold, diamonds and
 * prestige and 50 of each material id passed in. They then open a view from MenuView, click cells
 * in it by index and assert on hero, bag, badge and currency state. Putting something on and
 * taking it off are checked in pairs, so the second action must return exactly what the first
 * took.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class HeroTests
{
    /// <summary>
    /// Read on each use, since every new game replaces the models behind these singletons.
    /// </summary>
    static List<GoodsVo> Bag { get { return Singleton<BagModel>.Instance.list; } }
    static MaterialBag Materials { get { return Singleton<BagModel>.Instance.materialBag; } }
    static HeroVo Hero(int id) { return Singleton<HeroModel>.Instance.GetHero(id); }

    [Fact]
    public void GearSkillAndBadgeGoOnTheHeroAndComeOff()
    {
        // RichGame gives 50 of 201101 and of the chest key, for the forge and the badge chest.
        GameFixture.RichGame(201101, BadgeBoxModel.BOXKEY);
        Singleton<OpenModel>.Instance.badgeIsOpen = true;
        GameFixture.ForgeDaggers(1);
        // A new bag is empty, so the one forged dagger is its first item.
        GoodsVo dagger = Bag[0];
        GameFixture.Play("click MenuView.OnClickBadgeView", "click BadgeBoxView.OpenBox", "click MenuView.OnClickRoleView");
        HeroVo hero = Hero(1001);

        GameFixture.Play("click EquipCell#0.OnClick", "click SelectEquipItem#0.OnSelectClick");
        // Same object: equipping moves the dagger from the bag rather than copying it.
        Assert.Same(dagger, hero.equip.weapon);
        Assert.Empty(Bag);
        GameFixture.Play("click SkillCell#0.OnClick", "click SelectSkillViewItem#0.OnSelectClick");
        Assert.Equal(1103, hero.skill_list[0]);
        GameFixture.Play("click BadgeCell#0.OnClick", "click BadgeViewItem#0.OnSelect");
        BadgeVo badge = Singleton<BadgeModel>.Instance.list[0];
        Assert.Same(badge, hero.badge_list[0]);
        // A worn badge records its hero's id; taking it off sets it back to 0.
        Assert.Equal(1001, badge.userid);

        GameFixture.Play("click EquipCell#0.OnClick", "click EquipTips.takeoffBtn", "click SkillCell#0.OnClick", "click SkillTips.takeoffBtn",
            "click BadgeCell#0.OnClick", "click BadgeTips.takeoffBtn");
        Assert.Null(hero.equip.weapon);
        Assert.Contains(dagger, Bag);
        // An empty skill slot holds 0 and an empty badge slot null.
        Assert.Equal(0, hero.skill_list[0]);
        Assert.Null(hero.badge_list[0]);
        Assert.Equal(0, badge.userid);
    }

    [Fact]
    public void LevelUpSpendsExperienceAndTalentsUseAndGiveBackItsPoints()
    {
        GameFixture.RichGame();
        HeroVo hero = Hero(1001);
        // Without experience the first level-up click does nothing.
        GameFixture.Play("click MenuView.OnClickRoleView", "click RoleView.OnClickUpLevel", "click UpLevelView.OnUpLevel");
        Assert.Equal(1, hero.level);
        Currency.AddExp(1000000);
        // Five level-ups, 1 to 6, earn one talent point.
        for (int i = 0; i < 5; i++) GameFixture.Play("click UpLevelView.OnUpLevel");
        Assert.Equal(6, hero.level);
        Assert.Equal(1, hero.talent.talentPoint);

        int hp = hero.hp_lim;
        GameFixture.Play("close UpLevelView", "click RoleView.OnClickTf", "click TalentViewItem#0.OnClick");
        Assert.Equal(1, hero.talent.list[0].level);
        Assert.Equal(0, hero.talent.talentPoint);
        // With the only point spent, the second talent stays at level 0.
        GameFixture.Play("click TalentViewItem#1.OnClick");
        Assert.Equal(0, hero.talent.list[1].level);
        int prestige = Currency.prestige;
        GameFixture.Play("click TalentView.OnClickReset", "click Alert.OnClickOk");
        Assert.Equal(0, hero.talent.list[0].level);
        Assert.Equal(1, hero.talent.talentPoint);
        // Reset returns the point and costs Talent.RESET_PAY prestige.
        Assert.Equal(prestige - Talent.RESET_PAY, Currency.prestige);
    }

    [Fact]
    public void StarUpAndHonourSpendTheHerosOwnMedal()
    {
        GameFixture.RichGame();
        HeroVo hero = Hero(1001);
        // The level-2 star row names the medal; the first star-up, before any medals, fails and
        // leaves star 1.
        int medal = Singleton<Data_HeroStar>.Instance.Get(1001, 2).stuffid;
        GameFixture.Play("click MenuView.OnClickRoleView", "click RoleView.OnClickUpStar", "click UpStarView.OnUpStar");
        Assert.Equal(1, hero.star);
        Materials.AddMaterial(medal, 1000);
        GameFixture.Play("click UpStarView.OnUpStar");
        Assert.Equal(2, hero.star);
        while (Singleton<Data_HeroStar>.Instance.Get(1001, hero.star + 1) != null) GameFixture.Play("click UpStarView.OnUpStar");
        // The loop above clicks until the table has no row for the next star; the medals left then
        // are the base for the honour cost.
        int left = Materials.GetMaterialCount(medal);
        GameFixture.Play("close UpStarView", "click RoleView.OnClickUpStar", "click UpHonourView.OnUpLevel");
        Assert.Equal(1, hero.honourBasic.honour);
        // Honour level 1 spends the honourExp of honour row 1 in medals.
        Assert.Equal(left - Singleton<Data_HeroHonour>.Instance.Get(1).honourExp, Materials.GetMaterialCount(medal));
    }

    [Fact]
    public void HeroJoinsTheAdventureTeamAndLeavesIt()
    {
        GameFixture.RichGame();
        Singleton<HeroModel>.Instance.AddHero(1002);
        AdventureModel team = Singleton<AdventureModel>.Instance;
        // HeadCell#1 selects the second hero, 1002; the command passes 2 to OnClickAddRole and the
        // hero lands in heroList[1].
        GameFixture.Play("click MenuView.OnClickRoleView", "click HeadCell#1.OnClick", "click RoleView.OnClickTeamView", "click TeamView.OnClickAddRole 2");
        Assert.Same(Hero(1002), team.heroList[1]);
        Assert.Equal(2, team.HeroNum());
        // Reopening the team view for the same hero takes it out: the slot empties and teamPos
        // returns to 0.
        GameFixture.Play("close TeamView", "click RoleView.OnClickTeamView");
        Assert.Null(team.heroList[1]);
        Assert.Equal(0, Hero(1002).teamPos);
    }

    [Fact]
    public void SkillIsBoughtAndUpgradedForGoldAndRefusedWithout()
    {
        GameFixture.NewGame();
        SkillModel skills = Singleton<SkillModel>.Instance;
        int price = skills.SkillPrice_P();
        // Skipping the guide and buying with no gold is refused, leaving the one starting skill.
        Assert.Contains("金币不足", GameFixture.Play("click StoryHelps.OnClickSkip", "click MenuView.OnClickSkillView", "click SkillViewItem#1.OnBuyClick", "show Alert"));
        Assert.Single(skills.list);
        Currency.AddGold(1000000);
        GameFixture.Play("click Alert.OnClickOk", "click SkillViewItem#1.OnBuyClick");
        Assert.Equal(2, skills.list.Count);
        // The gold check assumes a new game past the skipped guide holds no gold.
        Assert.Equal(1000000 - price, Currency.gold);
        SkillVo next = Singleton<Data_Skill>.Instance.Get(skills.list[0].nextid);
        // Upgrading replaces the first skill's id with its nextid and costs that skill's price.
        GameFixture.Play("click SkillViewItem#0.OnUpClick");
        Assert.Equal(next.id, skills.list[0].id);
        Assert.Equal(1000000 - price - next.price, Currency.gold);
    }

    [Fact]
    public void BagSortsItsItemsAndTipsLockAndUnlockThem()
    {
        GameFixture.RichGame();
        foreach (int id in new[] { 101102, 101101, 101201 }) Singleton<BagModel>.Instance.AddGoods(new GoodsVo(id, 0));
        GameFixture.Play("click MenuView.OnClickEquipView", "wait 3", "click BagView.OnResortGoods");
        // Resort orders by basic id: added 101102, 101101, 101201, read back 101101, 101102,
        // 101201.
        Assert.Equal(new[] { 101101, 101102, 101201 }, Bag.Select(g => g.basicData.basic_id).ToArray());
        MaterialBag materials = Singleton<BagModel>.Instance.materialBag;
        materials.AddMaterial(201102, 1);
        materials.AddMaterial(201101, 1);
        // The material tab gets the same ascending order.
        GameFixture.Play("type BagView.materialTab true", "wait 3", "click BagView.OnResortGoods", "type BagView.materialTab false");
        Assert.Equal(materials.list.Select(m => m.basic.basic_id).OrderBy(id => id), materials.list.Select(m => m.basic.basic_id));
        Assert.Contains(Bag[0].basicData.name, GameFixture.Play("click EquipCell#0.OnClick", "show EquipTips"));
        GameFixture.Play("click EquipTips.lockitBtn");
        // Locking gives a positive locked value; unlocking resets it to 0.
        Assert.True(Bag[0].locked > 0);
        GameFixture.Play("click EquipCell#0.OnClick", "click EquipTips.unlockBtn");
        Assert.Equal(0, Bag[0].locked);
    }

    [Fact]
    public void HolesGemsAndTheDragonSoulGoInTheItemAndComeOut()
    {
        GameFixture.RichGame(110101, 120001);
        GoodsVo dagger = new GoodsVo(101101, 0);
        Singleton<BagModel>.Instance.AddGoods(dagger);
        GameFixture.Play("click MenuView.OnClickEquipView", "click EquipCell#0.OnClick", "click EquipTips.AddHoles", "click Alert.OnClickOk");
        Assert.Equal(1, dagger.holes);
        // One hole costs 10 diamonds: RichGame's 100000 become 99990.
        Assert.Equal(100000 - 10, Currency.gemstone);
        GameFixture.Play("click EquipCell#0.OnClick", "click TipGemCell#0.OnClick", "click SelectMaterialItem#0.OnSelectClick");
        Assert.Equal(110101, dagger.gem1);
        // Setting a gem takes one of the 50 from the bag and taking it out returns it.
        Assert.Equal(49, Materials.GetMaterialCount(110101));
        GameFixture.Play("click EquipCell#0.OnClick", "click TipGemCell#0.OnClick");
        Assert.Equal(0, dagger.gem1);
        Assert.Equal(50, Materials.GetMaterialCount(110101));

        GameFixture.Play("click EquipCell#0.OnClick", "click EquipTips.OnInSetDragon", "click SelectMaterialItem#0.OnSelectClick");
        Assert.Equal(120001, dagger.dragonSoul);
        // Setting a dragon soul also locks the item.
        Assert.Equal(1, dagger.locked);
        GameFixture.Play("click EquipCell#0.OnClick", "click TipDragonCell.OnClick");
        Assert.Equal(0, dagger.dragonSoul);
        Assert.Equal(50, Materials.GetMaterialCount(120001));
    }

    [Fact]
    public void BadgeChestsNeedAKeyAndTheBigChestItsOpening()
    {
        GameFixture.RichGame(BadgeBoxModel.BOXKEY);
        Singleton<OpenModel>.Instance.badgeIsOpen = true;
        // 50 keys minus 49 leaves one: one chest opens, then the key count is 0 and the next try
        // is refused.
        Materials.DecMaterial(BadgeBoxModel.BOXKEY, 49);
        GameFixture.Play("click MenuView.OnClickBadgeView", "click BadgeBoxView.OpenBox");
        Assert.Single(Singleton<BadgeModel>.Instance.list);
        Assert.Equal(0, Materials.GetMaterialCount(BadgeBoxModel.BOXKEY));
        Assert.Contains("没有宝箱钥匙", GameFixture.Play("click BadgeBoxOpen.CloseView", "click BadgeBoxView.OpenBox", "wait 1"));
        // The big chest is refused until bigBoxIsOpen is set.
        Assert.Contains("“远古秘境”开启离线挂机后解锁", GameFixture.Play("click BadgeBoxView.OpenBigBox", "show Alert"));
        Singleton<OpenModel>.Instance.bigBoxIsOpen = true;
        int gold = Currency.gold;
        GameFixture.Play("click Alert.OnClickOk", "click BadgeBoxView.OpenBigBox");
        Assert.Equal(gold - BadgeBoxModel.BIGBOX_PRICE, Currency.gold);
        gold = Currency.gold;
        GameFixture.Play("click BadgeBoxOpen.CloseView", "click BadgeBoxView.OpenBigBox10");
        // Ten big chests cost five single prices less 5000.
        Assert.Equal(gold - (5 * BadgeBoxModel.BIGBOX_PRICE - 5000), Currency.gold);
    }

    [Fact]
    public void BadgeLevelsUpWithFragmentsAndResetGivesThemBack()
    {
        GameFixture.RichGame(BadgeBoxModel.BOXKEY, BadgeModel.MID);
        Singleton<OpenModel>.Instance.badgeIsOpen = true;
        GameFixture.Play("click MenuView.OnClickBadgeView", "click BadgeBoxView.OpenBox", "click BadgeBoxOpen.CloseView");
        BadgeVo badge = Singleton<BadgeModel>.Instance.list[0];
        // RichGame gave 50 fragments; one level-up click takes some and lifts the badge from 1 to
        // 2.
        int fragments = Materials.GetMaterialCount(BadgeModel.MID);
        GameFixture.Play("click BadgeViewItem#0.OnClick");
        Assert.Equal(2, badge.level);
        Assert.True(Materials.GetMaterialCount(BadgeModel.MID) < fragments);
        int prestige = Currency.prestige;
        GameFixture.Play("click BadgeViewItem#0.OnClickIcon", "click BadgeTips.resetBtn", "click Alert.OnClickOk");
        Assert.Equal(1, badge.level);
        // Reset returns every fragment spent and costs prestige by the badge's quality.
        Assert.Equal(fragments, Materials.GetMaterialCount(BadgeModel.MID));
        Assert.Equal(prestige - BadgeModel.reset_badge_price(badge.basic.quality), Currency.prestige);
    }
}
