/*
 * Confirmation popup for a building upgrade. Show fills in the message and up to stuffList.Length
 * material cells, each showing the required count against the owned count. A gold cost goes into
 * the third cell, and the popup is brought to the front. OK and Cancel raise their event and hide
 * the popup. Because OnDisable clears both events and hides every cell, handlers must be added
 * again after each Show.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 确定提示框
/// </summary>
public class BuildingUpLevel : MonoBehaviour {
    public Text msg;
    public CellShow[] stuffList;
    
    void Awake () {
    }
	
    void Start () {

    }

    void Update () {
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
        Event_OnClickOk = null;
        Event_OnClickCancel = null;
        for (int i = 0; i < stuffList.Length; i++)
        {
            stuffList[i].gameObject.SetActive(false);
        }
    }

    void OnDestroy()
    {

    }

    public event EventType Event_OnClickOk;
    public event EventType Event_OnClickCancel;

    public void Show(BuildingBasic nextBasic)
    {
        msg.text = "升级 "+ nextBasic.name + "Lv." + nextBasic.lev + " \n需要以下材料：";
        if (nextBasic != null && nextBasic.stuffList != null)
        {
            for (int i = 0; i < stuffList.Length; i++)
            {
                // Cells past the building's material count, or with null entries, are hidden. With
                // 2 materials and 3 cells, index 2 stays hidden unless gold is required.
                if (nextBasic.stuffList.Length > i && nextBasic.stuffList[i] != null)
                {
                    StuffVo vo = nextBasic.stuffList[i];
                    stuffList[i].SetData(new MaterialVo(vo.id,1));
                    stuffList[i].SetNum(vo.num, Singleton<BagModel>.Instance.materialBag.GetMaterialCount(vo.id),"");
                    stuffList[i].gameObject.SetActive(true);
                }
                else
                {
                    stuffList[i].gameObject.SetActive(false);
                }
            }
        }
        if (nextBasic.gold > 0)
        {
            // Gold uses material id 1 for its icon and shows the required amount against
            // Currency.gold. It replaces any material already placed in this cell.
            stuffList[2].SetData(new MaterialVo(1, 1));
            stuffList[2].SetNum(nextBasic.gold, Currency.gold, "");
            stuffList[2].gameObject.SetActive(true);
        }

        transform.SetAsLastSibling();
        gameObject.SetActive(true);
    }

    public void OnClickOk()
    {
        if (Event_OnClickOk != null)
        {
            Event_OnClickOk();
        }

        // Hiding triggers OnDisable, which drops the handlers that were just invoked.
        gameObject.SetActive(false);
    }

    public void OnClickCancel()
    {
        if (Event_OnClickCancel != null)
        {
            Event_OnClickCancel();
        }
        gameObject.SetActive(false);
    }
	
}
