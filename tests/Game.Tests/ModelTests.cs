/*
 * Checks two paid features through play: the prize box, which charges its diamond price and is
 * refused once no diamonds are left, and the VIP gift, which turns V points into ad points that
 * are then spent instead of an ad.
 */
using UnityEngine;
using Xunit;

public class ModelTests
{
    [Fact]
    public void PrizeBoxSpendsDiamondsAndIsRefusedWithout()
    {
        GameFixture.NewGame();
        // Exactly the box price is given, so one open brings gemstone to 0 and the second open has
        // nothing to pay with.
        Currency.AddGemstone(BoxModel.BOX_PRICE);
        MaterialBag bag = Singleton<BagModel>.Instance.materialBag;
        int before = Count(bag);
        GameFixture.Play("click MenuView.OnClickBox", "click BoxRewardView.OnClickOpen");
        Assert.Equal(0, Currency.gemstone);
        Assert.Equal(BoxModel.BOX_PRICE, PlayerModel.cost_gem);
        Assert.True(Count(bag) > before);
        int after = Count(bag);
        GameFixture.Play("click BoxRewardView.OnClickOpen");
        Assert.Equal(after, Count(bag));
    }

    /// <summary>
    /// Sums num over every stack, so a box reward still counts when it only adds to a stack that
    /// already exists.
    /// </summary>
    static int Count(MaterialBag bag)
    {
        int n = 0;
        foreach (MaterialVo m in bag.list) n += m.num;
        return n;
    }

    [Fact]
    public void VipGiftTradesVPointsForAdPointsThatSkipAds()
    {
        GameFixture.NewGame();
        VipModel vip = Singleton<VipModel>.Instance;
        Assert.Contains("V点不足", GameFixture.Play("click StoryHelps.OnClickSkip", "click TopMemu.OpenInfoView", "click CurrencyView.OnClickVd", "click VdGiftView.OnClickGift 1", "show Alert"));
        Assert.Equal(0, vip.adp);
        // EditServer writes 10 vipPoints under this player's pKey straight into the server tables,
        // so the next gift click finds enough V points.
        GameFixture.EditServer(tables => tables["vipPoints"][Config.pKey] = 10);
        GameFixture.Play("click Alert.OnClickOk", "click CurrencyView.OnClickVd", "click VdGiftView.OnClickGift 1");
        Assert.Equal(0, vip.vd);
        Assert.Equal(VipModel.GIFT_ADP[0], vip.adp);
        // With ad points switched on, the gemstone ad uses up one ad point and pays 10 gemstone.
        GameFixture.Play("click CurrencyView.OnClickAdpOn", "click CurrencyView.AdvToGemstone", "click AdvertTip.OnOkClick");
        Assert.Equal(10, Currency.gemstone);
        Assert.Equal(VipModel.GIFT_ADP[0] - 1, vip.adp);
    }
}
