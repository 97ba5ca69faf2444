/*
 * Holds the player's currencies as static ints in an encoded form: each stored value is BASE_NUM
 * plus the real amount shifted left by BASE_BIT, and the public getters undo this. Every Add and
 * Dec method raises Event_DataChange after changing the store. DecGemstone also adds to
 * PlayerModel.cost_gem and saves at once. InitData sets all seven back to a zero balance.
 */
using UnityEngine;

public class Currency{

	/// <summary>
	/// 0X20&lt;&lt;10 is 32768, the stored value of a zero balance.
	/// </summary>
	private const int BASE_NUM = 0X20<<10;    //0x8000
	private const int BASE_BIT = 2;
	/// <summary> 金币 </summary>
	private static int _gold = BASE_NUM;
	/// <summary> 声望 </summary>
	private static int _prestige = BASE_NUM;
	/// <summary> 碎片 </summary>
	private static int _pieces = BASE_NUM;
	/// <summary> 钻石 </summary>
	private static int _gemstone = BASE_NUM;
	/// <summary> 点券 </summary>
 	private static int _ticket = BASE_NUM;
	/// <summary> pk.积分 </summary>
	private static int _pkscore = BASE_NUM;
	/// <summary> 经验 </summary>
	private static int _exp = BASE_NUM;

	public static event EventType Event_DataChange;

	private static void Dispatch(EventType handler){
		if(handler!=null) handler();
	}
	public static void InitData(){
		_gold = BASE_NUM;
		_gemstone = BASE_NUM;
		_pieces = BASE_NUM;
		_prestige = BASE_NUM;
		_pkscore = BASE_NUM;
		_ticket = BASE_NUM;
		_exp = BASE_NUM;
	}
	/// <summary>
	/// Shifted, 500000000 becomes 2000000000, which with the offset still fits in an int.
	/// </summary>
	public const int MAX_EXP = 500000000;
	/// <summary>
	/// Example: AddGold(3) stores 32768 + 12 = 32780, and (32780 - 32768) &gt;&gt; 2 gives back 3.
	/// </summary>
	public static int gold{get{
		return (_gold-BASE_NUM)>>BASE_BIT;}}
	public static int prestige{get{return (_prestige-BASE_NUM)>>BASE_BIT;}}
	public static int pieces{get{return (_pieces-BASE_NUM)>>BASE_BIT;}}
	public static int gemstone{get{return (_gemstone-BASE_NUM)>>BASE_BIT;}}
	public static int ticket{get{return (_ticket-BASE_NUM)>>BASE_BIT;}}
	public static int pkscore{get{return (_pkscore-BASE_NUM)>>BASE_BIT;}}
	public static int exp{get{return (_exp-BASE_NUM)>>BASE_BIT;}}
	/// <summary>
	/// The shift multiplies by 4, so amounts above about 536 million overflow the stored int.
	/// </summary>
	public static void AddGold(int value){
		_gold += value<<BASE_BIT;
		Dispatch(Event_DataChange);
	}
	public static void DecGold(int value){
		_gold -= value<<BASE_BIT;
		Dispatch(Event_DataChange);
	}
	public static void AddPrestige(int value){
		_prestige += value<<BASE_BIT;
		Dispatch(Event_DataChange);
	}
	public static void DecPrestige(int value){
		_prestige -= value<<BASE_BIT;
		Dispatch(Event_DataChange);
	}
	public static void AddPieces(int value){
		_pieces += value<<BASE_BIT;
		Dispatch(Event_DataChange);
	}
	public static void DecPieces(int value){
		_pieces -= value<<BASE_BIT;
		Dispatch(Event_DataChange);
	}
	public static void AddGemstone(int value){
		_gemstone += value<<BASE_BIT;
		Dispatch(Event_DataChange);
	}
	/// <summary>
	/// There is no balance check here; callers such as BoxModel compare gemstone with the price
	/// first.
	/// </summary>
	public static void DecGemstone(int value){
		PlayerModel.cost_gem += value;
		_gemstone -= value<<BASE_BIT; 
		Dispatch(Event_DataChange);

		SaveDataModel.Instance.SaveNow();
	}
	public static void AddTicket(int value){
		_ticket += value<<BASE_BIT;
		Dispatch(Event_DataChange);
	}
	public static void DecTicket(int value){
		_ticket -= value<<BASE_BIT;
		Dispatch(Event_DataChange);
	}
	public static void AddPkscore(int value){
		_pkscore += value<<BASE_BIT;
		Dispatch(Event_DataChange);
	}
	public static void DecPkscore(int value){
		_pkscore -= value<<BASE_BIT;
		Dispatch(Event_DataChange);
	}
	public static void AddExp(int value){
		_exp += value<<BASE_BIT;
		Dispatch(Event_DataChange);
	}
	public static void DecExp(int value){
		_exp -= value<<BASE_BIT;
		Dispatch(Event_DataChange);
	}
}
