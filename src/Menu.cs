/*
 * Menu scene controls. Start shows the last Score and the HighScore saved in PlayerPrefs, and
 * PlayeGame loads scene 1. TurnSound toggles SoundManager audio, tinting the icon black when muted
 * and white otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu : MonoBehaviour
{
    public Text _score;

    public Text highscore;

    public Image _image;

    // Use this for initialization
    void Start()
    {
        _score.text = PlayerPrefs.GetInt("Score").ToString();
        highscore.text = "BEST:" + PlayerPrefs.GetInt("HighScore").ToString();
    }

    public void PlayeGame()
    {
        SoundManager._instance.Tap();
        SceneManager.LoadScene(1);
    }

    public void TurnSound()
    {
        SoundManager._instance.Tap();
        SoundManager._instance.TurnAudio();
        if(SoundManager._instance._audio.mute == true)
        {
            _image.color = Color.black;
        }
        else
        {
            _image.color = Color.white;
        }
    }
}
