/*
 * Plays an unlock animation once on Awake. An unset orientation reads as 0 and picks the first
 * clip; any other value picks the second.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewBestAnimScript : MonoBehaviour
{
    public Animation anim;

    void Awake()
    {
        if (PlayerPrefs.GetInt("orientation") == 0)
        {
            anim.Play("NewUnlockAnimFinal");
        }
        else
        {
            anim.Play("NewUnlockAnimFinal2");
        }
    }
}
