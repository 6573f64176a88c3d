using GameTest;
using GameTest.GameObject.Player;
using Xunit;

namespace HumansMustAnswer.Tests
{
    // Достижение, как его даёт игра: конец уровня 0 (Achievements.LevelEnd из табло очков) уходит в Steam,
    // а при следующем запуске (Achievements.LoadSteamAch из Program.Main) возвращается из Steam в список
    public class SteamAchievementsTests
    {
        [Fact]
        public void LevelEndAwardReachesSteamAndComesBackOnLoad()
        {
            Program.SteamObj ??= ManagedSteam.Steam.Initialize();
            Achievements.ClearAllAch();
            PlayerVariables.currentLvl = 0;

            Achievements.LevelEnd();
            Assert.True(Program.SteamObj.Stats.GetAchievement("ACH_001_EndLevel0").sender);
            Assert.False(Program.SteamObj.Stats.GetAchievement("ACH_011_Sheriff").sender);

            Achievements.LoadSteamAch();
            Assert.Contains(Achievements.achList, a => a.type == Achievements.AchType.ACH_001_EndLevel0);
            Assert.False(Achievements.Achive(Achievements.AchType.ACH_001_EndLevel0)); // второй раз не даётся
        }
    }
}
