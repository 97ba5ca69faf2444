/*
 * One row of the market buy list. It holds a MarketVo and draws its price and material cell. It
 * keeps the buy button enabled only while the player's tickets cover the price, and redraws
 * whenever Currency raises its change event. A click passes the row's data to ShopModel.Buy.
 */
using UnityEngine;
using UnityEngine.UI;
public class MarketBuy : MonoBehaviour,ICellList {
	MarketVo vo;                //对象数据
	public Image goodsPic;
	public Text goodsNum;
	public Text price;
	public Button btn;
	public Cell cell;
	protected bool isHide = false;

	void Start(){
	}

	void Update(){
	}

	void OnEnable(){
		// Subscribed only while enabled, so a hidden or destroyed row is no longer redrawn on
		// currency changes; OnDisable removes it.
		Currency.Event_DataChange += UpdateView;
		UpdateView();
	}

	void OnDisable(){
		Currency.Event_DataChange -= UpdateView;
	}

	void OnDestroy(){
		vo = null;
	}
	//数据刷新
	public void UpdateView(){
		if (vo != null) {
			price.text = vo.price.ToString ();
			cell.SetData (new MaterialVo (vo.id, vo.num));
			// Example: price 50 with 40 tickets disables the button, and 50 tickets enables it.
			btn.interactable = Currency.ticket >= vo.price;
		} else {
			// With no data only the price text is reset; the cell and the button keep their last
			// state.
			price.text = "0";
		}
	}

	public void SetData(MarketVo data){
		vo = data;
		UpdateView();
	}

	public MarketVo GetData(){
		return vo;
	}

	public void OnClick(){
		if (vo != null) {
			Singleton<ShopModel>.Instance.Buy(vo);
		}
	}

	public void OnClickHelp() {
		HelpTip.Instance.Show("出售材料", "1.卖出多余的材料获得兑换券。\n2.使用兑换券可以购买一些高级材料。");
	}

	#region ICellList implementation

	public void Dispose(){
		GameObject.Destroy(gameObject);
	}

	public bool IsHide{
		get{ return isHide;}
		set{
			isHide = value;
			// The setter drives visibility directly: true deactivates the row, which also runs
			// OnDisable.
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
