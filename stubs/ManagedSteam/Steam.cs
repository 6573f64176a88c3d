// Замена библиотеки ManagedSteam (обёртка клиента Steam: вход и достижения), которой нет на NuGet.
// Только то, что зовёт игра: Steam.Initialize, Update, ReleaseManagedResources, Stats.
// Без сети: достижения хранятся в памяти процесса и честно сообщаются обратно.
using System.Collections.Generic;

namespace ManagedSteam
{
    public class Steam
    {
        private static Steam instance;

        public Stats Stats { get; private set; }

        private Steam()
        {
            Stats = new Stats();
        }

        // Steam "запущен" всегда: null означал бы, что клиента нет
        public static Steam Initialize()
        {
            if (instance == null)
                instance = new Steam();
            return instance;
        }

        // Обработка обратных вызовов клиента: здесь их нет
        public void Update()
        {
        }

        public void ReleaseManagedResources()
        {
            instance = null;
        }
    }

    public class Stats
    {
        private HashSet<string> achieved = new HashSet<string>();

        // sender: установлено ли достижение
        public AchievementResult GetAchievement(string name)
        {
            return new AchievementResult(achieved.Contains(name));
        }

        public bool SetAchievement(string name)
        {
            return achieved.Add(name);
        }

        public bool ClearAchievement(string name)
        {
            return achieved.Remove(name);
        }

        public bool StoreStats()
        {
            return true;
        }
    }

    public struct AchievementResult
    {
        public bool sender;

        public AchievementResult(bool sender)
        {
            this.sender = sender;
        }
    }
}
