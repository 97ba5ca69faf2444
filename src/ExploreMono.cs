/*
 * Animates exploration: heroes walk while a looping map background scrolls left until the next
 * monster group is in range. Then warning markers appear and, half a second later, a battle or a
 * treasure-box opening starts. AdventureModel events drive it. A switch to moving spawns heroes
 * and monsters and starts scrolling, stopping halts it, and battle clears markers and actors. A
 * map change loads the new background and resets positions. monPox holds the monsters' x in map
 * terms, so their on-screen distance is monPox plus the map's current x.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ExploreMono : MonoBehaviour
{
    public GameObject map;
    public Image mapImage;
    public GameObject heroTeam;
    public GameObject monTeam;

    public Text sceneName;

    public GameObject bossIcon;
    public GameObject bossIconTxt;
    AdventureModel model = Singleton<AdventureModel>.Instance;

    /// <summary>
    /// Scroll distance before the map wraps, recomputed by LoadMap as image width minus
    /// connetLegth. For example, a 3008-wide image gives 2028.
    /// </summary>
    private float mapWidth = 2028;

    RoleMono[] roleList = new RoleMono[3];
    RoleMono[] monList = new RoleMono[3];

    /// <summary>
    /// Warning markers placed over actors when a monster comes in range. They are hidden and
    /// cleared when a battle or box opening starts.
    /// </summary>
    List<GameObject> warningList = new List<GameObject>();

    /// <summary>
    /// MAP_HEIGHT is the map's reset y (-573). MON_DIS is the on-screen distance (360) at which
    /// monsters trigger the warning.
    /// </summary>
    public const int MAP_HEIGHT = 573;
    public const int MON_DIS = 360;
    private const int MAX_NUM = 3;

    //玩家坐标表
    public static int[][] RolePos = new int[][]{
        new int[]{80,-445},
        new int[]{155,-370},
        new int[]{250,-420},
    };

    //怪物站位表
    public static int[][] MonPos = new int[][]{
        new int[]{80,-420},
        new int[]{155,-370},
        new int[]{250,-445},
    };
    private void Awake()
    {
        
    }

    private void OnEnable()
    {
        Singleton<AdventureModel>.Instance.Event_StateChange += StateChange;
        model.Event_ChangeMap += ChargeMap;
    }

    private void OnDisable()
    {
        Singleton<AdventureModel>.Instance.Event_StateChange -= StateChange;
        model.Event_ChangeMap -= ChargeMap;
    }

    /// <summary>
    /// The step each frame is deltaTime × 100 × GameView.wscale × 2. With wscale 1 that is 200
    /// units per second, about 3.3 per frame at 60 fps.
    /// </summary>
    private const int speed = 100;//移动速度
    private const int connetLegth = 980;
    private float monPox;

    /// <summary>
    /// The local animation state, separate from the model's AdventureState. Only moving and warning
    /// do work in Update.
    /// </summary>
    EXPLORE_STATE state;
    float warningTime;
    private void Update()
    {
        if (state == EXPLORE_STATE.moving)
        {
            // The map moves left and heroTeam moves right by the same amount. The range check uses
            // the map x read before this frame's move.
            Vector3 ss = Vector3.left * Time.deltaTime * speed * GameView.wscale * 2;
            float ttx = map.transform.localPosition.x;
            heroTeam.transform.Translate(-ss);
            map.transform.Translate(ss);
            // Triggers when the monsters are within (0, 360] of the left of the view. For example,
            // monPox 720 with the map at x -400 gives 320, which starts the warning.
            if (monPox + ttx <= MON_DIS && monPox + ttx > 0)
            {
                state = EXPLORE_STATE.warning;

                foreach (RoleMono rm in roleList)
                {
                    if (rm != null)
                    {
                        GameObject wobj = Singleton<ResourceManager>.Instance.Load(ResourceType.Map, "Warning", rm.gameObject);
                        wobj.transform.localPosition = new Vector3(0, 200);
                        rm.SetAction(AnimsAction.Idel);
                        warningList.Add(wobj);
                    }
                }

                foreach (RoleMono rm in monList)
                {
                    if (rm != null)
                    {
                        GameObject wobj = Singleton<ResourceManager>.Instance.Load(ResourceType.Map, "Warning", rm.gameObject);
                        wobj.transform.localPosition = new Vector3(0, 200);
                        warningList.Add(wobj);
                    }
                }
                // StartBattle runs once this half second counts down in the warning branch.
                warningTime = 0.5f;
                return;
            }

            // Wraps once the map has scrolled past -mapWidth. MapReturn resets both x values to 0
            // and shifts monPox and the monsters by -mapWidth, so monPox plus map x stays the
            // same. For example, 3000 - 2030 = 970 becomes 972 + 0.
            if (ttx < -mapWidth)
            {
                MapReturn();
            }	
        }
        else if (state == EXPLORE_STATE.warning)
        {
            warningTime -= Time.deltaTime;
            if (warningTime <= 0)
            {
                StartBattle();
            }
        } 
    }

    private void MapReturn()
    {
        heroTeam.transform.localPosition = new Vector3(0, heroTeam.transform.localPosition.y);
        map.transform.localPosition = new Vector3(0, -MAP_HEIGHT);
        monPox -= mapWidth;
        foreach (RoleMono rm in monList)
        {
            if (rm != null)
            {
                rm.ChangePos(-mapWidth, 0);
            }
        }
    }

    /// <summary>
    /// Loads the scene's background, which also resets mapWidth, then puts heroes and map back at
    /// the start. The name is written only if a Text is assigned.
    /// </summary>
    private void ChargeMap()
    { 
        LoadMap(model.scene.basic.adventureBg);
        heroTeam.transform.localPosition = new Vector3(0, heroTeam.transform.localPosition.y);
        map.transform.localPosition = new Vector3(0, -MAP_HEIGHT);
        if (sceneName != null)
        {
            sceneName.text = model.scene.basic.name;
        }
    }

    /// <summary>
    /// The parameter hides the state field. Only stopping and moving change the local state,
    /// through StopExplore and PlayExplore. On every event the boss icon is refreshed, and its text
    /// shows only for scene id 101.
    /// </summary>
    private void StateChange(AdventureState state)
    {
        if (state == AdventureState.stoping)//停止
        {
            StopExplore();
        }
        else if (state == AdventureState.moving)//探险
        {
            PlayExplore();
        }
        else if (state == AdventureState.battle)//战斗状态
        {
            foreach (GameObject go in warningList)
            {
                if (go != null && go.activeInHierarchy)
                {
                    go.SetActive(false);//停止运动
                }
            }
            warningList.Clear();
            CleanRoles();
            CleanMons();
        }

       bool isBoss =  Singleton<SceneModel>.Instance.IsBossCome(model.CurrentSceneId);
        bossIcon.SetActive(isBoss);
        bossIconTxt.SetActive(isBoss && model.CurrentSceneId == 101);
    }

    /// <summary>
    /// Box monsters play OpenBox, and model.OpenBoxMonster runs 1.2 seconds later. Invoke finds
    /// DelayOpenBox by name, so renaming that method breaks the call. Any other monster switches
    /// the model to battle, which comes back through StateChange and clears the actors.
    /// </summary>
    private void StartBattle()
    {
        state = EXPLORE_STATE.battle;
        if (model.IsBoxMonster())//是否为宝箱
        {
            foreach (RoleMono rm in monList)
            {
                if (rm != null)
                {
                    rm.SetAction(AnimsAction.OpenBox);
                }
            }
            Invoke("DelayOpenBox", 1.2f);

            foreach (GameObject go in warningList)
            {
                if (go != null && go.activeInHierarchy)
                {
                    go.SetActive(false);
                }
            }
            warningList.Clear();
        }
        else
        {
            model.StateChange(AdventureState.battle);
        }
    }

    private void DelayOpenBox()
    {
        model.OpenBoxMonster();
    }

    /// <summary>
    /// Heroes always spawn, but monsters and scrolling start only when the model has a next
    /// monster. monPox = 720 - map x places that group 720 units into the view.
    /// </summary>
    private void PlayExplore()
    {
        CreateRoles(Singleton<AdventureModel>.Instance.heroList);

        if (model.nextMonster != null)//怪
        {
            monPox = 720 - map.transform.localPosition.x;
            CreateMons(model.nextMonster.Ids());
            state = EXPLORE_STATE.moving;
        }

        if (Singleton<SceneModel>.Instance.IsBossCome(model.CurrentSceneId))
        {
            GuideHelps(1);
        }
    }

    public void ToBoss()
    {
        bossIcon.SetActive(false);
        Singleton<SceneModel>.Instance.InToBossScene(model.CurrentSceneId);
        GuideHelps(2);
    }

    private void StopExplore()
    {
        state = EXPLORE_STATE.stop;//中止
    }

    /// <summary>
    /// Slot i uses RolePos[2 - i]: slot 0 at (250, -420), slot 1 at (155, -370), slot 2 at (80,
    /// -445). data must have at least three entries.
    /// </summary>
    public void CreateRoles(HeroVo[] data)
    {
        CleanRoles();
        if (data == null) return;

        int[] list = new int[] { 2, 1, 0 };

        for (int i = 0; i < 3; i++)
        {
            int el = list[i];
            if (data[i] != null)//英雄
            { 
                roleList[i] = CreateRole(data[i].basic.bodyid, data[i].hp, data[i].hp_lim, RolePos[el][0],RolePos[el][1]);
            }
        }
    }

    /// <summary>
    /// DestroyImmediate removes the objects at once rather than at the end of the frame.
    /// </summary>
    private void CleanRoles()
    {
        for (int i = 0; i < 3; i++)
        {
            if (roleList[i] != null)
            {
                DestroyImmediate(roleList[i].gameObject);
                roleList[i] = null;
            }
        }
    }

    /// <summary>
    /// Monsters are created in the order 1, 0, 2, but each index keeps its own MonPos entry offset
    /// by monPox. An id with no monster data leaves that slot empty. monIds needs at least three
    /// entries.
    /// </summary>
    public void CreateMons(int[] monIds)
    {
        CleanMons();
        if (monIds == null) return;

        int[] list = new int[] { 1, 0, 2 };

        for (int j = 0; j < 3; j++)//多少个怪物
        {
            int i = list[j];
            int monId = monIds[i];//怪的
            MonsterBasic mb = Singleton<Data_Monster>.Instance.Get(monId);
            if (mb != null) { monList[i] = CreateMon(mb.bodyid, MonPos[i][0], MonPos[i][1]); }
        }
    }

    private void CleanMons()
    {
        for (int i = 0; i < 3; i++)
        {
            if (monList[i] != null)
            {
                DestroyImmediate(monList[i].gameObject);//删除之前的
                monList[i] = null;
            }
        }
    }

    /// <summary>
    /// Acts only during the boss guide. Other views are closed before finishing step 1, when a boss
    /// is present at exploring start, or step 2, on entering the boss scene.
    /// </summary>
    private void GuideHelps(int step)
    {
        if (!Singleton<StoryModel>.Instance.IsGuiding(GUIDE_TYPE.pkBoss))
            return;
        Singleton<StoryModel>.Instance.CloseOtherView();
        Singleton<StoryModel>.Instance.FinishStep(step);
    }

    private void LoadMap(string name)
    {
        mapImage.sprite = Resources.Load("Map/" + name, typeof(Sprite)) as Sprite;
        mapWidth = mapImage.preferredWidth - connetLegth;
    }

    /// <summary>
    /// 创建一个人物
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    private RoleMono CreateRole(string name,int hp, int hp_lim, int px, int py)
    {
        // Each hero gets a hidden warning child of its own, which is not added to warningList.
        GameObject obj = Singleton<ResourceManager>.Instance.Load(ResourceType.Role, name, heroTeam);
        RoleMono role = obj.transform.GetComponent<RoleMono>();
        role.SetPos(px, py);//设置位置
        role.SetAction(AnimsAction.Walk);//状态改变
        role.InitHp(hp,hp_lim);

        GameObject warObj = Singleton<ResourceManager>.Instance.Load(ResourceType.Map, "Warning", obj);
        warObj.transform.localPosition = new Vector3(0, 200);//特效围绕
        warObj.SetActive(false);
        return role;
    }

    /// <summary>
    /// 出现一个怪物
    /// </summary>
    /// <param name="name"></param>
    /// <param name="px"></param>
    /// <param name="py"></param>
    /// <returns></returns>
    private RoleMono CreateMon(string name, int px, int py)
    {
        // x is offset by monPox, so monsters appear at the group's map position plus their MonPos
        // entry.
        GameObject obj = Singleton<ResourceManager>.Instance.Load(ResourceType.Mon, name, monTeam);
        RoleMono mon = obj.transform.GetComponent<RoleMono>();
        mon.SetPos(monPox + px, py);
        return mon;
    }
}
