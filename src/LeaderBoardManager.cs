using UnityEngine;

/// <summary>
/// Reports the round's score, stored under "score", to the game's leaderboard.
/// </summary>
public class LeaderBoardManager : MonoBehaviour {

    public void OnAddScoreToLeaderBoard() {
        Social.ReportScore(PlayerPrefs.GetInt("score"), GPGSIds.leaderboard_hurdle_ball, success => { });
    }
}
