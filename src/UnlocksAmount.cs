using UnityEngine;
using UnityEngine.UI;

public class UnlocksAmount : MonoBehaviour {

    private int counter;
    public Text txt;

    /// <summary>
    /// Runs in Awake, so the text is set before any Start call.
    /// </summary>
    void Awake()
    {
        // Starts at 3. With every flag below set, the total is 3+1+1+1+1+2+1+1 = 11.
        counter = 3;

        if (PlayerPrefs.GetInt("TwitterFollow") == 1)
        {
            counter++;
        }
        if (PlayerPrefs.GetInt("FacebookLike") == 1)
        {
            counter++;
        }
        if (PlayerPrefs.GetInt("RateGame") == 1)
        {
            counter++;
        }
        if (PlayerPrefs.GetInt("Level1Practice") == 1)
        {
            counter++;
        }
        if (PlayerPrefs.GetInt("Level1Complete") == 1)
        {
            // A completed Level1 counts as two unlocks.
            counter = counter + 2;
        }
        if (PlayerPrefs.GetInt("Level1Attempt") == 1)
        {
            counter++;
        }
        if (PlayerPrefs.GetInt("Level1Secret") == 1)
        {
            counter++;
        }


        txt.text = "" + counter + "/11";
    }

}
