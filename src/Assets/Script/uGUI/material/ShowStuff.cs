/*
 * Shows a material icon with a number label as a list cell. SetData clears the cell and then draws
 * the icon, so the SetNum variants must be called after it. Clicking a cell that holds data opens
 * the material tips.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowStuff : MonoBehaviour,ICellList {

    public Image pic;

    public Text num;

    private MaterialVo mvo;

    void Awake()
    {
    }

    #region ICellVO 成员
    
    public void SetData(MaterialVo data)
    {
        // ClearShow also empties the number, so a null material leaves a blank cell with its icon
        // hidden.
        ClearShow();

        mvo = data;
        if (mvo == null)
        {
            return;
        }
        pic.sprite = Resources.Load("Goods/" + mvo.basic.icon, typeof(Sprite)) as Sprite;

        pic.gameObject.SetActive(true);
    }
    
    public void ClearShow()
    {
        mvo = null;
        pic.gameObject.SetActive(false);
        num.text = "";
    }

    #endregion

    #region ICellList 成员
    
    public void SetActive(bool value)
    {
        gameObject.SetActive(value);
    }
    
    public void SetNum(int _num)
    {
        num.alignment = TextAnchor.LowerRight;
        num.text = _num + "";
    }

    public void SetCenterNum(int _num)
    {
        num.alignment = TextAnchor.LowerCenter;
        num.text = _num + "";
    }
    
    /// <summary>
    /// Uses colour code 5 when allnum is below _num, and 1 otherwise. The allnum/ prefix is dropped
    /// when allnum exceeds ten times _num. Example: _num 3 with allnum 2 gives 2/3 in code 5, while
    /// allnum 40 gives just 3 in code 1.
    /// </summary>
    public void SetNum(int _num, int allnum)
    {
        num.alignment = TextAnchor.LowerCenter;
        int color = 1;

        if (allnum < _num)
        {
            color = 5;
        }

        string allNumStr;
        if (allnum > _num * 10)
        {
            allNumStr = "";
        }
        else
        {
            allNumStr = allnum + "/";
        }

        num.text = "<color=" + ColorUtil.GetColorStr(color) + ">" + allNumStr + _num + "</color>";
    }
    
   
    
    public void OnClick()
    {
        if (mvo != null)
        {

            TipsManager.materialTips.Show(mvo);
        }
    }
    
    #endregion

    protected bool isHide = false;
    public bool IsHide
    {
        get
        {
            return isHide;
        }
        set
        {
            isHide = value;
            // Hiding also drops the material, so a hidden cell opens no tips even after it is
            // shown again.
            if (value)
            {
                mvo = null;
            }
            gameObject.SetActive(!isHide);
        }
    }

    public void Dispose()
    {
        Destroy(gameObject);
    }


    GameObject ICellList.gameObject
    {
        get
        {
            return gameObject;
        }
    }
}
