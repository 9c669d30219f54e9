using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine;

public class LeaderboardsInitialize : MonoBehaviour {

    /// <summary>
    /// These strings have to match the leaderboard IDs registered with the platform's game service.
    /// </summary>
    private string leaderboardID = "dashysquarecharactersunlocked";

    private string level7leaderboards = "level7problematic";
    private string level8leaderboards = "level8doublejump";
    private string level9leaderboards = "level9windows";
    private string level10leaderboards = "level10ninecircles";
    private string level15leaderboards = "level15ludicrousspeed";
    private string level18leaderboards = "level18jawbreaker";

    // Use this for initialization
    void Start () {

    }

    /// <summary>
    /// The signature fits the Action&lt;bool&gt; callback of Social.localUser.Authenticate. When
    /// sign-in fails, success is false and no leaderboard is set up.
    /// </summary>
    void ProcessAuthentication(bool success)
    {
        if (success)
        {
            //Leaderboards
            Social.CreateLeaderboard();
            // Each CreateLeaderboard call returns a new ILeaderboard object.
            Social.CreateLeaderboard().id = leaderboardID;
            Social.CreateLeaderboard();
            Social.CreateLeaderboard().id = level7leaderboards;
            Social.CreateLeaderboard();
            Social.CreateLeaderboard().id = level8leaderboards;
            Social.CreateLeaderboard();
            Social.CreateLeaderboard().id = level9leaderboards;
            Social.CreateLeaderboard();
            Social.CreateLeaderboard().id = level10leaderboards;
            Social.CreateLeaderboard();
            Social.CreateLeaderboard().id = level15leaderboards;
            Social.CreateLeaderboard();
            Social.CreateLeaderboard().id = level18leaderboards;
        }
    }
}
