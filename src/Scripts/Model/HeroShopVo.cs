/// <summary>
/// Plain shop data. HeroShopBasic is a table row holding a price range and the material granted for
/// a duplicate; HeroShopVo is one live offer.
/// </summary>
public class HeroShopBasic {
    public int id;
    public int prob;        // 出现概率
    public int min_price;
    public int max_price;

    public int stuffid;    // 碎片id
    public int stuffnum;   // 碎片数量
}

public class HeroShopVo {
    public HEROSHOP_CELLTYPE state;
    public HeroShopBasic basic;
    public HeroBasic heroBasic;
    public int price;
    public long staytime; 
}
