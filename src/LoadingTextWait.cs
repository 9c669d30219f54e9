/*
 * Animates a loading label by cycling a Text through a localized word followed by no dots, one
 * dot, then two dots, changing every half second without end. Start launches the Loading
 * coroutine, and each step reads the "English" PlayerPrefs integer to choose the language. Because
 * that value is read again at every step, changing it takes effect at the next step. Values
 * outside 0 to 9 match no branch and leave the text as it was.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Loading text animation class.
/// </summary>
public class LoadingTextWait : MonoBehaviour
{
    /// <summary>
    /// The loading text.
    /// </summary>
    public Text txt;

    /// <summary>
    /// Begin animation loop.
    /// </summary>
    private void Start ()
    {
        // Starting the coroutine by its string name means StopCoroutine with the same string can
        // stop it.
        StartCoroutine("Loading");
    }

    /// <summary>
    /// Animate loading text
    /// </summary>
    /// <returns></returns>
    private IEnumerator Loading()
    {
        // The loop never exits by itself; it ends only when Unity stops the coroutine, for example
        // when this object is disabled or destroyed.
        while (true)
        {
            // A missing key reads as 0 in PlayerPrefs.GetInt, so the first text is the default.
            // Values 1 and 6 produce the same word.
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "Loading";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "Cargando";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "Chargement";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "Caricamento";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "Carregando";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "Ngarkim";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "Cargando";
            }
            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "погрузка";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "로딩";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "加载";
            }
            // Each wait lasts 0.5 seconds, so one full cycle of three frames takes 1.5 seconds.
            yield return new WaitForSeconds(0.5f);
            // In the second frame, one dot follows the word after a space. A value with no branch
            // keeps whatever text the label already had.
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "Loading .";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "Cargando .";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "Chargement .";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "Caricamento .";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "Carregando .";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "Ngarkim .";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "Cargando .";
            }
            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "погрузка .";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "로딩 .";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "加载 .";
            }
            yield return new WaitForSeconds(0.5f);
            // In the third frame, two dots follow the word. After the next wait, the loop returns
            // to the bare word.
            if (PlayerPrefs.GetInt("English") == 0)
            {
                txt.text = "Loading ..";
            }
            else if (PlayerPrefs.GetInt("English") == 1)
            {
                txt.text = "Cargando ..";
            }
            else if (PlayerPrefs.GetInt("English") == 2)
            {
                txt.text = "Chargement ..";
            }
            else if (PlayerPrefs.GetInt("English") == 3)
            {
                txt.text = "Caricamento ..";
            }
            else if (PlayerPrefs.GetInt("English") == 4)
            {
                txt.text = "Carregando ..";
            }
            else if (PlayerPrefs.GetInt("English") == 5)
            {
                txt.text = "Ngarkim ..";
            }
            else if (PlayerPrefs.GetInt("English") == 6)
            {
                txt.text = "Cargando ..";
            }
            else if (PlayerPrefs.GetInt("English") == 7)
            {
                txt.text = "погрузка ..";
            }
            else if (PlayerPrefs.GetInt("English") == 8)
            {
                txt.text = "로딩 ..";
            }
            else if (PlayerPrefs.GetInt("English") == 9)
            {
                txt.text = "加载 ..";
            }
            yield return new WaitForSeconds(0.5f);
        }
    }
}
