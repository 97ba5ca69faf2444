/*
 * Shows the hero's current honour-level stats next to those of the next level, with the material
 * cost for the next level. SetData only stores the hero. The view is drawn in OnEnable and again
 * after each upgrade, so SetData must be called before the view is activated.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpHonourView : MonoBehaviour
{
    HeroVo vo;

    public CellShow cell;
    public Text msgText;
    public Text nextText;
    public Button btn;
    public Text numText;

    // Use this for initialization
    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnEnable()
    {
        UpdateView();
    }
    private void OnDisable()
    {
    }
    private void OnDestroy()
    {
    }

    public void SetData(HeroVo data)
    {
        vo = data;
    }

    private void UpdateView()
    {
        if (vo != null)
        {
            //当前
            string msg = "";
            msg += "<color='#ffff00'>★星耀" + vo.honourBasic.honour + "★</color>\n";
            msg += "生命 " + vo.honourBasic.hp_lim + "\n";
            msg += "力量 " + vo.honourBasic.strength + "\n";
            msg += "护甲 " + vo.honourBasic.armor + "\n";
            msg += "魔法 " + vo.honourBasic.magic + "\n";
            msg += "抗性 " + vo.honourBasic.resist + "\n";
            msgText.text = msg;


            //下一级
            HeroHonourBasic nextHonourBasic = Singleton<Data_HeroHonour>.Instance.Get(vo.honourBasic.honour + 1);
            if (nextHonourBasic != null)
            {
                int stuffId = Singleton<Data_HeroHonour>.Instance.GetStuff(vo.basic.id);
                cell.SetData(new MaterialVo(stuffId, 1));
                int material = Singleton<BagModel>.Instance.materialBag.GetMaterialCount(stuffId);
                int f = nextHonourBasic.honourExp;
                int state = 1;

                // The colour state is 1 when the owned material covers the cost and 5 when it does
                // not. ColorUtil turns that state into the colour of the count text.
                if(material < f) {
                    state = 5;
                }

                string s1="";
                // The owned count is left out once it is more than ten times the cost. With a cost
                // of 20, owning 5 shows "5/20", while owning 250 shows just "20".
                if(material>f*10)
                {
                    s1="";
                }else
                {
                    s1=material.ToString()+"/";
                }
                numText.text = "<color=" + ColorUtil.GetColorStr(state) + ">" + s1 + f + "</color>";

                msg = "";
                msg += "<color='#ffff00'>★星耀" + nextHonourBasic.honour + "★</color>\n";
                msg += "生命 " + nextHonourBasic.hp_lim + "\n";
                msg += "力量 " + nextHonourBasic.strength + "\n";
                msg += "护甲 " + nextHonourBasic.armor + "\n";
                msg += "魔法 " + nextHonourBasic.magic + "\n";
                msg += "抗性 " + nextHonourBasic.resist + "\n";
                nextText.text = msg;
                btn.gameObject.SetActive(true);
            }
            else
            {
                nextText.text = "星耀等级已达上限";
                btn.gameObject.SetActive(false);
            } 
        }
    }

    private void CloseView()
    {
        gameObject.SetActive(false);
    }


    /// <summary>
    /// The view is redrawn after UpHonour, so the displayed level, stats and cost follow the new
    /// honour value.
    /// </summary>
    public void OnUpLevel()
    {
        if (vo != null)
        {
            vo.UpHonour();
            UpdateView();
        }
    }
}
