/*
 * Shows the innate skill text and the profession name and description for a hero. OpenView stores
 * both values, fills the two texts and activates the panel. Closing the panel advances step 3 of
 * the hero equipment guide when that guide is running.
 */
using UnityEngine;
using UnityEngine.UI;

public class InbornSkillView : MonoBehaviour
{
    private SkillVo vo;
    private HERO_PROF prof;
    public Text inbornMsg;
    public Text profMsg;

    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }

    private void OnDisable()
    {
        GuideHelps(3);
    }

    private void OnDestroy()
    {
        vo = null;
    }

    /// <summary>
    /// With no skill set, both texts are cleared, including the profession text.
    /// </summary>
    private void UpdateView()
    {
        if (vo != null)
        {
            inbornMsg.text = vo.name + "\n" + vo.describe;
            profMsg.text = "职业：" + HeroModel.ProfName(prof) + "\n" + HeroModel.ProfEx(prof);
        }
        else
        {
            inbornMsg.text = "";
            profMsg.text = "";
        }
    }

    public void OpenView(HERO_PROF prof,SkillVo data)
    {
        this.prof = prof;
        this.vo = data;
        UpdateView();
        gameObject.SetActive(true);
    }

    public SkillVo GetData()
    {
        return vo;
    }

    private void GuideHelps(int step)
    {
        if (!Singleton<StoryModel>.Instance.IsGuiding(GUIDE_TYPE.heroEquipGuide)) return;
        Singleton<StoryModel>.Instance.FinishStep(step);
    }
}
