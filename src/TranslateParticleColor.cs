using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start is empty, so this label keeps whatever caption the scene sets.
/// </summary>
public class TranslateParticleColor : MonoBehaviour
{
    public Text txt;
    // Start is called before the first frame update
    void Start()
    {

    }
}
