using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Delay : MonoBehaviour {

    private int num;

    private void Start()
    {
        num = 2;

			StartCoroutine (LoadLevel());

    }

    IEnumerator LoadLevel()
    {
        // Waits one second, then loads the scene at build index 1 of the Build Settings list.
        yield return new WaitForSeconds(1f);
            SceneManager.LoadScene(1);
    }
}
