using UnityEngine;
using UnityEngine.UI;

//游戏通知条弹出框
public class Message : MonoBehaviour {

    public Animator anims;                                   // Animator object.
    public Text msg;

	// Use this for initialization
	void Start () {        
    }

	// Update is called once per frame
	void Update () {
		// The object destroys itself once layer 0 is 90% through its current state.
		if(anims.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.9f) {
            Destroy(gameObject);
        }
    }

    public void MessageShow(string str)
    {
        msg.text = str;        
    }
}
