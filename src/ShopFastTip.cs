/*
 * Dialog for speeding up shop sales, either by watching an advert or by spending gemstones through
 * ShopModel.GemstoneComplete. Opening it first works out from the shop advert record whether the
 * advert button can be used, then shows the dialog above its siblings. Either choice closes it.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShopFastTip : MonoBehaviour {
	public Text advText;
	public Text msgText;
	public Button btn1;
	public Button btn2;
	// Use this for initialization
	void Start () {
		msgText.text = "消耗" + 10 + "钻石";
	}

	void UpdateView(){
		AdvertVo vo = Singleton<AdvertModel>.Instance.GetData(AdvertType.shop);
		// If adverts are off or there is no shop advert record, the button is only disabled and
		// advText keeps whatever it last showed.
		if(!AdvertModel.SHOW_ADVERT || vo == null){
			btn1.interactable = false;
		}else{
			long now = TimerModel.NowTime();
			// The play count limit is checked before the cooldown. For example, nextTime 500 with
			// now 440 disables the button and shows the remaining 60 as formatted by TimeShow.
			if(vo.playTimes >= AdvertModel.AdvTimes(vo.type)){
				advText.text = "今天次数已经用完";
				btn1.interactable = false;
			}else if(vo.nextTime > now){
				advText.text = "还需要等待" + TimerModel.TimeShow(vo.nextTime - now);
				btn1.interactable = false;
			}else{
				advText.text = "观看广告获得免费促销";
				btn1.interactable = true;
			}
		}
		gameObject.SetActive(true);
		gameObject.transform.SetAsLastSibling();
	}

	public void OpenView(){
		UpdateView();
	}

	public void OnAdvClick(){
		Singleton<AdvertModel>.Instance.PlayAdvert(AdvertType.shop);
		CloseView();
	}

	public void OnFastClick(){
		Singleton<ShopModel>.Instance.GemstoneComplete();
		CloseView();
	}

	public void CloseView(){
		gameObject.SetActive(false);
	}
}
