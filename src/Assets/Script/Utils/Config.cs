/*
 * Holds static identity strings for the player and server, and builds random keys from fixed
 * character sets.
 */
using UnityEngine;
public class Config
{
	
	public const string SKEY = "YOUR_SECRET_KEY";
	
	/// <summary>
	/// 客户端随机生成的玩家唯一ID，通过这个ID可以从服务器获得玩家存档数据
	/// </summary>
	public static string localKey="";
	public static string pKey="";

	/// <summary>
	/// 服务器的标识，这是服务器分配的唯一ID，已方便游戏判断玩家是否进入新服
	/// </summary>
	public static string serverKey="";
	
	/// <summary>
	/// 玩家的账号
	/// </summary>
	public static string username="";

	private static string usKey="";
	public static string UsKey
	{
		get{
			// Checks three sources in turn: the cached field, then PlayerPrefs key "usKey", then a
			// new 8-character key. A new key is saved to PlayerPrefs, so later sessions read the
			// same value.
			if(usKey==""){
				usKey=PlayerPrefs.GetString("usKey","");
				if(usKey==""){
					usKey=RandKey(8);
					PlayerPrefs.SetString("usKey",usKey);
				}
			}
			return usKey;
		}
	}
	
	/// <summary>
	/// 程序初始化的时候执行，为了创建唯一的localKey
	/// </summary>
	public  static void Init(){
		// Each call replaces both values. pKey always has the form "WF-" plus 5 letters, "-" and 5
		// more letters, which is 15 characters.
		localKey = RandKey(8);
		pKey="WF-"+RandKey2(5)+"-"+RandKey2(5);
	}

	private const string CODE = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
	private const string CODE2 = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
	public static string RandKey (int len = 16)
	{
		string key = "";
		int charIndex = 0;
		for (int i=0; i<len; i++) {
			// Unity's integer Random.Range excludes the upper bound, so the index runs from 0 to
			// 35 and covers every character.
			charIndex = UnityEngine.Random.Range(0, CODE.Length);
			//键值对的key 加入随机字符.
			key += CODE.Substring(charIndex, 1);
		}
		return key;
	}
	public static string RandKey2 (int len = 16)
	{
		string key = "";
		int charIndex = 0;
		for (int i=0; i<len; i++) {
			// Draws from letters only, with indexes 0 to 25.
			charIndex = UnityEngine.Random.Range(0, CODE2.Length);
			//键值对的key 加入随机字符.
			key += CODE2.Substring(charIndex, 1);
		}
		return key;
	}
}
