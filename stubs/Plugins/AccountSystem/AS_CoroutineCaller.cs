// Stand-in for the account-system add-on's core: a hidden object that runs one request coroutine.

using System.Collections;
using UnityEngine;

public class AS_CoroutineCaller : MonoBehaviour
{
    public static void Run(IEnumerator routine)
    {
        GameObject callerObject = new GameObject("AS_CoroutineCaller");
        DontDestroyOnLoad(callerObject);
        AS_CoroutineCaller caller = callerObject.AddComponent<AS_CoroutineCaller>();
        caller.StartCoroutine(caller.RunThenDestroy(routine));
    }

    private IEnumerator RunThenDestroy(IEnumerator routine)
    {
        yield return StartCoroutine(routine);
        Destroy(gameObject);
    }
}
