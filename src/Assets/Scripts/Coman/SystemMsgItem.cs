/*
 * Shows one system message text and destroys its own GameObject 10 seconds after Start runs.
 */
using UnityEngine;
using UnityEngine.UI;


public class SystemMsgItem : MonoBehaviour
{
    public Text msg;

    // Use this for initialization
    void Start () {
        Invoke("Dispose", 10f);
    }

    public void MessageShow(string str)
    {
        msg.text = str;
    }

    void Dispose()
    {
        GameObject.Destroy(gameObject);
    }

}
