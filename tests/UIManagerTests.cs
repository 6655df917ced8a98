using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each job through the start's scene, reading what the stand-ins print.
/// </summary>
public class UIManagerTests {
    private readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for every test, so saved prefs are wiped and console output is
    /// captured fresh each time.
    /// </summary>
    public UIManagerTests() {
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
    }

    [Fact]
    public void FirstStartSeedsAndLaterStartKeepsHighScore() {
        Program.BuildScene();
        Assert.True(PlayerPrefs.HasKey("hs") && PlayerPrefs.HasKey("replay"));
        PlayerPrefs.SetInt("hs", 7);
        PlayerPrefs.SetInt("replay", 2);
        PlayerPrefs.SetInt("score", 3);

        // A second start keeps the saved high score and replay count but resets the stored score
        // to 0.
        UIManager ui = Program.BuildScene();
        Assert.Equal((7, 2, 0), (PlayerPrefs.GetInt("hs"), PlayerPrefs.GetInt("replay"), PlayerPrefs.GetInt("score")));
        Assert.Equal(("0", "0", "0"), (ui.Score.text, ui.GOScore.text, ui.GOHighscore.text));
    }

    [Fact]
    public void ScoreCountsUpAndRestarts() {
        UIManager ui = Program.BuildScene();
        ui.UpdateScore();
        ui.UpdateScore();
        Assert.Equal("2", ui.Score.text);
        ui.RestartScore();
        Assert.Equal("0", ui.Score.text);
    }

    [Fact]
    public void GameOverKeepsHighScoreReportsAndShowsAdAfterFifthPress() {
        UIManager ui = Program.BuildScene();
        PlayerPrefs.SetInt("hs", 1);
        // With the counter at 4, the next replay press makes the fifth, and the ad waits for the
        // game over after it.
        PlayerPrefs.SetInt("replay", 4);
        ui.UpdateScore();
        ui.ShowGameOverPanel();
        // A score of 1 only ties the high score of 1, so it stays unchanged.
        Assert.Equal(("1", 1, 4), (ui.GOHighscore.text, PlayerPrefs.GetInt("hs"), PlayerPrefs.GetInt("replay")));
        Assert.DoesNotContain("Ad shown", output.ToString());

        // Replaying does not clear the running score, so the next point makes it 2.
        ui.replayBtnPress();
        ui.UpdateScore();
        ui.ShowGameOverPanel();
        // Showing the ad resets the replay counter to 0.
        Assert.Equal(("2", "2", 2, 2, 0), (ui.GOScore.text, ui.GOHighscore.text, PlayerPrefs.GetInt("hs"), PlayerPrefs.GetInt("score"), PlayerPrefs.GetInt("replay")));
        Assert.Contains("GameOverPanel animator: FadeIn", output.ToString());
        Assert.Contains("Leaderboard " + GPGSIds.leaderboard_hurdle_ball + ": score 2", output.ToString());
        Assert.Contains("Ad shown", output.ToString());
    }

    [Fact]
    public void PlayReplayAndHomeCountClickFadeAndLoad() {
        UIManager ui = Program.BuildScene();
        ui.PlayBtnPress();
        ui.replayBtnPress();
        Assert.Equal(2, PlayerPrefs.GetInt("replay"));
        ui.homeBtnPress();
        Assert.Equal(string.Join(Environment.NewLine,
            "Sound: clickS", "MainMenuPanel animator: FadeOut", "Scene loaded: StartGame",
            "Sound: clickS", "GameOverPanel animator: FadeOut", "Scene loaded: RestartFromGO",
            "Sound: clickS", "GameOverPanel animator: FadeOut", "Scene loaded: MainMenu", ""), output.ToString());
    }

    [Fact]
    public void RateShareAndLeaderboardButtonsClick() {
        UIManager ui = Program.BuildScene();
        ui.rateBtnPress();
        ui.noAdsBtnPress();
        ui.lbBtnPress();
        string printed = output.ToString();
        Assert.Contains("URL opened: market://details?id=", printed);
        Assert.Contains("android.content.Intent.setAction(android.content.Intent.ACTION_SEND)", printed);
        Assert.Contains("android.content.Intent.setType(text/plain)", printed);
        Assert.Contains("putExtra(android.content.Intent.EXTRA_TEXT, Beat the score", printed);
        Assert.Contains("currentActivity.startActivity(android.content.Intent)", printed);
        // Split yields one more piece than there are matches, so this counts one click sound per
        // button.
        Assert.Equal(3, printed.Split("Sound: clickS").Length - 1);
    }

    [Fact]
    public void FadesTriggerTheirAnimatorsByName() {
        UIManager ui = Program.BuildScene();
        foreach (string name in new[] { "ShowMainMenuPanel", "HideMainMenuPanel", "HideGameOverPanel", "ShowScore", "HideScore", "ShowTutorial", "HideTutorial" }) {
            Assert.True(Program.Call(ui, name));
        }
        // Unknown names return false instead of throwing.
        Assert.False(Program.Call(ui, "NoSuchButton"));
        Assert.Equal(string.Join(Environment.NewLine,
            "MainMenuPanel animator: FadeIn", "MainMenuPanel animator: FadeOut", "GameOverPanel animator: FadeOut",
            "Score animator: FadeIn", "Score animator: FadeOut", "TutorialImg animator: FadeIn", "TutorialImg animator: FadeOut", ""), output.ToString());
    }
}
