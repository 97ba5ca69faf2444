/*
 * Modal confirm box: Show fills in the texts, shows the cancel button only when cancel text is
 * given, and brings the box to the top. Both buttons close it, and closing clears every OK
 * handler, so callers subscribe again for each Show.
 */
using UnityEngine;
using UnityEngine.UI;

//确认弹出框
public class Alert : MonoBehaviour {

    public static Alert Instance;
    public event EventType Event_OnClickOk;

    public Text msg;
    public Text okText;
    public Text cancelText;
    public GameObject cancelBtn;

    public void Show(string str, string ok, string cancel = null)
    {
        msg.text = str;
        okText.text = ok;
        cancelBtn.SetActive(cancel != null);
        cancelText.text = cancel ?? "";
        gameObject.SetActive(true);
        gameObject.transform.SetAsLastSibling();//设置显示层最上层
    }

    public void OnClickOk()
    {
        // The handler is copied before Close clears the event, so it still runs once after the box
        // is hidden.
        EventType handler = Event_OnClickOk;
        Close();
        if (handler != null) handler();
    }

    public void OnClickCancel()
    {
        Close();
    }

    void Close()
    {
        Event_OnClickOk = null;
        gameObject.SetActive(false);
    }
}
