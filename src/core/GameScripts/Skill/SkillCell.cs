/*
 * Shows one skill slot. A skill icon appears when a SkillVo is held, an add marker appears when
 * the slot is empty and the state is not 2, and a lock marker appears for any nonzero state.
 * Clicking opens the shared skill tips for the held skill with this cell's menu type, then raises
 * Event_OnClick so the owner can react.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillCell : MonoBehaviour {

    public SkillTipsMenu menuType;
    public event EventType<SkillCell> Event_OnClick;
    SkillVo vo;
    public Image pic;
    public Image addpic;
    public Image lockpic;
    /// <summary>
    /// Zero hides the lock marker and any other value shows it; value 2 also keeps the add marker
    /// hidden in SetData.
    /// </summary>
    public int myState = 0;
    public int index;

    void Start () {
        UpdateView();
    }
	
	void Update () {
	}

    void OnDestroy()
    {
        Event_OnClick = null;
        vo = null;
    }

    public void UpdateView()
    {
        if (pic != null)
        {
            if (vo != null)
            {
                pic.sprite = Resources.Load("Skill/Icon/" + vo.icon, typeof(Sprite)) as Sprite;
                pic.gameObject.SetActive(true);
            }
            else { pic.gameObject.SetActive(false); }
        }
    }

    public void SetState(int value)
    {
        if (value == 0) { lockpic.gameObject.SetActive(false); }
        else { lockpic.gameObject.SetActive(true); }
        myState = value;
    }

    public int GetState()
    {
        return myState;
    }

    /// <summary>
    /// 设置技能数据
    /// </summary>
    public void SetData(SkillVo data)
    {
        // This is a reference comparison, so passing the same SkillVo again skips reloading the
        // icon, but the add marker below is still refreshed.
        if (vo != data)
        {
            vo = data;
            UpdateView();
        }
        if (myState == 2 || data != null) { addpic.gameObject.SetActive(false); }
        else { addpic.gameObject.SetActive(true); }
    }

    public SkillVo GetData()
    {
        return vo;
    }

    public void OnClick()
    {
        if (vo != null)
        {
            TipsManager.skillTips.Show(vo, menuType);
        }
        if (Event_OnClick != null) { Event_OnClick(this); }
    }
}
