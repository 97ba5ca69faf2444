/*
 * Shows one gem slot. A click becomes a remove request for a filled slot or an insert request for
 * an empty one, and both carry the slot index. SetData stores the slot, gem id and whether actions
 * are allowed, then redraws; handlers are cleared whenever the cell is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

//宝石
public class TipGemCell : MonoBehaviour {
	public Image goodsPic;
	public Text txt;
	public Button btn;
	public Text btnLable;

	private GemBasic vo;
	private int index;//插槽
	private int id;
	private bool operate;//需要操作

	public event EventType<int> Event_OnClickOut;
	public event EventType<int,int> Event_OnClickIn;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnDisable(){
		Event_OnClickOut = null;
		Event_OnClickIn = null;
	}

	private void UpdateView(){
		if(id > 0 && vo != null){
			goodsPic.sprite = Resources.Load("Goods/"+id, typeof(Sprite)) as Sprite;
			txt.text = vo.Describe();

			btnLable.text = "取下";

			goodsPic.gameObject.SetActive(true);
		}else{
			txt.text = "";

			btnLable.text = "镶嵌";

			goodsPic.gameObject.SetActive(false);
		}
		//设置数据
		btn.gameObject.SetActive(operate);
		gameObject.SetActive(true);
	}

	public void SetData(int index,int gem_id,bool operate = false){
		this.index = index;
		id = gem_id;
		this.operate = operate;
		vo = Singleton<Data_Gem>.Instance.Get(gem_id);
		UpdateView();
	}

	public int GetData(){
		return id;
	}

	public void OnClick(){
		//和龙魂不同，宝石没有镶嵌数据时，亦需要点击操作
		if(id > 0){
			//取下
			if(Event_OnClickOut != null){
				Event_OnClickOut.Invoke(index);
			}
		}else if(id == 0){
			//镶嵌
			if(Event_OnClickIn != null){
				Event_OnClickIn.Invoke(index,id);
			}
		}
	}
}
