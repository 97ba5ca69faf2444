/*
 * Shows one NPC portrait and name for an order and reports clicks with that order's data. The
 * order is assigned through SetData and drawn again on Start and on every enable. A null order
 * hides the portrait and clears the name.
 */
using UnityEngine;
using UnityEngine.UI;

public class NPCHead : MonoBehaviour
{
    private OrderEquipVo vo;
    public Image pic;
    public Image sel;
    public Text nameText;
    public event EventType<OrderEquipVo> Event_OnClick;
    // Use this for initialization
    void Start()
    {
        UpdateView();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnEnable()
    {
        UpdateView();
    }

    private void OnDestroy()
    {
        Event_OnClick = null;
        vo = null;
    }

    /// <summary>
    /// The portrait sprite is loaded from Resources under Home/Npc by the order's npcid, and the
    /// name comes from OrderModel. Without a pic reference, nothing at all is updated.
    /// </summary>
    public void UpdateView()
    {
        if (pic != null)
        {
            if (vo != null)
            {
                pic.sprite = Resources.Load("Home/Npc/" + vo.npcid, typeof(Sprite)) as Sprite;
                pic.gameObject.SetActive(true);
                nameText.text = OrderModel.GetNpcName(vo.npcid);
            }
            else
            {
                pic.gameObject.SetActive(false);
                nameText.text = "";
            }
        }
    }

    public void SetSelect(bool value)
    {
        if (sel != null)
            sel.gameObject.SetActive(value);
    }

    public void SetData(OrderEquipVo data)
    {
        this.vo = data;
        UpdateView();
    }

    public OrderEquipVo GetData()
    {
        return vo;
    }

    /// <summary>
    /// The click is raised only when both an order and at least one subscriber exist.
    /// </summary>
    public void OnClick()
    {
        if (vo != null && Event_OnClick != null)
            Event_OnClick(vo);
    }

}
