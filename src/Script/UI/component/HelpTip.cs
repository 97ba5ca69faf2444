/*
 * Shows a titled help text on top of its siblings; a null tip leaves the panel unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class HelpTip : MonoBehaviour{
	public static HelpTip Instance;
	public Text nameText;
	public Text msg;

	public void Show(string title, string tip){
		if(tip == null) return;

		nameText.text = title;
		//设置数据
		msg.text = tip;

		gameObject.transform.SetAsLastSibling();//设置显示层最上层
		gameObject.SetActive(true);
	}
}
