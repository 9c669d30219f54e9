using UnityEngine;
using UnityEngine.UI;

public class Level15Percentage : MonoBehaviour
{
    // Start is called before the first frame update
    private Text txt;
    void Start()
    {
        txt = gameObject.GetComponent<Text>();
        // Shows the best wave saved; with nothing saved it reads Wave 0.
        txt.text = "Wave "+PlayerPrefs.GetInt("Level15wavebest");
   

    }


}
