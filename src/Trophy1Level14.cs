using UnityEngine;
using UnityEngine.UI;
public class Trophy1Level14 : MonoBehaviour
{

    // Start is called before the first frame update
    public Sprite sprite;
    private Image images;
            
    void Start()
    {
        images = gameObject.GetComponent<Image>();
        // Unless this flag is exactly 1, the Image keeps its scene sprite.
        if (PlayerPrefs.GetInt("Unlock89") == 1)
        {
            images.sprite = sprite;
        }
        
    }

   

}
