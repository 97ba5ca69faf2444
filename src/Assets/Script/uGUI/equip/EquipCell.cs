/*
 * Draws one equipment slot: icon, quality frame, strengthen or level label, aptitude stars,
 * dragon-soul or lock badge, enchant mark and up to three gem holes. SetData stores the GoodsVo
 * and either clears the slot or renders it through UpdateView. While enabled, the cell listens to
 * BagModel's equip-change event and redraws when the changed item equals its own. OnClick opens
 * the equipment tips when data is present and then raises Event_OnClick with this cell.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

public class EquipCell : MonoBehaviour
{
    public GOODS_TYPE type;

    /// <summary>
    /// Passed to TipsManager.equipTips.Show when the cell is clicked.
    /// </summary>
    public EquipTipsMenu menuType = EquipTipsMenu.none;

    private GoodsVo vo;

    public Text bgText;
    public Image goodsPic;

    public Image goodsColorPic;
    public Image addPic;

    public bool showAddPic;      //是否显示装备添加前的底图


    public Image LockPic;
    public Image DragonPic;
    public Image starPic;
    public Text starNum;

    public Text levelNum;

    public Image magicPic;

    public GameObject holesPanel; //装备上孔的父对象
    public Image hole1;
    public Image hole2;
    public Image hole3;

    public Image gem1;
    public Image gem2;
    public Image gem3;


    public GameObject strenContainer;
    public Text strenTxt;

    public int EquipIndex = 1;      //1,装备；2拿，双击会出现箭头；0非装备[不做处理，btn不可点，top都是影藏]

    public event EventType<EquipCell> Event_OnClick;

    /// <summary>
    /// Puts a new slot into its empty look before any SetData call.
    /// </summary>
    void Awake()
    {
        if (vo == null)
        {
            CleanContent();
        }
    }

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
        // Subscribing only while enabled keeps hidden cells from redrawing. An item changed while
        // the cell is disabled is not redrawn until SetData or UpdateView runs again.
        Singleton<BagModel>.Instance.Event_EquipChange += EquipChange;
    }


    void OnDisable()
    {
        Singleton<BagModel>.Instance.Event_EquipChange -= EquipChange;

    }

    void OnDestroy()
    {
        Event_OnClick = null;
        vo = null;
    }

    //装备改变时
    private void EquipChange(GoodsVo data)
    {
        // Only a changed item equal (==) to the one this cell holds triggers a redraw.
        if (vo == data)
        {
            UpdateView();
        }
    }

    //清除显示
    private void CleanContent()
    {
        // An empty slot shows the add placeholder only when showAddPic is set, and it shows the
        // background text instead of the icon.
        addPic.gameObject.SetActive(showAddPic);

        goodsPic.gameObject.SetActive(false);
        goodsColorPic.gameObject.SetActive(false);

        LockPic.gameObject.SetActive(false);
        DragonPic.gameObject.SetActive(false);
        starPic.gameObject.SetActive(false);
        magicPic.gameObject.SetActive(false);

        holesPanel.SetActive(false);

        bgText.gameObject.SetActive(true);

        levelNum.text = "";
        strenContainer.SetActive(false);
    }

    //更新显示
    public void UpdateView()
    {
        // A null vo leaves the current visuals untouched. SetData is the path that clears an empty
        // slot.
        if (vo != null)
        {

            // A strengthen value replaces the level label: stren 5 shows +5 with an empty level,
            // while stren 0 falls through to the level.
            if (vo.stren > 0)
            {
                strenTxt.text = "+" + vo.stren;
                strenContainer.SetActive(true);
                levelNum.text = "";
            }
            else
            {
                strenContainer.SetActive(false);

                // StepNumStyle 1 formats the level through NumberUtil.RomanNumber. Any other value
                // prints plain digits.
                if (GameSetting.StepNumStyle == 1)
                {
                    levelNum.text = NumberUtil.RomanNumber(vo.basicData.level);
                }
                else
                {
                    levelNum.text = vo.basicData.level.ToString();
                }
            }

            

            // Sprites come from Resources paths. A missing asset yields a null sprite through the
            // as cast rather than an exception.
            goodsPic.sprite = Resources.Load("Goods/" + vo.basicData.icon, typeof(Sprite)) as Sprite;

            if (vo.aptitude > 0)
            {
                starNum.text = vo.aptitude.ToString();
                starPic.gameObject.SetActive(true);
            }
            else
            {
                starPic.gameObject.SetActive(false);
            }



            goodsPic.gameObject.SetActive(true);

            //龙魂，锁，星级
            if (vo.dragonSoul > 0)
            {
                LockPic.gameObject.SetActive(false);
                DragonPic.gameObject.SetActive(true);
                DragonPic.sprite = Resources.Load("Goods/" + vo.dragonSoul, typeof(Sprite)) as Sprite;
            }
            else
            {
                DragonPic.gameObject.SetActive(false);
                LockPic.gameObject.SetActive(vo.locked > 0);


            }

            //附魔
            if (vo.enchatList.Count > 0)
            {
                magicPic.gameObject.SetActive(true);
            }
            else
            {
                magicPic.gameObject.SetActive(false);
            }

            //宝石
            if (vo.holes > 0)
            {
                // All holes are hidden first, then the nested checks reveal them in order. With
                // holes 2, hole1 and hole2 show. Any count above 3 still shows only three.
                holesPanel.SetActive(true);

                hole1.gameObject.SetActive(false);
                hole2.gameObject.SetActive(false);
                hole3.gameObject.SetActive(false);

                if (vo.holes >= 1)
                {
                    // Each hole shows its gem image only when the gem id is positive, so an empty
                    // hole keeps just its frame.
                    LoadGemPic(gem1, vo.gem1);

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

            // The frame sprite is chosen by vo.color, and the background text is hidden once data
            // is drawn.
            goodsColorPic.sprite = Resources.Load("Bag/color_" + vo.color, typeof(Sprite)) as Sprite;
            goodsColorPic.gameObject.SetActive(true);

            bgText.gameObject.SetActive(false);

        }
    }

    private void LoadGemPic(Image gemPic,int gemid)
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
    /// <summary>
    /// 设置物品道具数据。
    /// </summary>
    /// <param name="data">Data.</param>
    public void SetData(GoodsVo data)
    {
        vo = data;
        if (vo == null)
        {
            CleanContent();
        }
        else
        {
            UpdateView();
        }

        // The add placeholder shows only for an empty slot with showAddPic set. A filled slot
        // always hides it.
        if (showAddPic && vo == null)
        {
            addPic.gameObject.SetActive(true);
        }
        else {
            addPic.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 取得物品道具数据
    /// </summary>
    /// <returns>The data.</returns>
    public GoodsVo GetData()
    {
        return vo;
    }



    public void OnClick()
    {
        if (vo != null)
        {
            TipsManager.equipTips.Show(vo, menuType);
        }

        // Fires for empty slots too, so listeners can handle clicks on blank slots even though no
        // tips open.
        if (Event_OnClick != null)
        {
            Event_OnClick(this);
        }
    }


}
