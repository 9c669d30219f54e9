/*
 * Guards a join button so it loads scene 22 only once, and provides a coroutine that polls the
 * Photon connection at growing intervals while animating a status text. When a check finds a
 * connection, the coroutine flags multiplayer for the Multiplayer class and loads scene 22. After
 * the last failed check, it re-enables the button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PhotonJoin : MonoBehaviour {

    private const string VERSION = "v1.9.0";

    /// <summary>
    /// Static, so it stays set across instances and scene loads until the coroutine's final failed
    /// check clears it.
    /// </summary>
    public static bool isSet = false;
    public Text txt;

    public void ClickedJoin()
    {
        //Makes sure this function can only be called once
        if(!isSet)
        {
            isSet = true;

            SceneManager.LoadScene(22);
        }
    }

    /// <summary>
    /// Checks run at 1, 2, 3, 5, 8, 13 and 14 seconds after start; for example, a connection made
    /// at 4 seconds is first seen at the 5-second check.
    /// </summary>
    IEnumerator checkConnection()
    {
        yield return new WaitForSeconds(1);
        if (PhotonNetwork.connected == false)
        {
            txt.text = "Connecting .";
        }
        else
        {
            Multiplayer.isMultiplayer = true;
            SceneManager.LoadScene(22);
        }
        yield return new WaitForSeconds(1);
        if (PhotonNetwork.connected == false)
        {
            txt.text = "Connecting ..";
        }
        else
        {

            Multiplayer.isMultiplayer = true;
            SceneManager.LoadScene(22);
        }
        yield return new WaitForSeconds(1);
        if (PhotonNetwork.connected == false)
        {
            txt.text = "Connecting ...";
        }
        else
        {

            Multiplayer.isMultiplayer = true;
            SceneManager.LoadScene(22);
        }
        yield return new WaitForSeconds(2);
        if (PhotonNetwork.connected == false)
        {
            txt.text = "Connecting .";
        }
        else
        {

            Multiplayer.isMultiplayer = true;
            SceneManager.LoadScene(22);
        }
        yield return new WaitForSeconds(3);
        if (PhotonNetwork.connected == false)
        {
            txt.text = "Connecting ..";
        }
        else
        {

            Multiplayer.isMultiplayer = true;
            SceneManager.LoadScene(22);
        }
        yield return new WaitForSeconds(5);
        if (PhotonNetwork.connected == false)
        {
            txt.text = "Connecting ...";
        }
        else
        {

            Multiplayer.isMultiplayer = true;
            SceneManager.LoadScene(22);
        }
        yield return new WaitForSeconds(1);
        if (PhotonNetwork.connected == false)
        {
            txt.text = "Can't Connect - Check Internet";
            // Clearing the flag lets ClickedJoin load the scene again on the next press.
            PhotonJoin.isSet = false;
        }

    }
}
