using UnityEngine;
using UnityEngine.UI;

public class Level16Percentage : MonoBehaviour
{
    // Start is called before the first frame update
    private Text txt;
    void Start()
    {
        txt = gameObject.GetComponent<Text>();
        txt.text = ""+PlayerPrefs.GetInt("Level16Percentage")+"%";
        // A completed level always reads 100%, whatever percentage is stored.
        if (PlayerPrefs.GetInt("Level16Complete") == 1)
        {
            txt.text = "100%";
        }

    }


}
