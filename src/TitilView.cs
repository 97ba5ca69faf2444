/*
 * Close button handler that hides the parent object, closing the enclosing panel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class TitilView : MonoBehaviour {

	public void OnClose() {
		transform.parent.gameObject.SetActive (false);
	}
}
