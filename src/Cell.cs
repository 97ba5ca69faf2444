/*
 * Shows one material's icon and count. Start finds the "Pic" and "Num" children, and SetData
 * redraws only when given a different object, hiding the cell on null. A click opens material
 * tips.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cell : MonoBehaviour
{
    private MaterialVo mvo;

	private Image goodsPic;
    private Text goodsNum;

	void Start()
    {
		// Before Start these references are null and UpdateView does nothing, so Start redraws.
		goodsPic = transform.Find("Pic").GetComponent<Image>();
		goodsNum = transform.Find("Num").GetComponent<Text>();
        UpdateView();
    }

    void Update()
    {

    }

    public void UpdateView()
    {
        // A null material leaves the display unchanged; SetData handles hiding.
        if(goodsPic != null && goodsNum != null)
        {
	        if (mvo != null)
	        {
	            goodsPic.sprite = Resources.Load("Goods/" + mvo.basic.icon, typeof(Sprite)) as Sprite;
	            goodsNum.text = mvo.num.ToString();
                gameObject.SetActive(true);
	        }
        }
    }

	public void SetData(MaterialVo vo)
	{
        // Reference check, so passing the same instance after its count changed does not redraw;
        // call UpdateView for that.
        if (mvo != vo)
        {
            mvo = vo;
            if (mvo == null)
            {
                gameObject.SetActive(false);
                return;
            }
            UpdateView();
        }
	}

	public MaterialVo GetData()
	{
		return mvo;
	}

	public void OnClick()
	{
		if(mvo != null)
		{
            TipsManager.materialTips.Show(mvo);
		}
	}

}
