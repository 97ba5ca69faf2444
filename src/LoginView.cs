/*
 * Runs the startup screen. A loading bar and a percentage text fill over MAX_TIME seconds, or jump
 * to full as soon as ServerTime.webTime is true. At the end, OnLogin reads the save file and shows
 * either the new-game or the load button, and the server connection and TranView setup start.
 * Loading a save warns first when there is no server time, then goes through OnClickLoadGame,
 * which destroys the screen only when the load succeeds. The restart alert keeps its confirm
 * button locked through a countdown driven by TimerModel's per-second event.
 */
using UnityEngine;
using UnityEngine.UI;
public class LoginView : MonoBehaviour
{
	private const string qqNum = "123456789";
	public GameObject newBtn;
	public GameObject loadBtn;
	public GameObject restartBtn;
	public GameObject tranBtn;
	public GameObject linkTip;

	public GameObject restartAlert;
	public Button okBtn;
	public Text okBtnLable;
	public Text loadingTxt;
	public GameObject testBtn;
	public Progress loadingBar;
	private int t = 0;

	public static string gamefile;
	public float loadTime = 0;
	public const int MAX_TIME = 5;            //加载时间
	bool show = false;
	public Text QQtxt;

	void Awake(){
		QQtxt.text = string.Format("玩家交流QQ群：{0}    点击复制号码", qqNum);
	}
	/// <summary>
	/// Runs on every enable: the bar is reset and all entry buttons stay hidden until Update
	/// finishes loading.
	/// </summary>
	void OnEnable(){
		loadingBar.SetSpeed(MAX_TIME);
		loadingBar.SetChange(0,1);
		newBtn.SetActive(false);
		loadBtn.SetActive(false);
		testBtn.SetActive(false);
		restartBtn.SetActive(false);
	}
	void OnDisable(){
		
	}

	void Update(){
		// Without server time, progress follows frame time, so 2.5 s of a 5 s MAX_TIME shows
		// "50%".
		if(ServerTime.webTime){
			loadTime = MAX_TIME;
		}else{
			loadTime +=Time.deltaTime;
		}
		if(!show) loadingTxt.text = "加载中...." +(loadTime *100 /MAX_TIME).ToString("f0")+ "%";
		// show is set here and never cleared, so OnLogin, the server connection and TranView.Init
		// run once for the life of this object.
		if(!show && loadTime >= MAX_TIME){
			show = true;
			OnLogin();
			loadingBar.SetEnable(false);
			//连接服务器
			Server.Instance.Ser();
			TranView.Init();
		}
        if(show){
            linkTip.SetActive(!ServerTime.webTime);
			// The transfer button is only ever switched on here, not off.
			if (TranView.tranOpen > 0) {
				tranBtn.SetActive (true);
			}
        }
	}

	void OnLogin(){
		loadingTxt.text ="";
		gamefile = SaveDataModel.RealTxtFile("savedata.json");
		// An empty or null save text means there is no save, so only a new game is offered.
		if(gamefile == null || gamefile == "") {
			newBtn.SetActive(true);
			loadBtn.SetActive(false);
		}else{
			newBtn.SetActive(false);
			loadBtn.SetActive(true);
		}
	}
	public void OnClickTestGame(){
	}
	public void OnClickNewGame(){
		// A nonzero isGameStart means a game is already running, so a second start is refused.
		if(MainGame.isGameStart == 0){
			Destroy(gameObject);
			Singleton<MainGame>.Instance.StartNewGame();
			MusicBase.Instance.PlaySound(MusicBase.Instance.home);
			//Server统计
			Server.Instance.Player_data();
		}else{
			Alert.Instance.Show("数据异常，请重新启动游戏!", "确定");
		}
	}
	public void OnClickLoad(){
		if(!ServerTime.webTime){
			// Without server time, loading continues only after the player confirms through the
			// alert's OK handler.
			Alert.Instance.Event_OnClickOk += () => {
				OnClickLoadGame();
			};
			Alert.Instance.Show("连接服务器失败\n无法获得离线时间\n将从上次下线时间继续游戏\n是否确定进入？", "是", "否");
		}else{
			OnClickLoadGame();
		}
	}
	public void OnClickLoadGame(){
		
		//转档数据冲突不允许进入游戏
        if (TranView.trankey > 0){
			Alert.Instance.Show("当前存档数据不可用!", "确定");
		}else{
			// If the save text is empty, OnLogin reads the file again and resets the buttons.
			if(gamefile == null || gamefile == ""){
				OnLogin();
			}else if(MainGame.isGameStart == 0 && Singleton<MainGame>.Instance.StartLoadGame(gamefile) ){
				Destroy(gameObject);
				MusicBase.Instance.PlaySound(MusicBase.Instance.home);
				//统计
				Server.Instance.Player_data();
				Server.Instance.UpData();
			}else{
				// When loading fails, every entry button is hidden, and a positive banTime also
				// calls Server.Unban.
				newBtn.SetActive(false);
				loadBtn.SetActive(false);
				restartBtn.SetActive(false);
				if(SaveDataModel.banTime > 0){
					Alert.Instance.Show("数据异常!", "确定");
					Server.Instance.Unban();
				}else{
					Alert.Instance.Show("数据异常，请重新开始游戏!", "确定");
				}
			}
		}
	}

	public void OnRestartAlert(){
		// Removing the handler before adding it keeps exactly one subscription, even if the alert
		// is opened twice.
		Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
		Singleton<TimerModel>.Instance.Event_ScendChange += ShowTime;
		okBtn.interactable = false;
		// ShowTime runs at once and shows 5. Each second tick then counts down 4, 3, 2, 1, and the
		// fifth tick, finding t at 0, unsubscribes and unlocks the button.
		t = 5;
		ShowTime();
		restartAlert.SetActive(true);
	}
	void ShowTime() {
		if (t > 0) {
			okBtnLable.text = "重新开始(" + t + ")";
		} else {
			Singleton<TimerModel>.Instance.Event_ScendChange -= ShowTime;
			okBtnLable.text = "重新开始";
			okBtn.interactable = true;
		}
		t--;
	}
	public void OnClickCancel(){
		restartAlert.SetActive(false);
	}

	public void OnTran(){
		GameView.Instance.tranView.OpenView();
	}

	public void OnCopyQQ() {
		ClipboardHelper.CopyToClipboard(qqNum);
		Alert.Instance.Show("成功复制号码到粘贴板！","确定");
	}
}
