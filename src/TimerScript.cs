/*
 * Keeps one object alive across scenes that adds 1 to static timer every second while setTimer is
 * true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TimerScript : MonoBehaviour {

    public static int timer = 0;
    public static bool setTimer;
    private static TimerScript instance;

    void Awake()
    {
        // A later copy destroys itself and returns, so the first instance and its coroutine stay
        // the only counter.
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
        StartCoroutine(StartTimerEnum());
    }

    IEnumerator StartTimerEnum()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
           
                if (setTimer)
                {
                    timer++;
                }
            
        }
    }
}
