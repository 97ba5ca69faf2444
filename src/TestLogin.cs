/*
 * Test login panel. Once the server link is up it shows the name box, and the submit button sends
 * the typed name to Server.Test_login. A successful login hides both the login view and this test
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class TestLogin : MonoBehaviour {
	public GameObject regBox;
	public GameObject linkBtn;
	public InputField txtInput;
	public Text txt;

	void OnEnable(){
		Server.Instance.Event_LINK_OK += UpdateView;
		// Bound only while enabled, so a login that completes while the panel is hidden does not
		// run AfterLogin.
		Server.Instance.Event_LOGIN_OK += AfterLogin;
		UpdateView();
	}
	void OnDisable(){
		Server.Instance.Event_LINK_OK -= UpdateView;
		Server.Instance.Event_LOGIN_OK -= AfterLogin;
	}
	void UpdateView(){
		if(Server.Instance.CheckServ()){
			linkBtn.SetActive(false);
			regBox.SetActive(true);
		}else{
			linkBtn.SetActive(true);
			regBox.SetActive(false);
		}
	}
	public void OnClickLink(){
		Server.Instance.Ser();
	}
	public void OnClickRegist(){
		Server.Instance.Test_login(txtInput.text);
	}
	public void AfterLogin(){
        GameView.Instance.loginView.gameObject.SetActive(false);
		GameView.Instance.testlogin.SetActive(false);
	}
}
