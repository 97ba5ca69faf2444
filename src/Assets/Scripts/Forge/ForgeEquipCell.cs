/*
 * Forge list cell for either an equipment recipe or a material. SetData loads the sprite from
 * Resources "Goods/" plus the id; for equipment it also sets an order marker, a level label and a
 * name. CheckLock overlays a lock when the item's level is above the building level. As an
 * ICellList it can be pooled by CellList: setting IsHide shows or hides the GameObject, and hiding
 * drops click subscribers so a reused cell does not call old handlers.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 制作界面的 制作项目
/// </summary>
public class ForgeEquipCell : MonoBehaviour, ICellList
{

    public Image goodsPic;          //物品图片
    public ForgeEquipVo equipData;
    public ForgeMaterial materialData;
    public GameObject lockLayer;
    public Text unlockTip;
    public Image dingPic;
    public Text levelNum;
    public Text nameTxt;

    /// <summary>
    /// 是否隐藏
    /// </summary>
    protected bool isHide;

    public event EventType<ForgeEquipCell> Event_OnClick;

    void OnDestroy()
    {
        Event_OnClick = null;
    }

    public void SetData(ForgeEquipVo data)
    {
        equipData = data;
        goodsPic.sprite = Resources.Load("Goods/" + data.id, typeof(Sprite)) as Sprite;
        if (Singleton<OrderModel>.Instance.DingEquip(data.id))
        {
            dingPic.gameObject.SetActive(true);
        }
        else
        {
            dingPic.gameObject.SetActive(false);
        }
        GoodsBasic gvo =  Singleton<Data_Goods>.Instance.Get(data.id);
        if (gvo!=null)
        {
            // StepNumStyle 1 shows the level through NumberUtil.RomanNumber, and any other value
            // shows the plain number. If there is no goods entry, the level and name are left
            // empty.
            if (GameSetting.StepNumStyle == 1)
            {
                levelNum.text = NumberUtil.RomanNumber(gvo.level);
            }
            else
            {
                levelNum.text = gvo.level.ToString();
            }
            
        }
        else
        {
            levelNum.text = "";
        }
        nameTxt.text = gvo != null ? gvo.name : "";
    }

    public void SetData(ForgeMaterial data)
    {
        materialData = data;
        goodsPic.sprite = Resources.Load("Goods/" + data.id, typeof(Sprite)) as Sprite;
        dingPic.gameObject.SetActive(false);
        levelNum.text = "";
        
    }

    public void CheckLock(int buildingLv)
    {
        int stepLev=0;
        // The equipment level takes precedence over the material level. With neither set, the
        // level is 0 and the cell unlocks. Level 5 at building level 3 shows "Lv.5" with the lock;
        // at building level 5 it unlocks.
        if (equipData != null)
        {
            stepLev = equipData.lev;
        }else if (materialData != null)
        {
            stepLev = materialData.lev;
        }
        if (stepLev > buildingLv)
        {
            unlockTip.text = "Lv." + stepLev + " 解锁";
            lockLayer.SetActive(true);
        }
        else
        {
            lockLayer.SetActive(false);
        }


    }


    public void OnClick()
    {
        if (Event_OnClick != null)
        {
            Event_OnClick(this);
        }
    }

    //ICellList

    public bool IsHide
    {
        get { return isHide; }
        set
        {
            isHide = value;
            if (value)
            {
                Event_OnClick = null;
            }
            gameObject.SetActive(!isHide);
        }
    }

    public void Dispose()
    {
        GameObject.Destroy(gameObject);
    }

    /// <summary>
    /// Explicit ICellList member that returns this component's own gameObject, which CellList uses
    /// to re-parent reused cells.
    /// </summary>
    GameObject ICellList.gameObject
    {
        get
        {
            return gameObject;
        }
    }
}
