using UnityEngine;
using UnityEngine.UI;

public class Level13Percentage : MonoBehaviour
{
    // Start is called before the first frame update
    private Text txt;
    void Start()
    {
        txt = gameObject.GetComponent<Text>();
        txt.text = ""+PlayerPrefs.GetInt("Level13Percentage")+"%";
        // A completed level always reads 100%, whatever percentage is stored.
        if (PlayerPrefs.GetInt("Level13Complete") == 1)
        {
            txt.text = "100%";
        }

    }


}
