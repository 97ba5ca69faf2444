/*
 * Hero star-up panel. It shows the hero's current star and aptitudes beside the next star's values
 * and material cost, read from Data_HeroStar for star + 1. When no next-star data exists, the
 * button is hidden, the honour view is shown instead and the background grows taller. OpenView
 * sets the hero and activates the panel, whose OnEnable draws it; OnUpStar raises the star and
 * redraws.
 */
using UnityEngine;
using UnityEngine.UI;
public class UpStarView : MonoBehaviour {
	HeroVo vo;
	public CellShow cell;
	public Text msgText;
	public Text nextText;
	public HeroStarBar starBar1;
	public HeroStarBar starBar2;
	public Button btn;
	public Text numText;
	public RectTransform Bg;
	public UpHonourView hview;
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
		hview.SetData(data);
		// Activation runs OnEnable, which draws the view for the new hero.
		gameObject.SetActive(true);
	}
	void UpdateView(){
		if (vo != null) {
			starBar1.SetStar (vo.star);
			string str = "";
			str += "力量资质 " + vo.starBasic.strength_potential + "\n";
			str += "护甲资质 " + vo.starBasic.armor_potential + "\n";
			str += "魔法资质 " + vo.starBasic.magic_potential + "\n";
			str += "抗性资质 " + vo.starBasic.resist_potential + "\n";
			msgText.text = str;

			// A null lookup marks the hero as already at the top star.
			HeroStarBasic starbasic = Singleton<Data_HeroStar> .Instance.Get (vo.id, vo.star+1);
			if (starbasic != null) {
				starBar2.SetStar (vo.star+1);
				starBar2.gameObject.SetActive (true);
				cell.SetData (new MaterialVo (starbasic.stuffid, 1));
				int curr = Singleton<BagModel>.Instance.materialBag.GetMaterialCount (starbasic.stuffid);
				int need = starbasic.stuffnum;
				int color = 1;
				// Colour index 5 marks a shortfall of material; 1 marks enough.
				if (curr < need) {
					color = 5;
				}
				string str2;
				// Large stocks drop the owned count. For example, need 5 with 60 owned shows only
				// "5", while 30 owned shows "30/5".
				if (curr > need*10) {
					str2 = "";
				} else {
					str2 = curr.ToString () + "/";
				}
				numText.text = "<color=" + ColorUtil.GetColorStr(color)+">" + str2 + need +"</color>";
				str = "";
				str += "力量资质 " + starbasic.strength_potential + "\n";
				str += "护甲资质 " + starbasic.armor_potential + "\n";
				str += "魔法资质 " + starbasic.magic_potential + "\n";
				str += "抗性资质 " + starbasic.resist_potential + "\n";
				nextText.text = str;

				btn.gameObject.SetActive (true);
				hview.gameObject.SetActive (false);
				// The panel is 500 high with the upgrade section and grows to 900 at the cap,
				// where the honour view is shown.
				Bg.sizeDelta = new Vector2 (600, 500);
			} else {
				numText.text = "";
				starBar2.gameObject.SetActive (false);
				nextText.text = "升星已达到上限";
				btn.gameObject.SetActive (false);
				hview.gameObject.SetActive (true);
				Bg.sizeDelta = new Vector2 (600, 900);
			}
		}
	}

	void CloseView(){
		gameObject.SetActive(false);

	}
	public void OnUpStar(){
		if (vo != null) {
			// Redrawn right away, because OnEnable will not run again while the panel stays open.
			vo.UpStar();
			UpdateView();
		}
	}
}
