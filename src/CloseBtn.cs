using UnityEngine;

public class CloseBtn : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void OnClose() {
        // The parent moves first among its siblings so it draws behind them. It stays active.
        transform.parent.SetAsFirstSibling();
    }
}
