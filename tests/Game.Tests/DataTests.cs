/*
 * Checks the data tables: DataTests looks up ids that the scripts and tables point at, and
 * RuleTests checks rules that link tables to each other and to the main task chain. The table
 * checks only call GameFixture.Reset and read through Singleton instances; the task-chain and PK
 * tests start a new game because they run TaskModel, OpenModel and SaveDataModel.
 */
using System.Collections.Generic;
using Xunit;

public class DataTests
{
    [Fact]
    public void EveryIdThatTheScriptsNameIsInItsTable()
    {
        // No boot here: only statics are reset before the tables are read and HeroVo objects
        // built.
        GameFixture.Reset();
        Assert.NotNull(Singleton<Data_Skill>.Instance.Get(1103));
        Assert.NotNull(Singleton<Data_Scene>.Instance.Get(101));
        Assert.NotNull(Singleton<Data_Hero>.Instance.Get(1001));
        Assert.NotNull(Singleton<Data_Material>.Instance.Get(201101));
        Assert.NotNull(Singleton<Data_Material>.Instance.Get(201301));
        foreach (MonsterBasic mb in Singleton<Data_Monster>.Instance.data)
        {
            // Null rows and monsters without a skill list are skipped.
            if (mb == null || mb.skill_list == null) continue;
            foreach (int id in mb.skill_list) Assert.True(Singleton<Data_Skill>.Instance.Get(id) != null, "skill " + id + " of monster " + mb.id);
        }
        foreach (int id in SkillModel.p_ids) Assert.NotNull(Singleton<Data_Skill>.Instance.Get(id));
        foreach (int id in SkillModel.m_ids) Assert.NotNull(Singleton<Data_Skill>.Instance.Get(id));
        foreach (int id in SkillModel.a_ids) Assert.NotNull(Singleton<Data_Skill>.Instance.Get(id));
        // Heroes 1001 to 1012, twelve in all, each need an inborn skill and exactly eight talents.
        for (int id = 1001; id <= 1012; id++)
        {
            HeroVo hero = new HeroVo(id);
            Assert.NotNull(hero.inbornSkill);
            Assert.Equal(8, hero.talent.list.Count);
        }
        foreach (SceneBasic scene in Singleton<Data_Scene>.Instance.data)
        {
            if (scene == null) continue;
            foreach (int teamId in scene.monsterTeamIds)
            {
                SceneMonster sm = Singleton<Data_SceneMonster>.Instance.Get(teamId);
                Assert.True(sm != null, "team " + teamId + " of scene " + scene.id);
                // Member ids of 0 or less pass as empty slots in a team.
                foreach (MonsterTeam team in sm.monsterTeams)
                    foreach (int mon in team.Ids())
                        Assert.True(mon <= 0 || Singleton<Data_Monster>.Instance.Get(mon) != null, "monster " + mon + " in team " + teamId);
            }
        }
        foreach (int id in TowerBossModel.sceneMonsterIds) Assert.NotNull(Singleton<Data_SceneMonster>.Instance.Get(id));
        foreach (int id in CrysBossModel.sceneMonsterIds) Assert.NotNull(Singleton<Data_SceneMonster>.Instance.Get(id));
        foreach (int id in new[] { 100, 101, 131, 202 }) Assert.NotNull(Singleton<Data_Task>.Instance.Get(id));
    }
}

public class RuleTests
{
    [Fact]
    public void EachHeroAsksForTheMedalOfItsOwnProfession()
    {
        GameFixture.Reset();
        for (int id = 1001; id <= 1012; id++)
        {
            // The star row for level 1 names the hero's medal, whose name must be its profession's
            // name followed by 勋章.
            int medal = Singleton<Data_HeroStar>.Instance.Get(id, 1).stuffid;
            HeroBasic hero = Data_Hero.Instance.Get(id);
            Assert.Equal(HeroModel.ProfName(hero.prof) + "勋章", Singleton<Data_Material>.Instance.GetName(medal));
            Assert.Equal(medal, Data_HeroHonour.Instance.GetStuff(id));
            Assert.Equal(id, Data_heroCollection.Instance.Get(id).id);
            Assert.Equal(hero.prof, Data_heroCollection.Instance.Get(id).prof);
            // Only heroes 1001 to 1006 are checked against the hero shop.
            if (id <= 1006) Assert.Equal(medal, Singleton<Data_HeroShop>.Instance.Get(id).stuffid);
        }
    }

    [Fact]
    public void ArmourRecipesAskForLeatherAndBuffsChangeTheStatsTheirDescriptionsName()
    {
        GameFixture.Reset();
        foreach (ForgeEquipVo recipe in Singleton<Data_Make>.Instance.data)
        {
            if (recipe == null || (recipe.type != GOODS_TYPE.head && recipe.type != GOODS_TYPE.body && recipe.type != GOODS_TYPE.leg)) continue;
            // Integer division keeps the first four digits: 201301 / 100 = 2013, so every head,
            // body and leg recipe must start with a 2013xx material.
            Assert.True(recipe.stuffList[0].id / 100 == 2013, "recipe " + recipe.id);
        }
        foreach (int id in new[] { 3109, 3209, 3309 })
        {
            BuffVo attack = Singleton<Data_Buff>.Instance.Get(id);
            Assert.Equal(attack.po_patk, attack.po_matk);
            Assert.Equal(0, attack.po_pdef);
        }
        BuffVo magicImmune = Singleton<Data_Buff>.Instance.Get(3308);
        // Exact float comparison, so the table must hold -0.5 exactly.
        Assert.Equal(-0.5f, magicImmune.po_pdef);
        Assert.Equal(0, magicImmune.po_matk);
    }

    [Fact]
    public void MainChainOpensAutoThenIdleInEveryAdventureSceneAndTheBigChestAtTheLast()
    {
        GameFixture.NewGame();
        Dictionary<int, int> granted = new Dictionary<int, int>();
        TaskModel tasks = Singleton<TaskModel>.Instance;
        // Follows the main chain from task 100 through next until a task is missing or next is 0.
        for (TaskBasic t = Singleton<Data_Task>.Instance.Get(100); t != null; t = Singleton<Data_Task>.Instance.Get(t.next))
        {
            foreach (SceneStateVo s in t.open_scene_state ?? new SceneStateVo[0])
            {
                // Each grant must raise a scene one step: a scene first seen at state 2 counts as
                // already at 1, any other first grant must be state 1, later ones follow the last,
                // e.g. 1, 2, 3.
                Assert.Equal(s.state - 1, granted.ContainsKey(s.id) ? granted[s.id] : (s.state == 2 ? 1 : 0));
                granted[s.id] = s.state;
            }
            if (t.next == 0) break;
        }
        for (int id = 101; id <= 108; id++) Assert.Equal(3, granted[id]);

        Singleton<OpenModel>.Instance.BossWin(107);
        // Winning boss 107 alone must not open the big chest; completing task 314 does, and lifts
        // scene 108 to state 3.
        Assert.False(Singleton<OpenModel>.Instance.bigBoxIsOpen);
        tasks.AddTask(314);
        TaskVo last = tasks.list.Find(t => t.basic.id == 314);
        tasks.Counter(TASK_COND_TYPE.kill, last.basic.conds[0].condid, 1);
        tasks.SubmitTask(last);
        Assert.Equal(3, Singleton<SceneModel>.Instance.CheckSceneState(108));
        Assert.True(Singleton<OpenModel>.Instance.bigBoxIsOpen);
    }

    [Fact]
    public void PkRivalFightsWithTheArtifactsItsTeamBrings()
    {
        GameFixture.NewGame();
        SaveDataModel save = Singleton<SaveDataModel>.Instance;
        save.ReadTeam(save.SaveTeam());
        // Baseline power is read after loading the team saved without artifacts.
        int without = TownTests.Power(Singleton<PkModel>.Instance.heroList[0]);
        Currency.AddPieces(500);
        Singleton<ArtifactModel>.Instance.ArtifactActivate();
        string team = save.SaveTeam();
        // Clearing the live artifacts shows the gain comes from what the saved team string
        // carries.
        Singleton<ArtifactModel>.Instance.list.Clear();
        save.ReadTeam(team);
        Assert.True(TownTests.Power(Singleton<PkModel>.Instance.heroList[0]) > without);
    }
}
