/*
 * Each enable, shows both market tabs only while OpenModel reports the market as open.
 */
using UnityEngine;
public class Market : MonoBehaviour {
	public GameObject sellTab;
	public GameObject buyTab;

	void OnEnable(){
		sellTab.SetActive(Singleton<OpenModel>.Instance.marketIsOpen);
		buyTab.SetActive(Singleton<OpenModel>.Instance.marketIsOpen);
	}
}
