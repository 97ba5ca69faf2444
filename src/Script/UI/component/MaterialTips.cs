/*
 * Shows a material's name, icon and description, plus its source when present, in a tip panel
 * brought to the front; the cancel button hides it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class MaterialTips : MonoBehaviour{

	public Text goodsName;
	public Image goodsPic;
	public Text msg;

	public Button cancelBtn;

	void Awake () {
		if(cancelBtn == null)
			return;
		
		cancelBtn.onClick.AddListener(()=>{
			gameObject.SetActive(false);
		});
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnEnable(){

	}

	void OnDestroy(){
		
	}

	public void Show(MaterialVo vo){
		if(vo == null) return;

		goodsName.text = vo.basic.name;
		goodsPic.sprite = Resources.Load("Goods/"+vo.basic.icon, typeof(Sprite)) as Sprite;
		//设置数据

		string str = "";
		str += "说明："+vo.basic.describe;
		// The source line is added only when production is not the empty string.
		if(vo.basic.production != ""){
			str += "\n\n来源："+vo.basic.production;
		}
		msg.text = str;
		
		transform.SetAsLastSibling();
		gameObject.SetActive(true);
	}
}
