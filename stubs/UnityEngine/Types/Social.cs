// Stand-in for the Unity engine: Social and its leaderboard interface, the game-service types that LeaderboardsInitialize names (plain working replacement, not the engine).
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILeaderboard
    {
        string id { get; set; }
    }

    internal class Leaderboard : ILeaderboard
    {
        public string id { get; set; }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    // The platform's game service; only named by a using directive in the game's code.
    public static class GameCenterPlatform
    {
    }
}

namespace UnityEngine.Analytics
{
    // The analytics service; only named by a using directive in the game's code.
    public static class Analytics
    {
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ILeaderboard CreateLeaderboard()
        {
            return new Leaderboard();
        }
    }
}
