/*
 * Shows the top bar's gold, prestige and gemstone counts. They refresh only when
 * Currency.Event_DataChange fires, which is subscribed in Awake and removed in OnDestroy. A ping
 * indicator follows ServerTime.webTime every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class TopMemu : MonoBehaviour {
	public Text coinNum;
	public Text prestigeNum;
	public Text gemstoneNum;
	public GameObject systemview;
	public GameObject ping;
	void Awake(){
		coinNum.text ="0";
		prestigeNum.text ="0";
		gemstoneNum.text ="0";
		// The counts read "0" until the first change event arrives.
		Currency.Event_DataChange += GoldChange;
	}
	void OnDestroy(){
		Currency.Event_DataChange -= GoldChange;
	}
	void Update(){
        ping.SetActive(ServerTime.webTime);
	}
	//金币信息
	void GoldChange(){
		coinNum.text =NumberUtil.KMG(Currency.gold);
		prestigeNum.text = NumberUtil.KMG(Currency.prestige);
		gemstoneNum.text = NumberUtil.KMG(Currency.gemstone); 
	}
	public void OpenSystemView(){
		systemview.SetActive(true);
		// Moving the panel to the last sibling draws it above the other panels.
		systemview.transform.SetAsLastSibling();
	}
	public void OpenInfoView(){
		GameView.Instance.OpenCurrencyView ();
	}
}
