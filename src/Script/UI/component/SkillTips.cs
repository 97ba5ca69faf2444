/*
 * Shows a skill's name, damage type, target type, icon and description in a tip panel, adding its
 * buff text and any hero-equipment bonus. Show picks the take-on or take-off button from the menu
 * type and sizes the container to the laid-out content. Each button reports through
 * Event_OnClickMenu and hides the panel, and hiding clears all subscribers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
//技能Tips

public class SkillTips : MonoBehaviour {

	public Text nameText;
	public Text damageTypeText;
	public Text targetTypeText;
	public Image goodsPic;
	public Text msg;

	private SkillVo vo;

	public Button cancelBtn;

	public Button takeonBtn;
	public Button takeoffBtn;
	public Button sureBtn;

	//tips 容器 根据内容尺寸调整
	public RectTransform TipsContainer;
	public RectTransform TipsContent;

	/// <summary>
	/// Cleared in OnDisable, so a caller has to subscribe again for each showing.
	/// </summary>
	public event EventType<SkillTipsEventType,SkillVo> Event_OnClickMenu;

	void Awake () {
		if(cancelBtn == null)
			return;
		
		cancelBtn.onClick.AddListener(()=>{
			SendEvent(SkillTipsEventType.cancel);
		});

		takeonBtn.onClick.AddListener(()=>{
			SendEvent(SkillTipsEventType.takeon);
		});

		takeoffBtn.onClick.AddListener(()=>{
			SendEvent(SkillTipsEventType.takeoff);
		});

		sureBtn.onClick.AddListener(()=>{
			SendEvent(SkillTipsEventType.sure);
		});

		HideMenus();

	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnEnable(){
	}

	void OnDisable(){
		Event_OnClickMenu = null;
	}

	public void Show(SkillVo vo,SkillTipsMenu menuType = SkillTipsMenu.normal){
		if(vo == null) return;
		this.vo = vo;
		nameText.text = "<color='"+ColorUtil.SkillColor(vo.quality)+"'>"+vo.name+"</color>";
		damageTypeText.text = "技能类型："+SkillVo.GetDamageTypeName(vo.damageType);
		targetTypeText.text = "目标类型："+SkillVo.GetTargetTypeName(vo.targetType);
		goodsPic.sprite = Resources.Load("Skill/Icon/"+vo.icon, typeof(Sprite)) as Sprite;
		string str = vo.describe;
		//附带状态描述
		if(vo.buffid > 0){
			// A positive buffid appends that buff's name and description after a blank line.
			BuffVo buff = Singleton<Data_Buff>.Instance.Get(vo.buffid);
			str += "\n\n"+buff.name+"：\n"+buff.describe;
		}

		if(vo.userid > 0){
			// The bonus is a fraction printed as a percent; for example, 0.15 prints 15.
			float ge = Singleton<HeroModel>.Instance.GetHero(vo.userid).GetEskAdd(vo.id);
			if(ge > 0){
				str += "<color='"+ColorUtil.GetColorStr(4)+"'>\n\n"+string.Format("英雄装备对技能伤害加强{0}%",ge*100)+"</color>";
			}
		}
		msg.text = str;
		//设置tips位置层级
		transform.SetAsLastSibling();
		gameObject.SetActive(true);

		HideMenus();
		//设置菜单
		switch(menuType){
			// Only equip and takeon add a button; any other menu type, normal included, leaves
			// just the cancel button.
			case SkillTipsMenu.equip:
				takeoffBtn.gameObject.SetActive(true);
			break;
			case SkillTipsMenu.takeon:
				takeonBtn.gameObject.SetActive(true);
			break;
		}
		if(TipsContainer != null){
			Canvas.ForceUpdateCanvases();
			Vector2 ds = TipsContent.sizeDelta;
			// Uses the same cap as the equipment tip but adds 450; for example, content of 500
			// gives 950.
			if(ds.y > 956){
				TipsContainer.sizeDelta = new Vector2(536,1254);
			}
			else
			{
				TipsContainer.sizeDelta = new Vector2(536,ds.y + 450f);
			}
		}
	}

	private void SendEvent(SkillTipsEventType e){
		if(Event_OnClickMenu != null){
			Event_OnClickMenu.Invoke(e,vo);
		}
		gameObject.SetActive(false);
	}

	private void HideMenus(){
		takeonBtn.gameObject.SetActive(false);
		takeoffBtn.gameObject.SetActive(false);
		sureBtn.gameObject.SetActive(false);
	}
}
