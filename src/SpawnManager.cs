/*
 * Feeds both WaveSpawn gates in pairs. Awake publishes the first instance and records the left and
 * right gates by their Left flag. Start places the ShootThisGuy marker under the lowest scene
 * Enemy flagged isEnemy. Each Spawn gives one gate prefab 0 and the other prefab 1, picked at
 * random, so the two sides always get different kinds. FirstSpawn repeats this numberwave times.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SpawnManager : MonoBehaviour
{
    public static SpawnManager instace;
    
    private WaveSpawn _waveleft;

    private WaveSpawn _waveright;

    List<Enemy> allEnemy = new List<Enemy>();

    public int numberwave;
    private Enemy lowestEnemy;

    public GameObject ShootThisGuy;

    void Awake()
    {
        if(instace == null)
        {
            instace = this;
        }

        WaveSpawn[] gatesSpawn = FindObjectsOfType<WaveSpawn>();
        for (int i = 0; i < gatesSpawn.Length; i++)
        {
            if (gatesSpawn[i].Left == true)
            {
                this._waveleft = gatesSpawn[i];
            }
            else
            {
                this._waveright = gatesSpawn[i];
            }
        }
    }

    // Use this for initialization
    void Start()
    {
        Enemy[] enemys = FindObjectsOfType<Enemy>();
        for (int i = 0; i < enemys.Length; i++)
        {
            if (enemys[i].isEnemy == true)
            {
                allEnemy.Add(enemys[i]);
            }
        }

        // Throws if no Enemy with isEnemy exists at Start, because allEnemy[0] is read without a
        // count check.
        lowestEnemy = allEnemy[0];

        for(int i = 1; i<allEnemy.Count; i++)
        {
            if(allEnemy[i].transform.position.y < lowestEnemy.transform.position.y)
            {
                lowestEnemy = allEnemy[i];
            }
        }
        // The marker sits 0.5 units below that enemy: an enemy at (1, -3) puts it at (1, -3.5, 0).
        ShootThisGuy.transform.position = new Vector3(lowestEnemy.transform.position.x, lowestEnemy.transform.position.y - 0.5f,0f);
    }

    public void Spawn()
    {
        int index = UnityEngine.Random.Range(0,2);

        if(index == 0)
        {
            _waveleft.SpawnMinion(0);
            _waveright.SpawnMinion(1);
        }
        else
        {
            _waveleft.SpawnMinion(1);
            _waveright.SpawnMinion(0);
        }
    }

    public void FirstSpawn ()
    {
        for (int i= 0; i<numberwave; i++)
        {
            Spawn();
        }
    }
}
