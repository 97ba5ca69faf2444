/*
 * Lets an operator submit a charge: a key and an amount typed into two input fields go to
 * Server.Instance.SetVip, together with a test flag taken from the check box. The panel is created
 * on first access to Ist, then reset and brought to the front by Show, and UpdateMsg sets its
 * message line.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChargeView : MonoBehaviour
{
    #region //单例
    private static ChargeView _Ist;
    public static ChargeView Ist
    {
        get
        {
            if (_Ist == null)
            {
                // The panel is loaded into the window layer only on the first access; later calls
                // reuse the cached component.
                GameObject obj = Singleton<ResourceManager>.Instance.Load(ResourceType.Root, "UI/Admin/ChargeView", GameView.Instance.winLayer);
                obj.transform.localPosition = new Vector3(0, 0);
                _Ist = obj.transform.GetComponent<ChargeView>();
            }
            return _Ist;
        }
    }
    #endregion


    public InputField pKeyText;
    public InputField rmbText;
    public GameObject btn;
    public Text msg;
    public Toggle checkBox;

    public void OnClick()
    {
        if (pKeyText.text == "") return;
        if (rmbText.text == "") return;
        // The last submitted key is kept in PlayerPrefs, so sending the same key again first asks
        // for confirmation in the alert, and Send runs only from its OK handler.
        if (PlayerPrefs.GetString("last_charge_key", "") == pKeyText.text) 
        {
            Alert.Instance.Event_OnClickOk += () => 
            {
                Send(pKeyText.text, rmbText.text);
            };
            Alert.Instance.Show("这次账号与上次相同，请注意是否复制错了！", "没错", "取消");
            return;
        }
        Send(pKeyText.text, rmbText.text);
    }

    private void Send(string pkey,string rmb)
    {
        // A ticked check box sends 1 and an empty one sends 0.
        int istest = checkBox.isOn == true ? 1 : 0;
        PlayerPrefs.SetString("last_charge_key", pkey);
        // The button stays hidden after a send until SetData shows it again.
        btn.SetActive(false);
        Server.Instance.SetVip(pkey, rmb, istest);
    }

    public void OnClickSetRmb(int val)
    {
        rmbText.text = val.ToString();
    }

    public void SetData()
    {
        msg.text = "";
        pKeyText.text = "";
        rmbText.text = "";
        btn.SetActive(true);
        checkBox.isOn = false;

        gameObject.SetActive(true);
        gameObject.transform.SetAsLastSibling();
    }

    public static void UpdateMsg(string str)
    {
        Ist.msg.text = str;
    }

    public static void Show()
    {
        Ist.SetData();
    }
}
