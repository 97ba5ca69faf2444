/*
 * Tracks tower progress in towerLevel, which starts at 1. StartChallenge loads the floor's monster
 * group into scene 400 and enters it. InitMonsterData scales the spawned unit by 1.03 for each
 * floor past the first. BattleWin pays WIN_GEMSTONE, advances the floor, reports it to TaskModel
 * and raises Event_DataChange. SkipChallenge grants four of material 202104 and counts as a win
 * without a fight.
 */
using UnityEngine;

public class TowerBossModel : Singleton<TowerBossModel>
{
    public SceneVo towerScene;

    public event EventType Event_DataChange;

    public int towerLevel = 1;//BOSS来的时候对应的场景层数
    static public int[] sceneMonsterIds = { 13001, 13002, 13003, 13004, 13005, 13006 };  //每个场景层数用到的怪物
    public const int SCENE_ID = 400;//无尽Boss区传送门的场景id
    public const int WIN_GEMSTONE = 5;//战斗胜利奖励
    public const float HARD = 1.03f;//BOSS属性整体相乘系数，以后视情况调整
    public const int MAX_LEVEL = 125;
    /// <summary>
    /// Static and writable, unlike MAX_LEVEL, so the cap can be changed at runtime and applies to
    /// every instance.
    /// </summary>
    public static int max_level = MAX_LEVEL;//最高层数

    public TowerBossModel()
    {
        towerScene = new SceneVo(SCENE_ID);
    }

    void Dispatch(EventType handler)
    {
        if (null != handler) handler();
    }

    int SceneMonsterTeamId()
    {
        // Floor 7 wraps back to index 0 (13001), so the six groups repeat every six floors.
        int index = (towerLevel - 1) % sceneMonsterIds.Length;
        return sceneMonsterIds[index];
    }

    //载入挑战场景
    public void StartChallenge()
    {
        // Because of >=, the last floor that can start is max_level - 1: with 125, floor 124 can
        // start but floor 125 cannot.
        if (towerLevel >= max_level)
        {
            Alert.Instance.Show("您已经挑战到极限层数了！", "确定", null);
            return;
        }
        if (null != towerScene)
        {
            //把当层怪物组载入场景资源中
            int smid = SceneMonsterTeamId();
            SceneMonster sm = Singleton<Data_SceneMonster>.Instance.Get(smid);
            towerScene.monList = new SceneMonster[1] { sm };
            Singleton<AdventureModel>.Instance.IntoScene(towerScene);
            //载入庇护所场景
            Singleton<AdventureModel>.Instance.ClickGotoScene();
        }
        Singleton<TaskModel>.Instance.MapLevel(TowerBossModel.SCENE_ID, towerLevel);
    }
    //跳过战斗
    public void SkipChallenge()
    {
        // Grants the material, then runs the full win path, including gemstones and the floor
        // advance.
        Singleton<BagModel>.Instance.materialBag.AddMaterial(202104, 4);
        BattleWin();
    }

    public BattleUnit InitMonsterData(BattleUnit unit)
    {
        // Scaling compounds per floor: floor 11 gives 1.03^10 ≈ 1.344, so an hp_lim of 1000
        // becomes 1344.
        float scale = Mathf.Pow(TowerBossModel.HARD, towerLevel - 1);
        unit.basicAtt.patk = Mathf.RoundToInt(unit.basicAtt.patk * scale);
        unit.basicAtt.matk = Mathf.RoundToInt(unit.basicAtt.matk * scale);
        unit.basicAtt.pdef = Mathf.RoundToInt(unit.basicAtt.pdef * scale);
        unit.basicAtt.mdef = Mathf.RoundToInt(unit.basicAtt.mdef * scale);
        unit.basicAtt.hp_lim = Mathf.RoundToInt(unit.basicAtt.hp_lim * scale);
        unit.Calculate();
        unit.hp = unit.hp_lim;
        return unit;
    }

    public void BattleWin()
    {
        Currency.AddGemstone(WIN_GEMSTONE);
        towerLevel++;
        Singleton<TaskModel>.Instance.MapLevel(TowerBossModel.SCENE_ID, towerLevel);
        Dispatch(Event_DataChange);
    }
}
