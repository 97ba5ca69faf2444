/// <summary>
/// Goods definition carrying BasicAtt stats. Copy builds a new instance, adds the source's
/// attributes through AddValue, and then copies each of its own fields one by one.
/// </summary>
public class GoodsBasic : BasicAtt
{
    public int basic_id;
    public string name;
    public string describe;
    public int icon;
    public GOODS_TYPE type;
    public GOODS_SUB_TYPE subtype;
    public int basicPrice;

    public int level;

    public static GoodsBasic Copy(GoodsBasic vo)
    {
        GoodsBasic basic = new GoodsBasic();
        basic.AddValue(vo);
        basic.basic_id = vo.basic_id;
        basic.name = vo.name;
        basic.describe = vo.describe;
        basic.icon = vo.icon;
        basic.type = vo.type;
        basic.subtype = vo.subtype;
        basic.basicPrice = vo.basicPrice;
        basic.level = vo.level;
        return basic;
    }
}
