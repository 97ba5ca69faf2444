/*
 * Shows one material's icon and a name-and-count label as a list cell. Child objects named Pic and
 * Text are looked up in Start. UpdateView waits for both of them and for data, so SetData before
 * Start only stores the material and Start then draws it.
 */
using UnityEngine;
using UnityEngine.UI;

public class StuffCell : MonoBehaviour, ICellList
{

    private MaterialVo mvo;


    private Image goodsPic;

    private Text goodsNum;

    // Use this for initialization
    void Start()
    {
        goodsPic = transform.Find("Pic").GetComponent<Image>();
        goodsNum = transform.Find("Text").GetComponent<Text>();

        UpdateView();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void UpdateView()
    {
        if (goodsPic != null && goodsNum != null && mvo != null)
        {
            goodsPic.sprite = Resources.Load("Goods/" + mvo.basic.icon, typeof(Sprite)) as Sprite;

            // The label is the name, a line break, then the count: a material with num 12 shows
            // its name above a line ending in 12.
            goodsNum.text = mvo.basic.name + "\n数量：" + mvo.num;

            gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 设置物品道具数据。
    /// </summary>
    /// <param name="vo">Data.</param>
    public void SetData(MaterialVo vo)
    {
        mvo = vo;
        if (mvo == null)
        {
            // Null data hides the cell instead of clearing its visuals.
            gameObject.SetActive(false);
            return;
        }
        UpdateView();
    }

    

    /// <summary>
    /// 取得物品道具数据
    /// </summary>
    /// <returns>The data.</returns>
    public MaterialVo GetData()
    {
        return mvo;
    }

    public void OnClick()
    {

        if (mvo != null)
        {

            TipsManager.materialTips.Show(mvo);
        }
    }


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
            // Changes visibility only. Unlike ShowStuff, the material is kept, so clicks still
            // open tips once the cell is shown again.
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
