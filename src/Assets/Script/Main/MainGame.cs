/*
 * Sets up game state by calling Add and Init methods on many singleton models, in a fixed order.
 * StartNewGame seeds a small starting state, StartLoadGame hands the file to
 * SaveDataModel.ReadGame and returns its result, and TestGame fills the models from every data
 * table. The static isGameStart holds the status code, and StartTime holds the Time.time value
 * when a new or test game begins.
 */
using System.Collections.Generic;
using UnityEngine;
public class MainGame:Singleton<MainGame>
{
	/// <summary>
	/// 0 游戏未开始，1正常开始的游戏 ，2 存档有问题，3测试模式
	/// </summary>
	public static int isGameStart = 0;
	public static bool isTest = false;
	

	public static float StartTime = 0;
	
	
	public void StartNewGame()
	{
		Debug.Log("开始新游戏");
		isGameStart = 1;
		
		// Any exception from any step below stops the sequence there: the models keep whatever the
		// earlier steps already added, and isGameStart becomes 2.
		try {
			StartTime = Time.time;
			Singleton<SkillModel>.Instance.AddSkill(1103);
			Singleton<SceneModel>.Instance.AddScene(101);
			Singleton<HeroModel>.Instance.AddHero(1001);
			Singleton<BagModel>.Instance.materialBag.AddMaterial(201101,1);
			Singleton<BagModel>.Instance.materialBag.AddMaterial(201301,1);
			// Takes the first entry of the hero list, so AddHero must have run before this call.
			Singleton<HeroModel>.Instance.HeroJoinToTeam(Singleton<HeroModel>.Instance.list[0],1 , 1);
			Singleton<ForgeModel>.Instance.Init();
			Singleton<TaskModel>.Instance.AddTask(100);
			Singleton<HeroShopModel>.Instance.Init();
			Singleton<OrderModel>.Instance.Init();
			Singleton<AutoModel>.Instance.Init();
			Singleton<ArtifactModel>.Instance.Init();
			Singleton<BadgeModel>.Instance.Init();
			Singleton<StoryModel>.Instance.Init();
			Singleton<AdvertModel>.Instance.Init();
			Singleton<WelModel>.Instance.Init();
			Singleton<TaskModel>.Instance.Init();
			Singleton<BoxModel>.Instance.Init();
		}
		catch (System.Exception ex){
			Debug.LogWarning(ex);
			isGameStart = 2;
			return;
		}
		
		isGameStart = 3;
	}
	
	public bool StartLoadGame(string gamefile)
	{
		Debug.Log("加载游戏");
		return Singleton<SaveDataModel>.Instance.ReadGame(gamefile);
	}
	
	public void TestGame()
	{
		Debug.Log("测试模式新游戏");
		isGameStart = 3;
		StartTime = Time.time;
		isTest = true;



		// Each data-table loop stops at the first null entry. Entries placed after a null are
		// never read.
		for(int a=0;a < Singleton<Data_Skill>.Instance.data.Length; a++){
			if(Singleton<Data_Skill>.Instance.data[a] == null){
				break;
			}
			Singleton<SkillModel>.Instance.list.Add(Singleton<Data_Skill>.Instance.data[a]);
		}

        for (int a = 0; a < Singleton<Data_Goods>.Instance.data.Length; a++)
        {
            if (Singleton<Data_Goods>.Instance.data[a] == null)
            {
                break;
            }
            GoodsVo gv1 = new GoodsVo(Singleton<Data_Goods>.Instance.data[a].basic_id, 0);
            // Unity's integer Random.Range excludes its upper bound, so holes is 0 to 3 and
            // aptitude is 0 to 9.
            gv1.holes = UnityEngine.Random.Range(0,4);
            gv1.aptitude = UnityEngine.Random.Range(0,10);
            // Colour is derived from the rolled aptitude before Calculate runs, so Calculate sees
            // the final values.
            gv1.color = IdentifyModel.AptitudeToColor(gv1.aptitude);
            gv1.Calculate();
            Singleton<BagModel>.Instance.list.Add(gv1);
        }
		Singleton<BagModel>.Instance.cellNum = 400;

		Currency.AddGold(8888800);
		Currency.AddPrestige(66600);
        Currency.AddPieces(9900000);

		for(int a=0;a < Singleton<Data_Scene>.Instance.data.Length; a++){
			if(Singleton<Data_Scene>.Instance.data[a] == null){
				break;
			}
			Singleton<SceneModel>.Instance.AddScene(Singleton<Data_Scene>.Instance.data[a].id);
		}

        // Adds the twelve hero ids 1001 to 1012. Only the six above 1006 (1007 to 1012) get star 5
        // and level 35. Every hero gets 10 talent points, then CalcLevelAtt runs before Calculate.
        for (int a = 1001; a <= 1012; a++)
        {
            Singleton<HeroModel>.Instance.AddHero(a);
            HeroVo hv = Singleton<HeroModel>.Instance.GetHero(a);
            if (a > 1006)
            {
                hv.star = 5;
                hv.level = 35;
            }
            hv.talent.talentPoint = 10;
            hv.CalcLevelAtt();
            hv.Calculate();
        }
        
		// Places the first three heroes in the list, all with second argument 1 and with third
		// arguments 1, 2 and 3.
		Singleton<HeroModel>.Instance.HeroJoinToTeam(Singleton<HeroModel>.Instance.list[0],1, 1);
		Singleton<HeroModel>.Instance.HeroJoinToTeam(Singleton<HeroModel>.Instance.list[1],1 ,2);
		Singleton<HeroModel>.Instance.HeroJoinToTeam(Singleton<HeroModel>.Instance.list[2],1 , 3);
        
        List<MaterialVo> materials = new List<MaterialVo>();
        for (int a = 0; a < Singleton<Data_Material>.Instance.data.Length; a++)
        {
            if (Singleton<Data_Material>.Instance.data[a] == null)
            {
                break;
            }
            // The second argument grows with the table index: 8800 for index 0, 8805 for index 5.
            MaterialVo mv = new MaterialVo(Singleton<Data_Material>.Instance.data[a].basic_id, 8800+a);
            materials.Add(mv);
        }
        Singleton<BagModel>.Instance.materialBag.AddList(materials);
        
		Singleton<ForgeModel>.Instance.Init();
		// Clears whatever Init put in the building list, so the loop below rebuilds it from
		// scratch.
		Singleton<ForgeModel>.Instance.building.Clear();
		
		// Adds one building for every BUILDING_TYPE value. Forge, armor, jewelry, material and
		// shop get 15, magic gets 5 and all others get 1. UpdateDataList runs for each type right
		// after its building is added.
		foreach(BUILDING_TYPE type in System.Enum.GetValues(typeof(BUILDING_TYPE))){
			BuildingVo vo;
			if(type == BUILDING_TYPE.forge || type == BUILDING_TYPE.armor ||type == BUILDING_TYPE.jewelry || type == BUILDING_TYPE.material || type == BUILDING_TYPE.shop)
			{
				vo = new BuildingVo(type, 15);
			}
			else if(type == BUILDING_TYPE.magic)
			{
				vo = new BuildingVo(type, 5);
			}
			else{
				vo = new BuildingVo(type, 1);
			}
			Singleton<ForgeModel>.Instance.building.Add(vo);
			Singleton<ForgeModel>.Instance.UpdateDataList(type);
		}
		Singleton<TaskModel>.Instance.AddTask(101);
		Singleton<HeroShopModel>.Instance.Init();
		Singleton<OrderModel>.Instance.Init();
		Singleton<AutoModel>.Instance.Init();

        // Runs after AutoModel.Init, and calls AddData for each scene whose basic type is TASK.
        foreach(SceneVo sceneVo in Singleton<SceneModel>.Instance.list){
            if(sceneVo.basic.type == SCENE_TYPE.TASK){
                Singleton<AutoModel>.Instance.AddData(sceneVo.id);
            }
        }

		Singleton<ArtifactModel>.Instance.Init();
		Singleton<BadgeModel>.Instance.Init();
        // These four flags are set before OpenModel.Init runs.
        Singleton<OpenModel>.Instance.badgeIsOpen = true;
        Singleton<OpenModel>.Instance.artifactIsOpen = true;
        Singleton<OpenModel>.Instance.bigBoxIsOpen = true;
        Singleton<OpenModel>.Instance.magicIsOpen = true;
        Singleton<OpenModel>.Instance.Init();

		Singleton<AdvertModel>.Instance.Init();
		
		Singleton<WelModel>.Instance.Init();

		Singleton<TaskModel>.Instance.Init();
		
		Singleton<BoxModel>.Instance.Init();


	}

    /// <summary>
    /// Both start at 0 and are not assigned anywhere in this class.
    /// </summary>
    public float gameWidth = 0;
    public float gameHeight = 0;

    public const float gameSpeed = 2;
}
