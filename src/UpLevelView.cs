/*
 * Shows a level-up panel for one hero. OpenView stores the hero before activating the panel,
 * because OnEnable calls UpdateView, which needs it. OnUpLevel spends exactly the experience the
 * hero still needs from the shared Currency.exp pool.
 */
using UnityEngine;
using UnityEngine.UI;
//升级结算
public class UpLevelView : MonoBehaviour {
	HeroVo vo;
	public Text expText;
	public Text msgText;
	public Button btn;
	public HeadCell head;
	public GameObject effect;
	void Awake(){
	}

	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	void OnEnable(){
		UpdateView();
	}
	void OnDisable(){
	}
	void OnDestroy(){
	}
	public void OpenView(HeroVo data){
		this.vo = data;
		gameObject.SetActive(true);
	}
	void UpdateView(){
		//总经验
		expText.text = "经验 " + Currency.exp. ToString("#,##0");
		msgText.text = "";
		// The button stays disabled unless the hero is below max level and the pool covers the
		// need; with exp_lim 1000 and exp 400, it unlocks once Currency.exp is at least 600.
		btn.interactable = false;
		if (vo != null) {
			head.SetData (vo);
			string str = "";
			str += "Lv." + vo.level + "\n";
			if (vo.level >= HeroLevel.MAX_LEVEL) {
				str += "已经满级";
			} else {
				int needxp = vo.exp_lim - vo.exp;
				str += "升级需要经验 " + needxp.ToString ("#,##0");
				if (Currency.exp >= needxp) {
					btn.interactable = true;
				}
			}
			msgText.text = str;
		}
	}

	void CloseView(){
		gameObject.SetActive(false);

	}
	public void OnUpLevel(){
		if (vo != null) {
			int needxp = vo.exp_lim - vo.exp;
			// The check runs again because the pool may have changed since the view was drawn.
			if (Currency.exp >= needxp) {
				// The pool is charged first, then the hero gains the experience, the view
				// refreshes and HeroModel saves the hero.
				Currency.DecExp (needxp);
				vo.AddExp (needxp);
				UpdateView ();
				Singleton<HeroModel>.Instance.UpdateHeroData(vo);
				SoundBase.Instance.PlaySound(SoundBase.Instance.roleUp);
				effect.SetActive(true);
				// The effect is hidden by name one second later.
				Invoke("HideEffect",1f);
			}
		}
	}
	void HideEffect(){
		effect.SetActive(false);
	}
}
