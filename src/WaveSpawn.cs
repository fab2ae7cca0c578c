/*
 * Runs one gate's queue of approaching minions; the two gates find each other in Awake. Enemies
 * holds the queue front-first, and childs holds the child transforms that ArrangeChilds stacks
 * distance apart. Each frame, the front minion's distance to the player sets every Enemy's speed
 * and can end the game. A shot removes this gate's front, and the other gate drops its own front,
 * keeping the two queues paired.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WaveSpawn : MonoBehaviour
{
    public List<GameObject> Enemies = new List<GameObject>();

    public List<Transform> childs = new List<Transform>();

    public bool Left;

    public GameObject[] EnemyPref;

    public float distance;

    private WaveSpawn _wavespawn;

    private GameObject _player;

    public float basicSpeed;

    // Use this for initialization
    void Start()
    {
        _player = GameObject.FindGameObjectWithTag("Player");
        FirstSpawn();
        basicSpeed = FindObjectOfType<Enemy>().Speed;
    }

    void Awake()
    {
        WaveSpawn[] gatesSpawn = FindObjectsOfType<WaveSpawn>();
        for (int i = 0; i < gatesSpawn.Length; i++)
        {
            if (gatesSpawn[i] != this)
            {
                _wavespawn = gatesSpawn[i];
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Nulls are cleared first so Enemies[0] is a live minion; an empty list throws on the next
        // line.
        RemoveNull();
        float dist = Vector2.Distance(Enemies[0].transform.position, _player.transform.position);
        // Distance bands: 5 sets every Enemy in the scene, on both gates, to 3x basicSpeed. 3
        // restores basicSpeed. 1.5 falls through to the game-over check below.
        if (dist > 4f)
        {
            Enemy[] enemys = FindObjectsOfType<Enemy>();
            for (int i = 0; i < enemys.Length; i++)
            {
                enemys[i].Speed = basicSpeed * 3f;
            }
        }
        else if (dist >= 2f && dist <= 4f)
        {
            Enemy[] enemys = FindObjectsOfType<Enemy>();
            for (int i = 0; i < enemys.Length; i++)
            {
                enemys[i].Speed = basicSpeed;
            }
        }
        else if (Enemies[0].GetComponent<Enemy>().isEnemy == true)
        {
            if (GameManager._instance.isOver == false)
            {
                GameManager._instance.GameOver();
            }
            Enemies[0].transform.position = Vector2.MoveTowards(Enemies[0].transform.position, _player.transform.position, 3f * Time.deltaTime);
        }
    }
    public void SpawnMinion(int number)
    {
        RemoveNull();
        GameObject enemy = Instantiate(EnemyPref[number], this.transform.position, Quaternion.identity);
        AdditionList(enemy);
        enemy.transform.parent = this.transform;
        ArrangeChilds();
        RemoveNull();
    }

    public void AdditionList(GameObject enemy)
    {
        if (!Enemies.Contains(enemy))
        {
            Enemies.Add(enemy);
        }
    }

    public void RemoveNull()
    {
        // Remove shifts later items down, so i steps back to recheck the same index. Destroyed
        // Unity objects compare equal to null.
        for (int i = 0; i < Enemies.Count; i++)
        {
            if (Enemies[i] == null)
            {
                Enemies.Remove(Enemies[i]);
                i--;
            }
        }
        for (int i = 0; i < childs.Count; i++)
        {
            if (childs[i] == null)
            {
                childs.Remove(childs[i]);
                i--;
            }
        }
    }

    public void Destroy1Enemy()
    {
        if (Enemies[0] != null)
        {
            // Turns the player toward the front minion: a diff of (1, 1) gives Atan2 = 45 degrees
            // about the z axis.
            Vector3 diff = Enemies[0].transform.position - _player.transform.position;
            float z = Mathf.Atan2(diff.y, diff.x) * Mathf.Rad2Deg;
            _player.transform.rotation = Quaternion.AngleAxis(z, Vector3.forward);

            if (Enemies[0].GetComponent<Enemy>().isEnemy == true)
            {
                SoundManager._instance.Explosion();
                GameManager._instance.InscreaseScore();
            }
            else
            {
                SoundManager._instance.Dead();
                GameManager._instance.GameOver();
            }
            Enemies[0].GetComponent<Enemy>().Destroy();
            // The opposite gate drops its front too, so both queues advance together, matching
            // Spawn adding one minion per gate.
            _wavespawn.DestroyOnRange();
            RemoveNull();
        }
    }

    public void DestroyOnRange()
    {
        if (Enemies[0] != null)
        {
            if (Left == true)
            {
                Enemies[0].GetComponent<Enemy>().DisAppear(0);
            }
            else
            {
                Enemies[0].GetComponent<Enemy>().DisAppear(1);
            }
            Enemies.Remove(Enemies[0]);
        }
    }
    public void ArrangeChilds()
    {
        if (GameManager._instance.isOver == true)
        {
            return;
        }
        for (int i = 0; i < this.transform.childCount; i++)
        {
            if (!childs.Contains(this.transform.GetChild(i)))
            {
                childs.Add(this.transform.GetChild(i));
            }
        }
        for (int i = 1; i < childs.Count; i++)
        {
            // Each child sits distance above the previous one, starting from childs[0]. With
            // childs[0] at y -8 and distance 1.5, the next children land at -6.5 and -5.
            childs[i].localPosition = new Vector3(0, childs[i - 1].localPosition.y + distance, 0);
        }
    }

    private void FirstSpawn()
    {
        if(Left == true)
        {
            GameObject enemy = Instantiate(EnemyPref[0], this.transform.position, Quaternion.identity);
            AdditionList(enemy);
            enemy.transform.parent = this.transform;
            // The first minion starts 8 units below the gate and becomes the base that
            // ArrangeChilds stacks on.
            enemy.transform.localPosition = new Vector3(0,-8f,0);
            // Only the left gate starts the paired waves, so SpawnManager.FirstSpawn runs once
            // rather than once per gate.
            SpawnManager.instace.FirstSpawn();
        }
        else
        {
            GameObject enemy = Instantiate(EnemyPref[1], this.transform.position, Quaternion.identity);
            AdditionList(enemy);
            enemy.transform.parent = this.transform;
            enemy.transform.localPosition = new Vector3(0, -8f, 0);
        }
    }
}
