using UnityEngine;
using UnityEngine.UI;

public class Trophy3Level6 : MonoBehaviour {

    public Sprite sprite;

    private Image images;

    private void Start()
    {
        images = GetComponent<Image>();
        // A missing key reads as 0, so the default sprite stays until the key is set.
        if (PlayerPrefs.GetInt("Unlock31") == 1)
        {
            images.sprite = sprite;
        }
    }
}
