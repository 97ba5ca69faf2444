/// <summary>
/// 钻石宝箱奖励 序号，类型，物品id，数量，权重，稀有
/// </summary>
public class BoxBasic {
	public int index;
	public int type;
	public int mid;
	public int num;
	public int pro;
	public int prc;
}
