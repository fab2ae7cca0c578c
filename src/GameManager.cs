/*
 * Holds the shared game state: the score, the game-over and pause flags, and the texts that
 * display them. Awake publishes the first instance through _instance. Start begins paused with a
 * score of 0, and Fire's first shot clears isPause. Each point is saved to PlayerPrefs as Score,
 * and also as HighScore when it is higher; the menu reads both. GameOver and PauseGame also show
 * ads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class GameManager : MonoBehaviour
{
    public static GameManager _instance;

    public int score;

    public bool isOver;

    public bool isPause;

    public Text _scoretxt;
    public Text _scoretext;

    public Text _highscoretext;

    public Animator _anim;

    public GameObject PausePanel;
    void Awake()
    {
        if(_instance == null)
        {
            _instance = this;
        }

    }
    // Use this for initialization
    void Start()
    {
        isPause = true;
        isOver = false;

        score = 0;
        _scoretxt.text = score.ToString();

    }

    public void InscreaseScore()
    {
        score++;
        _scoretxt.text = score.ToString();

        PlayerPrefs.SetInt("Score", score);
        // GetInt returns 0 for an unset key, so a score of 1 already records a HighScore.
        if (score > PlayerPrefs.GetInt("HighScore"))
        {
            PlayerPrefs.SetInt("HighScore", score);
        }
    }

    public void GameOver()
    {
        SoundManager._instance.GameOver();
        isOver = true;
        this._anim.enabled = true;
        _scoretext.text = score.ToString();
        _highscoretext.text = "BEST:" + PlayerPrefs.GetInt("HighScore").ToString();
        AdsControl.Instance.showAds();
    }

    public void Home()
    {
        SoundManager._instance.Tap();
        SceneManager.LoadScene(0);
    }

    public void Replay()
    {
        SoundManager._instance.Tap();
        SceneManager.LoadScene(1);
    }
    public void PauseGame()
    {
        Time.timeScale = 0f;
        PausePanel.SetActive(true);
        AdsControl.Instance.showAds();
    }

    public void ResumeGame()
    {
        Time.timeScale = 1f;
        PausePanel.SetActive(false);
    }

    public void MainMenu()
    {
        // Time.timeScale survives scene loads, so it is reset here after PauseGame set it to 0.
        Time.timeScale = 1f;
        SoundManager._instance.Tap();
        SceneManager.LoadScene(0);
    }
}
