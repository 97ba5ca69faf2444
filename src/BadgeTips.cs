/*
 * Popup that describes a badge. Show fills in the name, icon, effect color and a rich-text stat
 * list, enables the buttons that match the menu type and resizes the container to fit the text.
 * The cancel, take-on and take-off buttons raise Event_OnClickMenu with the current badge and then
 * hide the popup. Level-up and reset call BadgeModel directly and then run Show again with the
 * stored badge and menu type to refresh the display. Every subscriber is dropped whenever the
 * popup is disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class BadgeTips : MonoBehaviour {


    public Text nameText;
    public Image goodsPic;
    public Text msg;

    /// <summary>
    /// Holds the badge and mode from the last Show call; the button handlers act on these.
    /// </summary>
    private BadgeVo vo;
    private BadgeTipsMenu menuType;

    public Button cancelBtn;        //关闭按钮
    public Button takeonBtn;        //上阵按钮
    public Button takeoffBtn;       //卸下按钮
    public Button upBtn;            //升级按钮
    public Button resetBtn;         //重置按钮

    public UIEffect UI_Effect;
    public RectTransform TipsContainer;
    public RectTransform TipsContent;

    public event EventType<BadgeTipsEventType, BadgeVo> Event_OnClickMenu;      //点击按钮事件

    void Awake() {
        // If cancelBtn is unassigned, no listeners are wired and HideMenus is skipped.
        if (cancelBtn == null) {
            return;
        }
        cancelBtn.onClick.AddListener(delegate {
            SendEvent(BadgeTipsEventType.cancel);
        });

        takeonBtn.onClick.AddListener(delegate {
            SendEvent(BadgeTipsEventType.takeon);
        });

        takeoffBtn.onClick.AddListener(delegate {
            SendEvent(BadgeTipsEventType.takeoff);
        });

        upBtn.onClick.AddListener(delegate {
            // Only acts when a next level exists. Show is rerun afterwards so the text reflects
            // the new level.
            if (vo != null && vo.next != null) {
                Singleton<BadgeModel>.Instance.BadgeLevelUp(vo);
                Show(vo, menuType);
            }
        });

        resetBtn.onClick.AddListener(delegate {
            // Reset is offered only above level 1. It runs when the alert's OK is pressed, and the
            // tips are refreshed afterwards.
            if (vo != null && vo.level > 1) {
                Alert.Instance.Event_OnClickOk += delegate {
                    Singleton<BadgeModel>.Instance.BadgeLevelReset(vo);
                    Show(vo, menuType);
                };
                Alert.Instance.Show("重置徽章需要消耗" + BadgeModel.reset_badge_price(vo.basic.quality) + "声望，确定要重置吗？", "确定", "取消");
            }
        });

        HideMenus();
    }

    void Start() {

    }

    void Update() {

    }

    void OnEnable() {
        
    }

    void OnDisable() {
        // Runs after SendEvent hides the popup as well, so callers must subscribe again before
        // each use.
        Event_OnClickMenu = null;
    }

    /// <summary>
    /// A null badge returns at once and leaves the previous display and state untouched.
    /// </summary>
    public void Show(BadgeVo vo,BadgeTipsMenu menuType = BadgeTipsMenu.normal) {
        if (vo == null) {
            return;
        }
        this.vo = vo;
        this.menuType = menuType;
        nameText.text = "<color='" + ColorUtil.BadgeColor(vo.basic.quality) + "'>" + vo.basic.name + "</color>";
        goodsPic.sprite = Resources.Load("Home/Badge/" + vo.id, typeof(Sprite)) as Sprite;

        // The effect color index is the quality offset by 2, so quality 3 gives color 5.
        UI_Effect.SetColor(vo.basic.quality + 2);

        string str = "";
        str += "等级：" + vo.level + "级";
        // Flat bonuses are listed only when positive; zero and negative values are left out.
        if (vo.hp_lim > 0) {
            str += "<color='#28ff28'>\n生命  +" + vo.hp_lim + "</color>";
        }
        if (vo.strength > 0) {
            str += "<color='#28ff28'>\n力量  +" + vo.strength + "</color>";
        }
        if (vo.armor > 0) {
            str += "<color='#28ff28'>\n护甲  +" + vo.armor + "</color>";
        }
        if (vo.magic > 0) {
            str += "<color='#28ff28'>\n魔法  +" + vo.magic + "</color>";
        }
        if (vo.resist > 0) {
            str += "<color='#28ff28'>\n抗性  +" + vo.resist + "</color>";
        }
        if (vo.agility > 0) {
            str += "<color='#28ff28'>\n敏捷  +" + vo.agility + "</color>";
        }
        if (vo.patk > 0) {
            str += "<color='#28ff28'>\n物理攻击  +" + vo.patk + "</color>";
        }
        if (vo.pdef > 0) {
            str += "<color='#28ff28'>\n物理防御  +" + vo.pdef + "</color>";
        }
        if (vo.matk > 0) {
            str += "<color='#28ff28'>\n魔法攻击  +" + vo.matk + "</color>";
        }
        if (vo.mdef > 0) {
            str += "<color='#28ff28'>\n魔法防御  +" + vo.mdef + "</color>";
        }
        // Percentage bonuses are stored as fractions, so 0.125 is shown as "12.5%".
        if (vo.po_hp_lim > 0) {
            str += "<color='#28ff28'>\n生命  +" + (vo.po_hp_lim * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_strength > 0) {
            str += "<color='#28ff28'>\n力量  +" + (vo.po_strength * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_armor > 0) {
            str += "<color='#28ff28'>\n护甲  +" + (vo.po_armor * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_magic > 0) {
            str += "<color='#28ff28'>\n魔法  +" + (vo.po_magic * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_resist > 0) {
            str += "<color='#28ff28'>\n抗性  +" + (vo.po_resist * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_agility > 0) {
            str += "<color='#28ff28'>\n敏捷  +" + (vo.po_agility * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_patk > 0) {
            str += "<color='#28ff28'>\n物理攻击  +" + (vo.po_patk * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_pdef > 0) {
            str += "<color='#28ff28'>\n物理防御  +" + (vo.po_pdef * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_matk > 0) {
            str += "<color='#28ff28'>\n魔法攻击  +" + (vo.po_matk * 100).ToString("0.0") + "%</color>";
        }
        if (vo.po_mdef > 0) {
            str += "<color='#28ff28'>\n魔法防御  +" + (vo.po_mdef * 100).ToString("0.0") + "%</color>";
        }
        // A positive userid names the hero who has the badge.
        if (vo.userid > 0) {
            str += "<color='#ffff00'>\n使用者：" + Singleton<HeroModel>.Instance.GetHeroName(vo.userid) + "</color>";
        }

        // Upgrade and reset costs appear only in the view and equip modes.
        if (vo.next != null && UpTip()) {
            str = str + "<color='#FFFFFF'>\n\n升级需要" + vo.next.stuffnum + "个徽章碎片</color>";
        }

        if (vo.level > 1 && UpTip()) {
            str += "<color='#6CF3F1'>\n\n重置徽章至1级，获得" + vo.allStuffnum + "个徽章碎片</color>";
            str += "<color='#6CF3F1'>\n重置徽章需要" + BadgeModel.reset_badge_price(vo.basic.quality) + "声望</color>";
        }

        msg.text = str;

        // Brings the popup in front of its siblings before it is activated.
        transform.SetAsLastSibling();
        gameObject.SetActive(true);
        // All menu buttons are hidden first, then the switch turns on those for the mode. The
        // normal mode shows none of them, and the cancel button is never hidden here.
        HideMenus();

        switch (menuType) {
            case BadgeTipsMenu.view:
                upBtn.gameObject.SetActive(true);
                resetBtn.gameObject.SetActive(true);
                break;
            case BadgeTipsMenu.equip:
                takeoffBtn.gameObject.SetActive(true);
                upBtn.gameObject.SetActive(true);
                resetBtn.gameObject.SetActive(true);
                break;
            case BadgeTipsMenu.takeon:
                takeonBtn.gameObject.SetActive(true);
                break;
        }

        if (TipsContainer != null) {
            // Forces a layout pass so that TipsContent's size reflects the new text before it is
            // measured.
            Canvas.ForceUpdateCanvases();
            Vector2 size = TipsContent.sizeDelta;
            // The height is the content height plus 350, but content taller than 956 sets a fixed
            // 1254. For example, content of 400 gives 750, and content of 1000 gives 1254. The
            // width is always 536.
            if (size.y > 956) {
                TipsContainer.sizeDelta = new Vector2(536, 1254);
            }
            else {
                TipsContainer.sizeDelta = new Vector2(536, size.y + 350);
            }
        }
    }

    /// <summary>
    /// Returns true only for the view and equip modes, the same modes that enable the up and reset
    /// buttons.
    /// </summary>
    bool UpTip() {
        if (menuType == BadgeTipsMenu.view || menuType == BadgeTipsMenu.equip) {
            return true;
        }
        return false;
    }

    void SendEvent(BadgeTipsEventType e) {
        // Passes the stored badge along. Hiding the popup afterwards triggers OnDisable, which
        // clears all subscribers.
        if (Event_OnClickMenu != null) {
            Event_OnClickMenu(e, vo);
        }
        this.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// The cancel button is left untouched and stays visible.
    /// </summary>
    void HideMenus() {
        takeonBtn.gameObject.SetActive(false);
        takeoffBtn.gameObject.SetActive(false);
        upBtn.gameObject.SetActive(false);
        resetBtn.gameObject.SetActive(false);
    }
}
