using GameTest;
using GameTest.GameObject.Player;
using Xunit;

namespace HumansMustAnswer.Tests
{
    // Достижение, полученное в прошлый раз, при следующем запуске (Achievements.LoadSteamAch из Program.Main)
    // возвращается из Steam в список и второй раз не даётся; как его даёт конец уровня — PlayTests
    public class SteamAchievementsTests
    {
        [Fact]
        public void AwardFromSteamComesBackOnLoadAndIsNotGivenTwice()
        {
            Program.SteamObj ??= ManagedSteam.Steam.Initialize();
            Achievements.ClearAllAch();
            Program.SteamObj.Stats.SetAchievement("ACH_001_EndLevel0");

            Achievements.LoadSteamAch();
            Assert.Contains(Achievements.achList, a => a.type == Achievements.AchType.ACH_001_EndLevel0);
            Assert.DoesNotContain(Achievements.achList, a => a.type == Achievements.AchType.ACH_011_Sheriff);
            Assert.False(Achievements.Achive(Achievements.AchType.ACH_001_EndLevel0));
        }
    }
}
