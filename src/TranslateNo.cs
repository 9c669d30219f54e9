using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Neither method writes txt, so this label keeps the caption the scene gives it.
/// </summary>
public class TranslateNo : MonoBehaviour
{
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
}
