/*
 * Shows the dragon soul fitted to an equipment slot and reports a click on a fitted soul as a
 * removal request. SetData stores the level, type and id, looks up the soul's data and redraws.
 */
using UnityEngine;
using UnityEngine.UI;

//Tip 页面 龙魂
public class TipDragonCell : MonoBehaviour {
	public Image goodsPic;
	public Text nameTxt;
	public Text txt;
	public Button btn;

	private DragonBasic vo;
	private int level;
	private GOODS_TYPE type;
	private int id;
	private bool operate;//需要操作

	public event EventType Event_OnClickOut;

	void OnDisable(){
		// Clearing on disable drops the owner's handler, so the owner re-adds it each time it
		// shows this cell.
		Event_OnClickOut = null;
	}

	private void UpdateView(){
		if(id > 0 && vo != null){
			goodsPic.sprite = Resources.Load("Goods/"+id, typeof(Sprite)) as Sprite;
			// The name colour is the last digit of the id; for example, 1234 uses colour 4.
			nameTxt.text = "<color="+ColorUtil.GetColorStr(id % 10)+">"+Singleton<Data_Material>.Instance.GetName(id)+"</color>";
			txt.text = DragonModel.Describe(vo,level);
			goodsPic.gameObject.SetActive(true);
		}else{
			nameTxt.text = "";
			txt.text = "";
			goodsPic.gameObject.SetActive(false);
		}
		gameObject.SetActive(true);
	}

	public void SetData(int equipLv,GOODS_TYPE type,int dragon_id,bool operate = false){
		level = equipLv;
		this.type = type;
		id = dragon_id;
		this.operate = operate;
		vo = Singleton<Data_DragonSoul>.Instance.Get(id,type);
		UpdateView();
	}

	public void OnClick(){
		// An empty slot ignores clicks.
		if(id > 0){
			//取下
			if(Event_OnClickOut != null){
				Event_OnClickOut.Invoke();
			}
		}
	}
}
