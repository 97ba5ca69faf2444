/*
 * Lists the talents of one hero. It builds one TalentViewItem per TalentVo through a CellList, and
 * items whose unlock level the hero has not reached are marked locked. Clicking an item levels up
 * that talent, and reset is confirmed through an Alert. Each change is followed by a full rebuild
 * of the list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TalentView : MonoBehaviour
{
    Talent data;
    CellList<TalentViewItem> cellList = new CellList<TalentViewItem>(ResourceType.Forge, "TalentViewItem");

    public GameObject grid1;
    public Text talentPoint;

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

    void OnEnable()
    {
        UpdateView();
    }
    void OnDisable()
    {

    }
    void OnDestroy()
    {
        cellList.Dispose();
    }

    public void OpenView(Talent data)
    {
        this.data = data;
        UpdateView();
    }

    private void UpdateView()
    {
        // The list is cleared before the null check, so a talent set without a list shows no
        // items. The point text and activation are skipped in that case.
        List<TalentVo> list = data.list;
        cellList.Clear();
        if (list == null)
        {
            return;
        }
        int level = Singleton<HeroModel>.Instance.GetHero(data.id).level;
        int i = 0;
        foreach (TalentVo vo in list)
        {
            // The unlock level cycles through Talent.OpenLevel by position. When there are more
            // talents than entries, the i-th talent uses entry i % Length.
            int k = Talent.OpenLevel[(i++) % Talent.OpenLevel.Length];
            TalentViewItem item = cellList.CreateItem(grid1);
            item.SetData(vo);
            if (level >= k)
            {
                item.SetOpenState(0);
            }
            else
            {
                item.SetOpenState(k);
            }
            item.Event_OnClick += OnUpLevel;
        }

        talentPoint.text = "天赋潜能 " + data.talentPoint;

        gameObject.SetActive(true);
    }


    private void CloseView()
    {
        gameObject.SetActive(false);
    }
    void OnUpLevel(TalentViewItem cell)
    {
        if (data != null)
        {
            data.TalentUpLevel(cell.GetData());
            UpdateView();
        }
    }

    public void OnClickReset()
    {
        if (data != null)
        {
            // The reset runs only after OK in the confirm dialog. If TalentReset fails, a message
            // is shown and the list is left as it was.
            Alert.Instance.Event_OnClickOk += delegate ()
            {
                if (!data.TalentReset())
                {
                    MessageModel.Show("失败，声望不足！");
                    return;
                }
                UpdateView();
            };
            Alert.Instance.Show("重置天赋需要花费" + Talent.RESET_PAY + "声望。确定要重置吗？", "确定", "取消");
        }
    }
}
