/// <summary>
/// 玩家行为统计
/// </summary>
public class PlayerModel {
	public static int adv_num;//看广告次数
	public static int big_box_num;//十连宝箱次数
	public static int box_adv;//广告额外宝箱次数
	public static int box_num;//单抽宝箱次数
	public static int cost_gem;//宝箱消耗钻石
}
