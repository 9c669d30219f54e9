/*
 * Picks the label text at start from the saved English index, with a fixed two-line string for
 * each value 0 to 9.
 */
using UnityEngine;
using UnityEngine.UI;


public class TranslateUserSearch : MonoBehaviour {
    public Text txt;
	// Use this for initialization
	void Start ()
	{
	    // Every string breaks with \n to keep the label on two lines. Without the key the index is
	    // 0; any value outside 0 to 9 leaves the text unchanged.
	    if (PlayerPrefs.GetInt("English") == 0)
	    {
	        txt.text = "User\nSearch";
	    }

	    if (PlayerPrefs.GetInt("English") == 1)
	    {
	        txt.text = "Busqueda\nde Usuarios";
	    }

	    if (PlayerPrefs.GetInt("English") == 2)
	    {
	        txt.text = "Recherche\nD’Utilisateur";
	    }

	    if (PlayerPrefs.GetInt("English") == 3)
	    {
	        txt.text = "Cerca un\nUtente";
	    }

	    if (PlayerPrefs.GetInt("English") == 4)
	    {
	        txt.text = "Pesquisar\nUsuários";
	    }

	    if (PlayerPrefs.GetInt("English") == 5)
	    {
	        txt.text = "Kërkimi i\nLlogarisë";
	    }

	    if (PlayerPrefs.GetInt("English") == 6)
	    {
	        txt.text = "Buscar\nUsuario";
	    }

	    if (PlayerPrefs.GetInt("English") == 7)
	    {
	        txt.text = "Поиск\nИгроков";
	    }

	    if (PlayerPrefs.GetInt("English") == 8)
	    {
	        txt.text = "유저\n검색";
	    }

	    if (PlayerPrefs.GetInt("English") == 9)
	    {
	        txt.text = "用户\n搜索";
	    }
    }
}
