/*
 * Keeps one sound player alive across scene loads, playing fixed clips or toggling mute through
 * one AudioSource.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager _instance;
    public AudioSource _audio;
    public AudioClip button;
    public AudioClip _explosion;
    public AudioClip _dead;
    public AudioClip over;

    void Awake()
    {
        DontDestroyOnLoad(transform);
        // A copy arriving with a new scene removes its own object.
        if(FindObjectsOfType(GetType()).Length > 1)
        {
            Destroy(gameObject);
        }
        if(_instance == null)
        {
            _instance = this;
        }
    }

    void Start()
    {
        // The play methods need an AudioSource on this same object.
        _audio = GetComponent<AudioSource>();
    }

    public void TurnAudio()
    {
        if (_audio.mute == true)
        {
            _audio.mute = false;
        }
        else
        {
            _audio.mute = true;
        }
    }

    public void Tap()
    {
        // PlayOneShot lets clips overlap without stopping each other.
        _audio.PlayOneShot(button);
    }

    public void Explosion()
    {
        _audio.PlayOneShot(_explosion);
    }

    public void Dead()
    {
        _audio.PlayOneShot(_dead);
    }

    public void GameOver()
    {
        _audio.PlayOneShot(over);
    }


}
