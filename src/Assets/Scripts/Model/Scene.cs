/*
 * Defines scene data and the encounter logic built on it. SceneBasic and SceneBossBasic are table
 * rows read from Data_Scene and Data_SceneBoss. SceneVo is the runtime scene: it is built from an
 * id by looking up its SceneBasic and turning each monsterTeamIds entry into a SceneMonster.
 * Encounter picks the SceneMonster at an index and asks it for a weighted random MonsterTeam.
 * SceneBossVo wraps a boss row and sets its boss flag when a matching kill is checked, and
 * SceneStateVo carries an id and state pair for state updates.
 */
using UnityEngine;

public class SceneBasic
{
	public int id;					//场景编号
	public SCENE_TYPE type;     //场景类型
    public int[] next;          //这段类的作用没懂，感觉跟SceneVo里的next一样，都是表示下一个场景
    public string name;             //场景名字
    public string describe;         //场景描述
    public string miniMap;          //小地图路径
    public string adventureBg;      //探险背景路径
    public string fightingBg;       //战斗背景路径
    public string bgm;        //音乐
	public int[] drops;		//场景掉落池
    /// <summary>
    /// Defaults to empty, so a scene row without monster ids builds an empty monList.
    /// </summary>
    public int[] monsterTeamIds = new int[0];	//从场景中概率触发的怪物组
}
public class SceneBossBasic
{
    public int sid;//场景id
    public int monid;//怪物组id
    public int bossSceneId;//传送到哪个BOSS场景
}
//战斗包装类，有boss的标记
public class SceneBossVo
{
    public SceneBossBasic basic;
    public bool boss = false; //表示此场景有BOSS
    public SceneBossVo(SceneBossBasic basic)
    {
        this.basic = basic;
    }
    /// <summary>
    /// Matches a kill on scene id and monster group id together; once it matches, boss stays true
    /// until it is cleared elsewhere.
    /// </summary>
    public bool Check(int sid, int monid)
    {
        if (basic.sid == sid && basic.monid == monid)
        {
            boss = true;
            return true;
        }
        return false;
    }
}
public class SceneMonster
{
    public int basic_id;
    public MonsterTeam[] monsterTeams;
    /// <summary>
    /// Weighted pick: it sums every team's prob, draws r in [0, total), then walks the teams,
    /// subtracting each weight, until one weight exceeds what is left. With probs 30 and 70, r = 45
    /// skips the first team (45 ≥ 30), leaves 15, and picks the second. A total of 0 gives r = 0,
    /// no team is picked, and null is returned.
    /// </summary>
    public MonsterTeam RandomMonster()
    {
        MonsterTeam monster = null;
        int count = 0;
        for (int i = 0; i < monsterTeams.Length; i++)
        {
            count += monsterTeams[i].prob;
        }
        int r = Random.Range(0, count);
        for (int i = 0; i < monsterTeams.Length; i++)
        {
            if (monsterTeams[i].prob > r)
            {
                monster = monsterTeams[i];
                break;
            }
            r -= monsterTeams[i].prob;
        }
        return monster;
    }
}

public class SceneStateVo
{
    public int id;
    public int state;
    public SceneStateVo(int _id, int _state)
    {
        id = _id;
        state = _state;
    }
}

public class SceneVo
{
	public int id; //场景ID
	public int state;
    public SceneBasic basic = null;
    public SceneMonster[] monList; //一个场景里面怪物组
    public bool isNew;
    /// <summary>
    /// State defaults to 1. The constructor throws if the id is missing from Data_Scene; any
    /// monList slot that comes back null makes Encounter return null for that index.
    /// </summary>
    public SceneVo(int _id,int _state = 1)
    {
        id = _id;
        state = _state;
        //从配表中取基本资料
        basic = Singleton<Data_Scene>.Instance.Get(_id);
        if(basic == null){
            throw (new System.Exception("场景资源不存在" + _id));
        }
        monList = new SceneMonster[basic.monsterTeamIds.Length];
        for (int i=0; i<basic.monsterTeamIds.Length;i++){
            monList[i] = Singleton<Data_SceneMonster>.Instance.Get(basic.monsterTeamIds[i]);
        }
    }
    //取当前场景的最大遇敌次数
    public int LastIndex()
    {
        // basic is set by the constructor, so this is the number of encounter slots in monList.
        if(null != basic)
            return monList.Length;
        return 0;
    }
    public MonsterTeam Encounter(int index)
    {
        // An index at or beyond LastIndex gives null instead of reading past the array.
        if (index < LastIndex())
        {
            SceneMonster sm = monList[index];
            if (null != sm)
            {
                return sm.RandomMonster();
            }
        }
        return null;
    }

    public static string StateName(int state)
    {
        switch (state)
        {
            case 0:
                return "未开放";
            case 1:
                return "开放";
            case 2:
                return "自动探险";
            case 3:
                return "离线挂机";
        }
        // Unknown states fall back to their number as text; for example, 5 gives "5".
        return state.ToString();
    }

   
}
