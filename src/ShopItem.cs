/*
 * One shelf slot in the shop. It shows the listed goods and price and sets its button label from
 * the slot state. A click raises Event_OnClick with the slot's data for the owning view to handle.
 * Hiding the slot drops all click handlers, so whoever shows it again has to subscribe afresh.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShopItem : MonoBehaviour,ICellList {
	ShopEquipVo vo;
	public CellShow goods;
	public Text price;
	public Text btnLable;
	public GameObject soldPic;
	public event EventType<ShopEquipVo> Event_OnClick;

	protected bool isHide = false;

	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}

	//界面显示开启
	void OnEnable(){
		//核心数据刷新
		UpdateView();
	}
	//界面对象销毁
	void OnDestroy(){
		// Clearing the event releases this cell's references to its subscribers.
		Event_OnClick = null;
		vo = null;
	}
	//数据刷新
	public void UpdateView(){
		if(vo != null){
			goods.SetData(vo.goods);
			// A positive aword is folded into the displayed price in the alternate colour; for
			// example, price 100 and aword 20 shows KMG(120).
			if(vo.aword > 0){
				price.text = "<color="+ColorUtil.GetColorStr(1)+">"+ NumberUtil.KMG(vo.price + vo.aword) + "</color>";
			}else{
				price.text = "<color="+ColorUtil.GetColorStr(0)+">"+ NumberUtil.KMG(vo.price) + "</color>";
			}
			// A selling slot offers take-down. A sold slot offers collect and shows the sold mark.
			// An empty slot, or any other state, offers listing.
			switch(vo.state){
				case SHOP_CELLTYPE.selling:{
					btnLable.text = "下架";
					soldPic.SetActive(false);
					break;
				}
				case SHOP_CELLTYPE.sold:{
					btnLable.text = "领取";
					soldPic.SetActive(true);
					break;
				}
				case SHOP_CELLTYPE.empty:
				default:{
					btnLable.text = "上架";
					soldPic.SetActive(false);
					break;
				}
			}
		}else{
			// With no data the sold mark is left as it was.
			goods.ClearShow();
			price.text = "0";
			btnLable.text = "上架";
		}
	}

	public void SetData(ShopEquipVo data){
		vo = data;
		UpdateView();
	}

	public ShopEquipVo GetData(){
		return vo;
	}

	public void OnClick(){
		// Nothing is raised for an empty cell or when nobody has subscribed.
		if(vo != null && Event_OnClick != null) {
			Event_OnClick(vo);
		}
	}

	#region ICellList implementation

	public void Dispose(){
		GameObject.Destroy(gameObject);
	}

	public bool IsHide{
		get{ return isHide;}
		set{
			// Only hiding clears the handlers; showing the slot again keeps whatever is already
			// subscribed.
			if(value == true){
				Event_OnClick = null;
			}
			isHide = value;
			gameObject.SetActive(!isHide);
		}
	}

	GameObject ICellList.gameObject {
		get {
			return gameObject;
		}
	}

	#endregion
}
