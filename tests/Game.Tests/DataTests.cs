using Xunit;

public class DataTests
{
    [Fact]
    public void EveryIdThatTheScriptsNameIsInItsTable()
    {
        GameFixture.Reset();
        Assert.NotNull(Singleton<Data_Skill>.Instance.Get(1103));
        Assert.NotNull(Singleton<Data_Scene>.Instance.Get(101));
        Assert.NotNull(Singleton<Data_Hero>.Instance.Get(1001));
        Assert.NotNull(Singleton<Data_Material>.Instance.Get(201101));
        Assert.NotNull(Singleton<Data_Material>.Instance.Get(201301));
        foreach (MonsterBasic mb in Singleton<Data_Monster>.Instance.data)
        {
            if (mb == null || mb.skill_list == null) continue;
            foreach (int id in mb.skill_list) Assert.True(Singleton<Data_Skill>.Instance.Get(id) != null, "skill " + id + " of monster " + mb.id);
        }
        foreach (int id in SkillModel.p_ids) Assert.NotNull(Singleton<Data_Skill>.Instance.Get(id));
        foreach (int id in SkillModel.m_ids) Assert.NotNull(Singleton<Data_Skill>.Instance.Get(id));
        foreach (int id in SkillModel.a_ids) Assert.NotNull(Singleton<Data_Skill>.Instance.Get(id));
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
