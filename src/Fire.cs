/*
 * A tappable control that fires toward one side. Shoot destroys the front minion of its linked
 * WaveSpawn, asks SpawnManager for a new pair, and swaps the Player sprite for 0.2 seconds. The
 * first call also enables the animator and clears GameManager's pause flag. After game over, that
 * first-call step is the only part that still runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fire : MonoBehaviour
{
    public string _direct;

    public WaveSpawn _wave;

    public Sprite _spriteNew;

    public Sprite _spritebasic;
    private SpriteRenderer _sprite;
    private bool firstClick;

    public Animator _anim;
  

    // Use this for initialization
    void Start()
    {
        firstClick = true;
        _sprite = GameObject.FindGameObjectWithTag("Player").GetComponent<SpriteRenderer>();

        // When no wave is assigned, the last WaveSpawn whose Left flag matches _direct "left" or
        // "right" is used. Any other _direct value leaves _wave null.
        if (_wave == null)
        {
            WaveSpawn[] gatesSpawn = FindObjectsOfType<WaveSpawn>();
            for (int i = 0; i < gatesSpawn.Length; i++)
            {
                if (gatesSpawn[i].Left == true && _direct == "left")
                {
                    this._wave = gatesSpawn[i];
                }
                else if (gatesSpawn[i].Left == false && _direct == "right")
                {
                    this._wave = gatesSpawn[i];
                }
            }
        }
    }

    public void Shoot()
    {
        if(firstClick == true)
        {
            this._anim.enabled = true;
            firstClick = false;
            GameManager._instance.isPause = false;
        }
        if(GameManager._instance.isOver == true)
        {
            return;
        }
        _wave.Destroy1Enemy();
        SpawnManager.instace.Spawn();
        _sprite.sprite = _spriteNew;
        StartCoroutine(comeback());
    }

    IEnumerator comeback()
    {
        yield return new WaitForSeconds(0.2f);
        _sprite.sprite = _spritebasic;
    }
}
