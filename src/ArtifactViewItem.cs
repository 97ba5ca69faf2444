/*
 * One artifact cell in ArtifactView's grid. SetData stores the vo and renders its icon, its level
 * and a rich-text list of its attributes. SetOpen(false) turns the cell into the locked "make"
 * slot, which shows the crystal cost from NextPieces. While active, the cell listens to the
 * model's per-artifact change event and re-renders only when the changed artifact has its own id.
 * Clicking make calls ArtifactActivate. Clicking level-up calls ArtifactLevelUp only when a next
 * level exists. IsHide and Dispose are the ICellList hooks that CellList uses to hide and destroy
 * cells.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArtifactViewItem : MonoBehaviour, ICellList
{
    private ArtifactVo vo;
    public Image pic;
    public Text msgText;
    public Text lvText;
    public Button btn;
    public GameObject lockbg;
    public Text numText;
    public Text openText;
    public Button openBtn;

    protected bool isHide = false;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }
    void OnEnable()
    {
        Singleton<ArtifactModel>.Instance.Event_OneDataChange += DataChange;
    }

    void OnDisable()
    {
        Singleton<ArtifactModel>.Instance.Event_OneDataChange -= DataChange;
    }

    void OnDestroy()
    {
        vo = null;
    }

    //神器信息发生变化 刷新界面
    private void DataChange(ArtifactVo data)
    {
        // Events with a null payload, or events reaching a locked slot whose vo is null, are
        // ignored. A match needs equal ids, not the same object.
        if (vo != null && data != null)
        {

            if (vo.id == data.id)
            {
                UpdateView();
            }
        }
    }

    /// <summary>
    /// 更新界面
    /// </summary>
    private void UpdateView()
    {
        if (vo != null)
        {
            // A vo without attributes returns before anything is drawn, so the cell keeps whatever
            // sprite and text it showed before.
            if (vo.attribute == null)
            {
                return;
            }
            // The sprite path is built from the id, so id 3 loads "Home/Artifact/3".
            // Resources.Load returns null if no asset exists there, and the image is then left
            // without a sprite.
            pic.sprite = Resources.Load("Home/Artifact/" + vo.id, typeof(Sprite)) as Sprite;
            // The level and name use Unity rich-text color and bold tags, so msgText needs rich
            // text enabled.
            lvText.text = "<color='#FFFF00'><b>" + vo.level + "级</b></color>";
            string msg = "";
            msg += "<color='#FFFF00'><b>" + vo.name + "</b></color>";
            // Maximum health is always listed, even when it is 0. Every attribute below is
            // appended only when it is greater than 0.
            msg += "<color='#3FF30D'>" + "\n生命上限  +" + vo.attribute.hp_lim + "</color>";



            if (vo.attribute.strength > 0)
            {
                msg += "<color='#F30D1B'>" + "\n力量  +" + vo.attribute.strength + "</color>";
            }
            if (vo.attribute.armor > 0)
            {
                msg += "<color='#F30D1B'>" + "\n护甲  +" + vo.attribute.armor + "</color>";
            }
            if (vo.attribute.magic > 0)
            {
                msg += "<color='#0DAAF3'>" + "\n魔法  +" + vo.attribute.magic + "</color>";
            }
            if (vo.attribute.resist > 0)
            {
                msg += "<color='#0DAAF3'>" + "\n抗性  +" + vo.attribute.resist + "</color>";
            }
            if (vo.attribute.patk > 0)
            {
                msg += "<color='#F30D1B'>" + "\n物理攻击  +" + vo.attribute.patk + "</color>";
            }
            if (vo.attribute.pdef > 0)
            {
                msg += "<color='#F30D1B'>" + "\n物理防御  +" + vo.attribute.pdef + "</color>";
            }
            if (vo.attribute.matk > 0)
            {
                msg += "<color='#0DAAF3'>" + "\n魔法攻击  +" + vo.attribute.matk + "</color>";
            }
            if (vo.attribute.mdef > 0)
            {
                msg += "<color='#0DAAF3'>" + "\n魔法防御  +" + vo.attribute.mdef + "</color>";
            }
            // Class-specific bonuses are multiplied by 100 and suffixed with %, so a value of 0.15
            // reads "+15%".
            if (vo.attribute.po_patk_assassin > 0)
            {
                msg += "<color='#F36BEC'>" + "\n刺客物理攻击  +" + vo.attribute.po_patk_assassin * 100 + "%</color>";
            }
            if (vo.attribute.po_strength_assassin > 0)
            {
                msg += "<color='#F36BEC'>" + "\n刺客力量  +" + vo.attribute.po_strength_assassin * 100 + "%</color>";
            }
            if (vo.attribute.increased_assassin > 0)
            {
                msg += "<color='#F36BEC'>" + "\n刺客伤害  +" + vo.attribute.increased_assassin * 100 + "%</color>";
            }
            if (vo.attribute.po_patk_barbarian > 0)
            {
                msg += "<color='#F36BEC'>" + "\n野蛮人物理攻击  +" + vo.attribute.po_patk_barbarian * 100 + "%</color>";
            }
            if (vo.attribute.po_strength_barbarian > 0)
            {
                msg += "<color='#F36BEC'>" + "\n野蛮人力量  +" + vo.attribute.po_strength_barbarian * 100 + "%</color>";
            }
            if (vo.attribute.p_recovery_barbarian > 0)
            {
                msg += "<color='#F36BEC'>" + "\n野蛮人物攻吸血  +" + vo.attribute.p_recovery_barbarian * 100 + "%</color>";
            }
            if (vo.attribute.po_matk_caster > 0)
            {
                msg += "<color='#F36BEC'>" + "\n施法者魔法攻击  +" + vo.attribute.po_matk_caster * 100 + "%</color>";
            }
            if (vo.attribute.po_magic_caster > 0)
            {
                msg += "<color='#F36BEC'>" + "\n施法者魔法  +" + vo.attribute.po_magic_caster * 100 + "%</color>";
            }
            if (vo.attribute.increased_caster > 0)
            {
                msg += "<color='#F36BEC'>" + "\n施法者伤害  +" + vo.attribute.increased_caster * 100 + "%</color>";
            }
            if (vo.attribute.po_matk_knight > 0)
            {
                msg += "<color='#F36BEC'>" + "\n骑士魔法攻击  +" + vo.attribute.po_matk_knight * 100 + "%</color>";
            }
            if (vo.attribute.po_magic_knight > 0)
            {
                msg += "<color='#F36BEC'>" + "\n骑士魔法  +" + vo.attribute.po_magic_knight * 100 + "%</color>";
            }
            if (vo.attribute.m_recovery_knight > 0)
            {
                msg += "<color='#F36BEC'>" + "\n骑士魔攻吸血  +" + vo.attribute.m_recovery_knight * 100 + "%</color>";
            }
            if (vo.attribute.po_hp_lim_guard > 0)
            {
                msg += "<color='#F36BEC'>" + "\n卫士生命  +" + vo.attribute.po_hp_lim_guard * 100 + "%</color>";
            }
            if (vo.attribute.po_pdef_guard + vo.attribute.po_mdef_guard > 0)
            {
                msg += "<color='#F36BEC'>" + "\n卫士物防魔防  +" + vo.attribute.po_pdef_guard * 100 + "%</color>";
            }
            if (vo.attribute.reduction_guard > 0)
            {
                msg += "<color='#F36BEC'>" + "\n卫士伤害减免  +" + vo.attribute.reduction_guard * 100 + "%</color>";
            }
            if (vo.attribute.po_hp_lim_hunter > 0)
            {
                msg += "<color='#F36BEC'>" + "\n猎人生命  +" + vo.attribute.po_hp_lim_hunter * 100 + "%</color>";
            }
            if (vo.attribute.po_pdef_hunter + vo.attribute.po_mdef_hunter > 0)
            {
                msg += "<color='#F36BEC'>" + "\n猎人物防魔防  +" + vo.attribute.po_pdef_hunter * 100 + "%</color>";
            }
            if (vo.attribute.reduction_hunter > 0)
            {
                msg += "<color='#F36BEC'>" + "\n猎人伤害减免  +" + vo.attribute.reduction_hunter * 100 + "%</color>";
            }



            msgText.text = msg;

            if (vo.nextAttr != null)
            {
                btn.gameObject.SetActive(true);
            }
            else
            {
                btn.gameObject.SetActive(false);
            }


            // A null nextAttr marks the top level. The cost text becomes "满级" and the level-up
            // button is hidden. Otherwise the next level's stuffnum is shown as the cost.
            if (vo.nextAttr != null)
            {
                numText.text = vo.nextAttr.stuffnum.ToString();
                btn.gameObject.SetActive(true);
            }
            else
            {
                numText.text = "满级";
                btn.gameObject.SetActive(false);
            }
        }
    }


    public void SetData(ArtifactVo data)
    {
        vo = data;
        UpdateView();
    }
    /// <summary>
    /// This changes only the lock overlay and its text. Unlocked cells still rely on SetData for
    /// their contents.
    /// </summary>
    public void SetOpen(bool isOpen)
    {
        if (!isOpen)
        {
            // The crystal cost is read from the model each time SetOpen(false) runs, so it
            // reflects the count at rebuild time.
            openText.text = "制造一个神器\n需要" + Singleton<ArtifactModel>.Instance.NextPieces() + "神器水晶";
            lockbg.gameObject.SetActive(true);
        }
        else
        {
            lockbg.gameObject.SetActive(false);
        }
    }

    public ArtifactVo GetData()
    {
        return vo;
    }

    /// <summary>
    /// 点击制造
    /// </summary>
    public void OnClickMake()
    {
        Singleton<ArtifactModel>.Instance.ArtifactActivate();
    }

    /// <summary>
    /// 点击升级
    /// </summary>
    public void OnClick()
    {
        // Both checks mirror the button's visibility, so a locked slot or a top-level artifact
        // never sends a level-up request.
        if (vo != null)
        {
            if (vo.nextAttr != null)
            {
                Singleton<ArtifactModel>.Instance.ArtifactLevelUp(vo);
            }
        }
    }

    public bool IsHide
    {
        get { return isHide; }
        set
        {
            isHide = value;
            // Hiding deactivates the GameObject, which also triggers OnDisable and drops the event
            // subscription until the cell is shown again.
            gameObject.SetActive(!isHide);

        }
    }
    //销毁
    public void Dispose()
    {
        Destroy(gameObject);
    }

}
