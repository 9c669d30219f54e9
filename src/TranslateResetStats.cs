/*
 * Fills a UI Text with a reset-statistics caption picked by the integer under the PlayerPrefs key
 * "English". It does this only once, when the component starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateResetStats : MonoBehaviour
{
	/// <summary>
	/// The Text whose content is replaced; assign it in the Inspector.
	/// </summary>
	public Text txt;
	/// <summary>
	/// The key is read only here, so a changed preference shows only after this component starts
	/// again.
	/// </summary>
	void Start ()
	{
        // Each branch re-reads the key. For a stored 7 the checks for 0 to 6 fail and the eighth
        // string is used; 10 or -1 leave the text as it was. The "\n" in most strings splits the
        // caption onto two lines.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Reset\nStats";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Restablecer las\nEstadísticas";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Réinitialiser\nStats";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Resettare le\nStatistiche";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Resetar\nEstatísticas";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Ristartimi i\nStatistikave";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Reiniciar Estado";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "сбросить прогресс";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "상태 초기화";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "重置统计数据";
        }
    }
}
