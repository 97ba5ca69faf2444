/*
 * Lazy singleton: the first access to Instance creates a GameObject carrying this component and
 * keeps it across scene loads.
 */
using UnityEngine;
//转移ios内购
public class UnityStoreKitMgr : MonoBehaviour {

	private static UnityStoreKitMgr _instance;
	public static UnityStoreKitMgr Instance{
		get{
			if(_instance == null)
				CreateManager();
			return _instance;
		}
	}

	private static void CreateManager(){
		GameObject go = new GameObject("UnityStoreKitMgr");
		_instance = go.AddComponent<UnityStoreKitMgr>();
		DontDestroyOnLoad(go);
	}

	public void GoToCommnet(){
	}
}
