/*
 * Registration panel driven by server state. Without a connection it offers only the link button.
 * Once connected it shows either an input box prefilled with the configured username or, when a
 * server key exists, a success message with the nickname. It redraws when the server reports a
 * link and again after a registration succeeds.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class RegistView : MonoBehaviour {
	public GameObject regBox;
	public GameObject linkBtn;
	public InputField txtInput;
	public Text txt;

	void OnEnable(){
		Server.Instance.Event_LINK_OK += UpdateView;
		UpdateView();
	}
	void OnDisable(){
		Server.Instance.Event_LINK_OK -= UpdateView;
	}
	void UpdateView(){
		if(Server.Instance.CheckServ()){
			linkBtn.SetActive(false);
			// An empty serverKey is treated as not yet registered.
			if(Config.serverKey == ""){
				regBox.SetActive(true);
				txtInput.text =Config.username;
				txtInput.ActivateInputField();
			}else{
				regBox.SetActive(false);
				txt.text = "注册成功！\n昵称："+Config.username;
			}
		}else{
			linkBtn.SetActive(true);
			regBox.SetActive(false);
		}
	}
	public void OnClickLink(){
		Server.Instance.Ser();
	}
	public void OnClickRegist(){
		if(Config.serverKey == ""){
			// Removing before adding keeps exactly one AfterReg subscription, however many times
			// the button is pressed.
			Server.Instance.Event_Reg_OK -= AfterReg;
			Server.Instance.Event_Reg_OK += AfterReg;
			Server.Instance.Reg(txtInput.text);
		}else{
			Alert.Instance.Show("你已经注册了", "确定");
		}
	}
	void AfterReg(){
		// One-shot handler: it unsubscribes itself before redrawing.
		Server.Instance.Event_Reg_OK -= AfterReg;
		UpdateView();
	}
	public void OnClickClose(){
		gameObject.SetActive(false);
	}

	public void OpenView(){
		gameObject.SetActive(true);
		// Moving the panel to the last sibling draws it above its siblings.
		gameObject.transform.SetAsLastSibling();
	}
}
