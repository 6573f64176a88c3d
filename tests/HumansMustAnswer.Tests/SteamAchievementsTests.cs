using Xunit;

namespace HumansMustAnswer.Tests
{
    // Пока Achievements не в сборке (ждёт Program и Game1), проверка идёт теми же вызовами,
    // что делают Achievements.AddAchToSteam, LoadSteamAch и ClearAllAch.
    public class SteamAchievementsTests
    {
        [Fact]
        public void AwardedAchievementIsReportedSetUntilCleared()
        {
            var steam = ManagedSteam.Steam.Initialize();
            Assert.False(steam.Stats.GetAchievement("ACH_001_EndLevel0").sender);

            steam.Stats.SetAchievement("ACH_001_EndLevel0");
            steam.Stats.StoreStats();
            Assert.True(steam.Stats.GetAchievement("ACH_001_EndLevel0").sender);
            Assert.False(steam.Stats.GetAchievement("ACH_011_Sheriff").sender);

            steam.Stats.ClearAchievement("ACH_001_EndLevel0");
            steam.Stats.StoreStats();
            Assert.False(steam.Stats.GetAchievement("ACH_001_EndLevel0").sender);
            steam.ReleaseManagedResources();
        }
    }
}
