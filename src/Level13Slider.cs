using UnityEngine;
using UnityEngine.UI;

public class Level13Slider : MonoBehaviour
{

    public Slider slider;
    // Start is called before the first frame update
    
    void Start()
    {
        // With nothing saved, PlayerPrefs returns 0 and the bar shows empty.
        slider.value = PlayerPrefs.GetInt("Level13Percentage");
    }

   

}
