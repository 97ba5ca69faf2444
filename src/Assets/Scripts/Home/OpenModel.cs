/*
 * Holds feature unlock flags and notifies views. BossWin maps a cleared scene id to flags, and a
 * SceneModel subscription made in the constructor sets bigBoxIsOpen. Both BossWin and OnLoaded end
 * by raising Event_DataInit so listeners reread every flag.
 */
using UnityEngine;

/// <summary>
/// 功能开启 击败场景BOSS或完成任务后开启
/// </summary>
public class OpenModel : Singleton<OpenModel>
{
    public event EventType Event_DataInit;
    public event EventType<OPEN_TYPE> Event_OpenModel;
    public bool artifactIsOpen;
    public bool badgeIsOpen;
    public bool bigBoxIsOpen;
    public bool magicIsOpen;
    public bool marketIsOpen;
    public bool pkIsOpen;
    public bool towerIsOpen;
    //无尽深渊达到10层后开启水晶秘境
    public bool crysIsOpen { get { return towerIsOpen && Singleton<TowerBossModel>.Instance.towerLevel > 10; } }

    public OpenModel()
    {
        Singleton<SceneModel>.Instance.Event_SceneDataChange += SceneChange;
    }

    //“远古秘境”开启离线挂机后解锁高级徽章宝箱
    void SceneChange(SceneVo vo)
    {
        if (vo != null && vo.id == 108 && vo.state == 3) bigBoxIsOpen = true;
    }

    public static string GetName(OPEN_TYPE type)
    {
        switch (type)
        {
            case OPEN_TYPE.badge:
                return "徽章";
        }
        return "";
    }

    public void Init()
    {
        if (Event_DataInit != null) Event_DataInit();
    }

    public void OnLoaded()
    {
        Init();
    }

    public void Open(OPEN_TYPE type)
    {
        switch (type)
        {
            case OPEN_TYPE.badge:
                // A repeated badge unlock returns here, so its message and Event_OpenModel fire
                // once.
                if (badgeIsOpen) return;
                badgeIsOpen = true;
                break;
        }
        MessageModel.Show("开启新功能：" + GetName(type));
        if (Event_OpenModel != null) Event_OpenModel(type);
    }

    //击败场景BOSS开启功能
    public void BossWin(int sceneId)
    {
        switch (sceneId)
        {
            case 102: magicIsOpen = true; break;
            case 103: artifactIsOpen = true; break;
            // Only this case goes through Open and announces itself; the other cases set their
            // flags silently.
            case 104: Open(OPEN_TYPE.badge); break;
            case 105: towerIsOpen = true; break;
            case 106: pkIsOpen = true; marketIsOpen = true; break;
        }
        Init();
    }
}
