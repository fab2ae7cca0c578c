/*
 * Destroys its game object after the `time` delay, which Start schedules by calling OnDestroy.
 */
using UnityEngine;

public class EffectTime : MonoBehaviour
{
    public float time;
    // Use this for initialization
   
    void Start()
    {
        OnDestroy();
        
    }
    void OnDestroy()
    {
        Destroy(gameObject, time);
    }
    
}
