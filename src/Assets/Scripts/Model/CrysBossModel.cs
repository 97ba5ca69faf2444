/*
 * Tracks a boss-challenge floor counter and runs one fight per floor. StartChallenge loads the
 * floor's monster group into a fixed scene and hands it to AdventureModel. InitMonsterData scales
 * a spawned unit's stats by the floor. BattleWin advances the floor, reports it to TaskModel and
 * raises Event_DataChange. crysLevel is the only progress state; it starts at 1, and once it
 * passes MAX_LEVEL the challenge refuses to start. Monster groups are taken from sceneMonsterIds
 * by floor.
 */
using UnityEngine;

public class CrysBossModel : Singleton<CrysBossModel>
{
    public SceneVo crysScene;

    public event EventType Event_DataChange;

    public int crysLevel = 1;//BOSS来的时候对应的场景层数

    static public int[] sceneMonsterIds = {15001,15002,15003,15004,15005,15006};  //每个场景层数用到的怪物组的对应id
    public const int SCENE_ID = 500;//无尽Boss区传送门的场景id
    public const float HARD = 1.5f;//BOSS属性整体相乘系数，以后视情况调整
    public const int MAX_LEVEL = 6;//最高层数
    public CrysBossModel()
    {
        crysScene = new SceneVo(SCENE_ID);
    }
    void Dispatch(EventType handler)
    {
        if (null != handler) handler();
    }
    int SceneMonsterTeamId()
    {
        // Maps the floor to an array slot with wraparound: crysLevel 1 gives index 0 and crysLevel
        // 6 gives index 5; past six floors the ids would repeat.
        int index = (crysLevel - 1) % sceneMonsterIds.Length;
        return sceneMonsterIds[index];
    }
    //载入挑战场景
    public void StartChallenge()
    {
        // Floors run from 1 to MAX_LEVEL inclusive; after the sixth win crysLevel is 7, and every
        // later call only shows the alert.
        if (crysLevel > CrysBossModel.MAX_LEVEL)
        {
            Alert.Instance.Show("水晶BOSS已经全部被击杀！明天再来挑战吧。", "确定", null);
            return;
        }
        if (null != crysScene)
        {
            //把当层怪物组载入场景资源中
            int smid = SceneMonsterTeamId();
            SceneMonster sm = Singleton<Data_SceneMonster>.Instance.Get(smid);
            // Replaces the scene's monster list with this floor's single group, so encounter index
            // 0 is the only slot and it draws from this group.
            crysScene.monList = new SceneMonster[1] { sm };
            Singleton<AdventureModel>.Instance.IntoScene(crysScene);
            //载入庇护所场景
            Singleton<AdventureModel>.Instance.ClickGotoScene();
        }
        // Reports the current floor to TaskModel whether or not the scene was entered.
        Singleton<TaskModel>.Instance.MapLevel(CrysBossModel.SCENE_ID, crysLevel);
    }
    public BattleUnit InitMonsterData(BattleUnit unit)
    {
        // Stats grow by HARD for each floor past the first: floor 1 gives scale 1 and floor 3
        // gives 1.5^2 = 2.25, so a patk of 100 becomes 225.
        float scale = Mathf.Pow(CrysBossModel.HARD, crysLevel - 1);
        unit.basicAtt.patk = Mathf.RoundToInt(unit.basicAtt.patk * scale);
        unit.basicAtt.matk = Mathf.RoundToInt(unit.basicAtt.matk * scale);
        unit.basicAtt.pdef = Mathf.RoundToInt(unit.basicAtt.pdef * scale);
        unit.basicAtt.mdef = Mathf.RoundToInt(unit.basicAtt.mdef * scale);
        unit.basicAtt.hp_lim = Mathf.RoundToInt(unit.basicAtt.hp_lim * scale);
        // Calculate runs after the base values change, and hp is then set to the derived hp_lim so
        // the boss starts at full health.
        unit.Calculate();
        unit.hp = unit.hp_lim;
        return unit;
    }
    public void BattleWin()
    {
        // The floor advances before it is reported, so TaskModel sees the floor that is now open.
        crysLevel++;
        Singleton<TaskModel>.Instance.MapLevel(CrysBossModel.SCENE_ID, crysLevel);
        Dispatch(Event_DataChange);
    }
}
