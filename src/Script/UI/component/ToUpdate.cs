/*
 * Show sets the update message and hides the decline button when forced; the accept button hands
 * off to UnityStoreKitMgr, and Start sets both button labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToUpdate : MonoBehaviour {

	public Text btnLable1;
	public Text btnLable2;
	public Text msg;
	public GameObject noBtn;

	void Start () {
		btnLable1.text = "更新";
		btnLable2.text = "暂不更新";
	}

	public void OnClickYes(){
		UnityStoreKitMgr.Instance.GoToCommnet();
	}
	public void OnCloseClick(){
		gameObject.SetActive(false);
	}
	public void Show(string str,bool force = false){
		msg.text = str;
		noBtn.gameObject.SetActive(!force);
		this.gameObject.SetActive(true);
		this.gameObject.transform.SetAsLastSibling();//设置显示层最上层
	}
}
