/*
 * Holds the player's unlocked scenes and the boss triggers tied to them, and raises events when
 * they change. AddScene and AddSceneState unlock a scene through AddData. AddData skips ids
 * missing from Data_Scene or already in list, marks the new SceneVo as new, and registers any boss
 * row for it in bsList. KillMonster, IsBossCome and InToBossScene then work on bsList: a kill that
 * matches a boss row arms it, the scene then reports the boss as present, and entering builds the
 * boss scene and disarms the row. BossSceneReback maps a boss scene id back to the unlocked scene
 * that leads to it.
 */
using System.Collections.Generic;

public class SceneModel : Singleton<SceneModel>
{
    public List<SceneVo> list = new List<SceneVo>();
    public List<SceneBossVo> bsList = new List<SceneBossVo>();
    public event EventType Event_DataChange;
    public event EventType Event_OpenNewScene;
    public event EventType<SceneVo> Event_SceneDataChange;
    void Dispatch(EventType handler)
    {
        if (null != handler) handler();
    }
    void Dispatch(EventType<SceneVo> handler, SceneVo vo)
    {
        if (null != handler) handler(vo);
    }

    //取场景列表数据
    public void SetList(List<SceneVo> list)
    {
        // Replaces the list reference as a whole; bsList is set separately through SetBsList.
        this.list = list;
        Dispatch(Event_DataChange);
    }
    public void SetBsList(List<SceneBossVo> list)
    {
        // Unlike SetList, this raises no event.
        this.bsList = list;
    }

    void AddData(int id)
    {
        SceneBasic data = Singleton<Data_Scene>.Instance.Get(id);
        if (data == null)
            return;
        foreach (SceneVo vo in list)
        {
            if (vo.id == id)
                return;
        }
        // The new scene starts with state 1, the SceneVo default.
        SceneVo svo = new SceneVo(id);
        svo.isNew = true;
        list.Add(svo);
        // Boss rows are added only for scenes that are newly added here, so a scene already in
        // list never gets a second row through this path.
        AddBossScene(id);
        // Scene 101 is added without the open-new-scene event; every other new id raises it.
        if (id != 101)
            Dispatch(Event_OpenNewScene);
    }
    public void AddBossScene(int id)
    {
        SceneBossBasic data = Singleton<Data_SceneBoss>.Instance.Get(id);
        if (data == null)
            return;

        bsList.Add(new SceneBossVo(data));
    }
    public void AddScene(int id)
    {
        // Event_DataChange fires even when AddData added nothing.
        AddData(id);
        Dispatch(Event_DataChange);
    }
    public int CheckSceneState(int id)
    {
        foreach (SceneVo vo in list)
        {
            if (vo.id == id)
                return vo.state;
        }
        // A scene that is not in list reports state 0.
        return 0;
    }
    //多个场景状态发生改变
    public void AddSceneState(SceneStateVo ssvo)
    {
        if (null != ssvo)
        {
            AddData(ssvo.id); //如果没有场景数据，则添加
            //根据场景ID获取数据
            SceneVo vo = GetData(ssvo.id);
            // States only rise: an update with an equal or lower state leaves vo unchanged, though
            // the event below still fires. If the id is not in Data_Scene, vo is null and the
            // event is raised with null.
            if (null != vo && vo.state < ssvo.state)
            {
                vo.state = ssvo.state;
                // AutoModel is notified only on the update that raises the state to exactly 3.
                if (vo.state == 3) //离线挂机状态
                {
                    Singleton<AutoModel>.Instance.AddData(vo.id); //通知离线模块开启战报挂机
                }
            }
            Dispatch(Event_SceneDataChange, vo);
        }
    }
    //根据ID取数据
    public SceneVo GetData(int id)
    {
        foreach (SceneVo vo in list)
        {
            if (vo.id == id)
                return vo;
        }
        return null;
    }
    //击杀了BOSS，当前场景的远程传人可使用
    public void KillMonster(int sid, int monid)
    {
        // Every matching row is armed and each one shows its own message; a row that is already
        // armed is matched and announced again.
        foreach (SceneBossVo bsvo in bsList)
        {
            if (bsvo.Check(sid, monid))
            {
                MessageModel.SystemShow("BOSS已出现");
            }
        }
    }
    //场景中的BOSS是否已经出来
    public bool IsBossCome(int sid)
    {
        foreach (SceneBossVo bsvo in bsList)
        {
            // Only the first row for the scene counts.
            if (bsvo.basic.sid == sid)
                return bsvo.boss;
        }
        return false;
    }
    //进入BOSS场景
    public void InToBossScene(int sid)
    {
        foreach (SceneBossVo bsvo in bsList)
        {
            if (bsvo.basic.sid == sid)
            {
                // Entering uses up the trigger: boss is cleared before the boss scene is built
                // with state 2, so a second call does nothing until another kill arms the row.
                // Only the first row for sid is looked at, armed or not.
                if (bsvo.boss)
                {
                    bsvo.boss = false;
                    SceneVo vo = new SceneVo(bsvo.basic.bossSceneId, 2);
                    Singleton<AdventureModel>.Instance.IntoScene(vo);
                }
                return;
            }
        }
    }
    //回退，BOSS场景退回进入BOSS场景传送之前的场景
    public SceneVo BossSceneReback(int bossSceneId)
    {
        foreach(SceneBossVo bsvo in bsList)
        {
            if (bsvo.basic.bossSceneId == bossSceneId)
            {
                // Returns null when the source scene is not in list.
                return GetData(bsvo.basic.sid);
            }
        }
        return null;
    }
}
