/*
 * Shows a notice text in an activated panel drawn above its siblings.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;
/// <summary>
/// 通知提示
/// </summary>
public class NoticeView : MonoBehaviour {

	public Text msg;

	public void Show(string str){
		msg.text = str;
		gameObject.SetActive(true);
		gameObject.transform.SetAsLastSibling();//设置显示层最上层
	}

}
