/*
 * Draws one inventory cell for either a material or a piece of goods. Both kinds get an icon, a
 * quality frame and a count text. Goods also get a strengthen or level label, aptitude stars, an
 * enchant mark, a dragon-soul or lock icon, and up to three gem sockets. Each SetData overload
 * starts from ClearShow, so only the latest item's parts stay visible, and a click opens the
 * equipment or material tips for whatever is stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class CellShow : MonoBehaviour, ICellList
{


	public Image color;
	public Image pic;
	public Text num;
	private MaterialVo mvo;
	private GoodsVo vo;
	public Image LockPic;
	public Image DragonPic;
	public Image starPic;
	public Text starNum;
    public Text levelNum;
	public Image magicPic;
    public GameObject holesPanel;
	public Image hole1;
	public Image hole2;
	public Image hole3;

	public Image gem1;
	public Image gem2;
	public Image gem3;

    public GameObject strenContainer;
    public Text strenTxt;

	private bool isInit = false;
	void Awake()
	{
		// If SetData already ran before Awake, ClearShow has set isInit, and Awake then leaves the
		// drawn data alone.
		if(isInit == false)
		{
			ClearShow();
		}
	}

	public void SetData(MaterialVo data)
	{
		ClearShow();
		mvo = data;
		if (mvo == null) return;
		pic.sprite =  Resources.Load("Goods/" + mvo.basic.icon, typeof(Sprite)) as Sprite;
		pic.gameObject.SetActive(true);
		// Materials always use frame color_0; goods use their own color index below.
		color.sprite = Resources.Load("Bag/color_" + 0, typeof(Sprite)) as Sprite;
		color.gameObject.SetActive(true);
	}

	public void SetData(GoodsVo data)
	{

		ClearShow();
		vo = data;
		if (vo == null) return;
        // The level label is written only when there is no strengthen bonus;
        // GameSetting.StepNumStyle 1 shows it through NumberUtil.RomanNumber, and any other value
        // shows plain digits.
        if (vo.stren > 0)
        {
            strenTxt.text = "+"+vo.stren;
            strenContainer.SetActive(true);
        }
        else
        {
            strenContainer.SetActive(false);
            if (GameSetting.StepNumStyle == 1)
            {
                levelNum.text = NumberUtil.RomanNumber(vo.basicData.level);
            }
            else
            {
                levelNum.text = vo.basicData.level + "";
            }
        }
        pic.sprite = Resources.Load("Goods/" + vo.basicData.icon, typeof(Sprite)) as Sprite;
		pic.gameObject.SetActive(true);
		color.sprite = Resources.Load("Bag/color_" + vo.color, typeof(Sprite)) as Sprite;
		color.gameObject.SetActive(true);
		if (vo.aptitude > 0)
		{
			starNum.text = vo.aptitude+"";
			starPic.gameObject.SetActive(true);
		}
		else
		{
			starPic.gameObject.SetActive(false);
		}


        // A dragon soul icon replaces the lock icon, so the lock shows only for items with no
        // dragon soul and locked above zero.
        if (vo.dragonSoul > 0)
        {
            LockPic.gameObject.SetActive(false);
            DragonPic.gameObject.SetActive(true);
            DragonPic.sprite = Resources.Load("Goods/" + vo.dragonSoul, typeof(Sprite)) as Sprite;
        }
        else
        {
            DragonPic.gameObject.SetActive(false);
            LockPic.gameObject.SetActive((vo.locked > 0));
        }




		if (vo.enchatList.Count > 0)
		{
			magicPic.gameObject.SetActive(true);
		}
		else
		{
			magicPic.gameObject.SetActive(false);
		}
        if (vo.holes > 0)
        {
            holesPanel.SetActive(true);
			hole1.gameObject.SetActive(false);
			hole2.gameObject.SetActive(false);
			hole3.gameObject.SetActive(false);
            // Sockets open in order: holes 2 shows hole1 and hole2 and leaves hole3 hidden. Each
            // gem picture appears only for a gem id above zero.
            if (vo.holes >= 1)
            {
				LoadGemPic(gem1,vo.gem1);
				hole1.gameObject.SetActive(true);
				if (vo.holes >= 2)
				{
					LoadGemPic(gem2, vo.gem2);
					hole2.gameObject.SetActive(true);
					if (vo.holes >= 3)
					{
						LoadGemPic(gem3, vo.gem3);
						hole3.gameObject.SetActive(true);
					}
				}

            }
        }
        else
        {
            holesPanel.SetActive(false);
        }
	}

	void LoadGemPic(Image gemPic,int gemid)
	{
		if (gemid > 0)
		{
			gemPic.sprite = Resources.Load("Goods/" + gemid, typeof(Sprite)) as Sprite;
			gemPic.gameObject.SetActive(true);
		}
		else {
			gemPic.gameObject.SetActive(false);
		}
	}

	public void ClearShow()
	{
		isInit = true;
		LockPic.gameObject.SetActive(false);
        DragonPic.gameObject.SetActive(false);
		starPic.gameObject.SetActive(false);
		magicPic.gameObject.SetActive(false);
        holesPanel.SetActive(false);
        // With no stored item, only the overlays above are reset; the icon, frame and texts are
        // left as they are.
        if (vo == null && mvo == null) return;
		vo = null;
		mvo = null;
		pic.gameObject.SetActive(false);
		color.gameObject.SetActive(false);
		num.text = "";
        levelNum.text = "";
        strenContainer.SetActive(false);
	}

	public void SetActive(bool value)
	{
		gameObject.SetActive(value);
	}

    public void SetNum(int _num)
    {
        num.alignment = TextAnchor.UpperRight;
        num.text = "" + _num;
    }

    public void SetCenterNum(int _num)
    {
        num.alignment = TextAnchor.UpperCenter;
        num.text = "" + _num;
    }

    public void SetNum(int _num, int allnum, string msg = "")
	{
		num.alignment = TextAnchor.UpperCenter;
		int cid = 1;
		// The total comes first, then the held amount, both through NumberUtil.KMG; cid changes
		// from 1 to 5 when the held amount is above the total. If either number is above 1000, the
		// total and slash are dropped and only the held amount shows.
		if (allnum < _num)
		{
			cid = 5;
		}
		string left;
		if (allnum>1000 || _num>1000)
		{
			left = "";
		}
		else
		{
			left = NumberUtil.KMG(allnum) + "/";
		}
		num.text = msg + "<color=" + ColorUtil.GetColorStr(cid) + ">" + left + NumberUtil.KMG(_num) + "</color>";
	}

	public void OnClick()
	{
		// Both checks run, but SetData clears the other field through ClearShow, so at most one
		// tips panel opens.
		if (vo != null)
		{
			TipsManager.equipTips.Show(vo,EquipTipsMenu.preview);
		}
		if (mvo != null)
		{
			TipsManager.materialTips.Show(mvo);
		}
	}


	public bool IsHide
	{
		get
		{
			return isHide;
		}
		set
		{
			isHide = value;
			// Hiding clears the shown item first, so a cell shown again starts blank.
			if (value)
			{
				ClearShow();
			}
			gameObject.SetActive(!isHide);
		}
	}

	public void Dispose()
	{
		Destroy(gameObject);
	}

	protected bool isHide = false;

	GameObject ICellList.gameObject
	{
		get { return gameObject; }
	}
}
