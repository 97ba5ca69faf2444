using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ModelTests
{
    [Fact]
    public void RecastSpendsAPotionAndRerollsTheEnchantments()
    {
        GameFixture.NewGame();
        GoodsVo goods = new GoodsVo(101101, 0);
        Enchant old = new Enchant() { type = Enchant_Type.hurt, value = 1 };
        old.Calculate();
        goods.enchatList.Add(old);
        goods.Calculate();
        MaterialBag bag = Singleton<BagModel>.Instance.materialBag;

        GameFixture.Play("open RecastItem");
        RecastItem item = (RecastItem)Player.All(typeof(RecastItem))[0];
        item.SetData(goods);
        GameFixture.Play("click RecastItem.OnClick");
        Assert.Same(old, goods.enchatList[0]);

        bag.AddMaterial(EnchantModel.RECAST_ID, 1);
        item.SetData(goods);
        GameFixture.Play("click RecastItem.OnClick");
        Assert.Equal(0, bag.GetMaterialCount(EnchantModel.RECAST_ID));
        Assert.Single(goods.enchatList);
        Enchant e = goods.enchatList[0];
        Assert.NotSame(old, e);
        List<EnchantBasic> rows = Singleton<Data_Enchant>.Instance.GetList(1, GOODS_TYPE.weapon);
        Assert.Contains(rows, r => r.type == e.type && e.value >= r.min / r.denominator && e.value <= r.max / r.denominator);
    }

    [Fact]
    public void EnchantAddsItsValueToTheFieldItNames()
    {
        Enchant e = new Enchant() { type = Enchant_Type.po_hp_lim, value = 0.05f };
        e.Calculate();
        Assert.Equal(0.05f, e.po_hp_lim);
        e = new Enchant() { type = Enchant_Type.im_all, value = 1 };
        e.Calculate();
        Assert.Equal(1, e.im_poison);
    }

    [Fact]
    public void PrizeBoxSpendsDiamondsAndIsRefusedWithout()
    {
        GameFixture.NewGame();
        Currency.AddGemstone(BoxModel.BOX_PRICE);
        MaterialBag bag = Singleton<BagModel>.Instance.materialBag;
        int before = Count(bag);
        GameFixture.Play("click MenuView.OnClickBox", "click BoxRewardView.OnClickOpen");
        Assert.Equal(0, Currency.gemstone);
        Assert.True(Count(bag) > before);
        int after = Count(bag);
        GameFixture.Play("click BoxRewardView.OnClickOpen");
        Assert.Equal(after, Count(bag));
    }

    static int Count(MaterialBag bag)
    {
        int n = 0;
        foreach (MaterialVo m in bag.list) n += m.num;
        return n;
    }

    [Fact]
    public void WelfareIsPaidOnceADay()
    {
        GameFixture.NewGame();
        Player.Wait(2);
        AdvertModel ads = Singleton<AdvertModel>.Instance;
        ads.PlayAdvert(AdvertType.w1);
        GameFixture.Play("click AdvertTip.OnOkClick");
        Assert.Equal(20, Currency.gemstone);
        ServerTime.time += AdvertModel.WAIT_TIME;
        ads.PlayAdvert(AdvertType.w1);
        GameFixture.Play("click AdvertTip.OnOkClick");
        Assert.Equal(20, Currency.gemstone);
        ServerTime.time += 24 * 60 * 60;
        ads.PlayAdvert(AdvertType.w1);
        GameFixture.Play("click AdvertTip.OnOkClick");
        Assert.Equal(40, Currency.gemstone);
    }

    [Fact]
    public void VipGiftTradesVPointsForAdPointsThatSkipAds()
    {
        GameFixture.NewGame();
        VipModel vip = Singleton<VipModel>.Instance;
        vip.BuyGift(1);
        Assert.Equal(0, vip.adp);
        Server.Instance.db.vipPoints[Config.pKey] = 10;
        Server.Instance.Vip();
        vip.BuyGift(1);
        Assert.Equal(0, vip.vd);
        Assert.Equal(VipModel.GIFT_ADP[0], vip.adp);
        vip.on = true;
        Singleton<AdvertModel>.Instance.AdvertStart(Singleton<AdvertModel>.Instance.GetData(AdvertType.gemstone));
        Assert.Equal(10, Currency.gemstone);
        Assert.Equal(VipModel.GIFT_ADP[0] - 1, vip.adp);
    }
}
