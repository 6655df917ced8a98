/*
 * Drives the game's interface: it keeps a running score in a Text label and fades panels, the
 * tutorial image and the score label through Animator triggers. It also loads scenes after short
 * delays so the fade-out animations can play first. State that must outlive a scene sits in
 * PlayerPrefs under "hs" (best score), "score" (last score) and "replay" (a count of play and
 * replay presses). Start must run before ShowGameOverPanel, because it resolves the ad component
 * that the panel uses.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour {

    private const string subject = "Hurdle Ball";
    private const string body = "Beat the score 100 in Hurdle Ball for your chance to win a FREE hoverboard!";
    private const string PlayStoreLink = "https://play.google.com/store/apps/details?id=com.Zensarex.HurdleBall";

    public Text Score;
    public Text GOScore;
    public Text GOHighscore;

    public Image TutorialImg;

    public GameObject MainMenuPanel;
    public GameObject GameOverPanel;

    public AudioSource clickS;
    public AudioSource tapS;
    public AudioSource errorS;

    private GameObject _player;

    private bool isTutShown = false;
    private int _scorePoints;

    /// <summary>
    /// Mirrors the "replay" key, and is re-read from PlayerPrefs before each increment, so a value
    /// loaded in an earlier scene is never reused.
    /// </summary>
    int replayCounter;

    ChartboostExample cb;



	// Use this for initialization
	void Start () {



        // Needs an object tagged ChartBoostObj in the scene; if none is found, this lookup fails
        // and cb stays unset.
        cb = GameObject.FindGameObjectWithTag("ChartBoostObj").GetComponent<ChartboostExample>();

        // Seeds the keys only on first launch, so an existing high score and replay count are
        // kept.
        if (!PlayerPrefs.HasKey("hs"))
        {
            PlayerPrefs.SetInt("hs", 0);
            PlayerPrefs.SetInt("score", 0);
            PlayerPrefs.SetInt("replay", 0);
        }


        _player = GameObject.FindGameObjectWithTag("Player");
        Score.text = "0";

        GOScore.text = "0";
        GOHighscore.text = "0";
        _scorePoints = 0;
        // The last score is zeroed on every scene start, so it holds a real value only between a
        // game over and the next load.
        PlayerPrefs.SetInt("score", 0);

        replayCounter = PlayerPrefs.GetInt("replay");


	}

    public void RestartScore() {
        _scorePoints = 0;
        Score.text = _scorePoints.ToString();
    }


    public void UpdateScore()
    {
        _scorePoints++;
        Score.text = _scorePoints.ToString();
    }


    public void ShowGameOverPanel() {
        GameOverPanel.GetComponent<Animator>().SetTrigger("FadeIn");

        GOScore.text = Score.text;

        // With hs 12 and a score of 15, hs becomes 15 and the label shows 15; with a score of 10,
        // hs and the label stay 12.
        if (_scorePoints > PlayerPrefs.GetInt("hs"))
        {
            PlayerPrefs.SetInt("hs", _scorePoints);
        }

        GOHighscore.text = PlayerPrefs.GetInt("hs").ToString();
        PlayerPrefs.SetInt("score", _scorePoints);
        GameObject.FindGameObjectWithTag("GooglePlay").GetComponent<LeaderBoardManager>().OnAddScoreToLeaderBoard();

        // The ad fires once "replay" reaches 5 and then resets it, so five more play or replay
        // presses are needed before the next ad.
        if (PlayerPrefs.GetInt("replay") >= 5)
        {
            PlayerPrefs.SetInt("replay", 0);
            cb.ShowAd();
        }

    }


    public void HideGameOverPanel() {
        GameOverPanel.GetComponent<Animator>().SetTrigger("FadeOut");
        isTutShown = false;
    }

    public void ShowMainMenuPanel() {
        MainMenuPanel.GetComponent<Animator>().SetTrigger("FadeIn");
        isTutShown = false;
    }

    public void HideMainMenuPanel() {
        MainMenuPanel.GetComponent<Animator>().SetTrigger("FadeOut");
    }


    /// <summary>
    /// Counts this press toward the ad threshold before leaving the menu.
    /// </summary>
    public void PlayBtnPress() {

        replayCounter = PlayerPrefs.GetInt("replay");
        replayCounter++;
        PlayerPrefs.SetInt("replay", replayCounter);

        clickS.Play();
        HideMainMenuPanel();
        StartCoroutine(StartGame());
    }

    IEnumerator StartGame() {
        // The delay lets the menu's FadeOut animation play before the scene changes.
        yield return new WaitForSeconds(0.8f);
        SceneManager.LoadScene("StartGame");
    }

    public void lbBtnPress() {
        clickS.Play();
    }

    /// <summary>
    /// Despite its name, this button shares text: it plays the click sound and opens Android's send
    /// chooser with a subject and a message carrying the store link. It works only on an Android
    /// device.
    /// </summary>
    public void noAdsBtnPress() {
        clickS.Play();

        // Create the intent and properties needed to share the text on Android
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent"); // Create an Intent object
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND")); // Set the Intent action to ACTION_SEND
        intentObject.Call<AndroidJavaObject>("setType", "text/plain"); // Set the type of content that will be shared
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject); // Add the subject text
        string message = body + " \n" + System.Uri.EscapeUriString(PlayStoreLink); // Define the text to share in a string
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), message); // Add the text to share

        // Invoke the Android share window
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);
    }

    /// <summary>
    /// Counts toward the ad threshold just as the play button does.
    /// </summary>
    public void replayBtnPress() {

        replayCounter = PlayerPrefs.GetInt("replay");
        replayCounter++;
        PlayerPrefs.SetInt("replay", replayCounter);
     

        clickS.Play();
        HideGameOverPanel();
        StartCoroutine(RestartScene());
    }

    IEnumerator RestartScene() {
        // The one-second wait covers the game-over panel's FadeOut before the reload.
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("RestartFromGO");
    }


    public void homeBtnPress() {
        clickS.Play();
        HideGameOverPanel();
        StartCoroutine(ReloadMainMenu());
    }


    public void rateBtnPress()
    {
        clickS.Play();
        // The market: scheme asks the device to open the store app's page rather than a browser.
        Application.OpenURL("market://details?id=com.Zensarex.HurdleBall");
    }

    IEnumerator ReloadMainMenu() {
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene("MainMenu");
    }




    /// <summary>
    /// This must be started with StartCoroutine; the 0.01 s wait pushes the trigger to a later
    /// frame.
    /// </summary>
    public IEnumerator ShowTutorial() {
        yield return new WaitForSeconds(0.01f);
        TutorialImg.GetComponent<Animator>().SetTrigger("FadeIn");
    }

    public IEnumerator HideTutorial() {
        yield return new WaitForSeconds(0.01f);
        TutorialImg.GetComponent<Animator>().SetTrigger("FadeOut");
    }

    public void ShowScore() {
        Score.GetComponent<Animator>().SetTrigger("FadeIn");
    }

    public void HideScore() {
        Score.GetComponent<Animator>().SetTrigger("FadeOut");
    }
}
