/*
 * Manages a transfer password stored in PlayerPrefs under "trankey", where 0 means none. The
 * static trankey is shared by Init, which asks the server to check a saved key, and by the view.
 * The view's buttons upload, reset or load, and its Tran_check acts on the server's result code.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;

/// <summary>
/// 资源转移
/// </summary>
public class TranView : MonoBehaviour {
	public static int tranOpen = 0;
	public static int trankey = 0;

	public InputField input;

	public Text pwdTxt;
	public Button pwdBtn;
	public Button resetBtn;
	public GameObject copyBtn;

	public GameObject tranOut;
	public GameObject tranIn;

	void OnEnable(){
		trankey = PlayerPrefs.GetInt("trankey", 0);
		// A saved key shows the outgoing part; without one, both parts are hidden.
		if(trankey > 0){
			tranOut.SetActive(true);
		}
		else
		{
			tranOut.SetActive(false);
			tranIn.SetActive(false);
		}
		ChangeData();
	}

	private void ChangeData(){
		pwdTxt.text = string.Format("密码\n{0}",trankey > 0 ? trankey.ToString() : "");
		pwdBtn.gameObject.SetActive(trankey == 0);
		resetBtn.gameObject.SetActive(trankey > 0);
	}

	public void OnClick_Cancel(){
		gameObject.SetActive(false);
		// While a key is set, closing the view also quits the application.
		if(trankey > 0){
			Application.Quit();
		}
	}

	public void OnClick_Copy(){
		//复制
		ClipboardHelper.CopyToClipboard(trankey.ToString());
		Alert.Instance.Show("密码已复制到粘贴板","确定",null);
	}

	public void OnClick_Up(){
		if(LoginView.gamefile == null || LoginView.gamefile == "") return;
		Server.Instance.TranUpData();
		// Disabling the button blocks a second upload from this view.
		pwdBtn.interactable = false;
	}

	public void OnClick_Reset(){
		Server.Instance.Tran_check(trankey,1);
		resetBtn.gameObject.SetActive(false);
	}

	public void OnClick_Load(){
		string str = input.text.Trim();
		if(str == null || str == ""){
			Alert.Instance.Show("请输入转移密码","确定",null);
			return;
		}
		Server.Instance.Load_data(str);
	}

	public void OpenView(){
		gameObject.SetActive(true);
	}

	public static void Init(){
		trankey = PlayerPrefs.GetInt("trankey", 0);
		if(trankey > 0){
			Server.Instance.Tran_check(trankey,0);
		}
	}

	public void Close(){
		gameObject.SetActive(false);
	}

	public void SetKey(int key){
		trankey = key;
		PlayerPrefs.SetInt("trankey",key);
		ChangeData();
	}
	//转移验证
	public void Tran_check(int res){
		// Result 1 clears the key, deletes the local save and closes the view. Result 2 clears the
		// key and reopens the view, 3 only clears the key, and any other value just opens the
		// view.
		if(res == 1){
			SetKey(0);
			//下载成功
			SaveDataModel.DeleteFile("savedata.json");
			LoginView.gamefile = null;
			Close();
			return;
		}
		if(res == 2){
			SetKey(0);
		}
		if(res == 3){
			SetKey(0);
			return;
		}
		OpenView();
	}
}
