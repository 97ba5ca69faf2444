using System.IO;
using Xunit;

public class NewGameAndSaveTests
{
    [Fact]
    public void NewGameStartsWithTheFirstHeroSkillSceneAndTask()
    {
        GameFixture.NewGame();
        Assert.Equal(1001, Singleton<HeroModel>.Instance.GetHeroTeam(1)[0].id);
        Assert.Contains(Singleton<SkillModel>.Instance.list, s => s.id == 1103);
        Assert.NotNull(Singleton<SceneModel>.Instance.GetData(101));
        Assert.Equal(100, Singleton<TaskModel>.Instance.list[0].basic.id);
    }
}
