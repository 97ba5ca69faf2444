/*
 * Shows the end-of-battle panel. OpenView fills reward cells into awardBox, picks the win or
 * defeat visuals from the result and, for a positive autoCloseTime, starts a countdown that Update
 * ticks each frame until it confirms by itself. ShowSkill adds skill cells to the same container.
 * OnClickOk raises Event_ClickOk and then calls Dispose, which drops all handlers, hides the panel
 * and destroys every spawned cell, so listeners must subscribe again for each opening.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BattleEnd : MonoBehaviour
{
    public event EventType Event_ClickOk;


    private List<MaterialVo> awardData;





    public GameObject winAction;
    public GameObject defeatedAction;
    public GameObject awardBox;
    public Text btnText;

    public Text overTimeTip;

    private List<Cell> awardList = new List<Cell>();

    private List<SkillCell> skillList = new List<SkillCell>();

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// isAuto gates the countdown in Update, and count holds the remaining seconds.
    /// </summary>
    bool isAuto ;
    float count;
    // Update is called once per frame
    void Update()
    {
        if (isAuto)
        {
            count -= Time.deltaTime;

            // Rounding up keeps the label at the start value during the first second: with
            // autoCloseTime 3, a count of 2.4 shows 3, and a count just below zero shows 0 on the
            // frame that confirms.
            btnText.text = "继续(" + Mathf.CeilToInt(count) + ")";

            if (count <= 0)
            {
                // Cleared before OnClickOk so later frames cannot fire the confirm a second time.
                isAuto = false;
                OnClickOk();
            }
        }
    }

    private void ClearItem()
    {
        foreach (Cell cell in awardList)
        {
            Destroy(cell.gameObject);
        }
        awardList.Clear();
    }


    private void ClearSkillItem()
    {
        foreach (SkillCell sc in skillList)
        {
            Destroy(sc.gameObject);
        }
        skillList.Clear();
    }

    private Cell CreateCell()
    {
        GameObject resPrefab = Singleton<ResourceManager>.Instance.Load(ResourceType.Bag, "Cell", awardBox);

        Cell cell = resPrefab.transform.GetComponent<Cell>();

        return cell;
    }


    public void OpenView(BATTLE_RESULT type, List<MaterialVo> awards,  int autoCloseTime=0)
    {
        awardData = awards;
        // Old reward cells are destroyed first so reopening does not stack rewards. Skill cells
        // are left for ShowSkill to replace.
        ClearItem();
        if (awardData != null)
        {
            foreach (MaterialVo extra in awardData)
            {
                Cell cell = CreateCell();
                cell.SetData(extra);
                awardList.Add(cell);
            }
        }



        transform.DOMoveZ(0.1f, 3);

        if (autoCloseTime > 0)
        {
            count = autoCloseTime;
            isAuto = true;
        }
        else {
            isAuto = false;
            btnText.text = "继续";
        }

        gameObject.SetActive(true);

        // a_win and box share the win visuals. overtime shows defeat plus the overtime tip, which
        // stays on until Dispose hides it. Any other result shows plain defeat.
        if (type == BATTLE_RESULT.a_win)
        {
            winAction.SetActive(true);
            defeatedAction.SetActive(false);
        }
        else if (type == BATTLE_RESULT.overtime)
        {
            winAction.SetActive(false);
            defeatedAction.SetActive(true);
            overTimeTip.gameObject.SetActive(true);
        }
        else if (type == BATTLE_RESULT.box)
        {
            winAction.SetActive(true);
            defeatedAction.SetActive(false);
        }
        else
        {
            winAction.SetActive(false);
            defeatedAction.SetActive(true);
        }
    }


    public void ShowSkill(List<int> ids)
    {
        ClearSkillItem();


        // Ids with no entry in Data_Skill are skipped, so fewer cells than ids may appear.
        if (ids != null && ids.Count > 0)
        {
            foreach (int id in ids)
            {
                SkillVo sv = Singleton<Data_Skill>.Instance.Get(id);

                if (sv != null)
                {
                    SkillCell cell = CreateSkillCell();
                    cell.SetData(sv);
                    skillList.Add(cell);
                }
            }
        }
    }

     

    private SkillCell CreateSkillCell()
    {
        GameObject resPrefab = Singleton<ResourceManager>.Instance.Load(ResourceType.Skill, "SkillCell", awardBox);

        SkillCell cell = resPrefab.transform.GetComponent<SkillCell>();

        return cell;
    }


    public void Dispose()
    {
        // OnClickOk invokes the handlers before calling this, so they run once before being
        // cleared.
        Event_ClickOk = null;
        gameObject.SetActive(false);
        overTimeTip.gameObject.SetActive(false);
        ClearItem();
        ClearSkillItem();
    }

    public void OnClickOk()
    {
        if (Event_ClickOk != null)
        {
            Event_ClickOk();
        }
        Dispose();
    }
}
