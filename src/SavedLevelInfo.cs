/*
 * Drives one row in a list of saved levels. SetUpDisplay fills the row from a LevelData: its name,
 * its song, its local ID, a verified icon, a difficulty face chosen from the rating, and a length
 * label chosen from the length and the current language. SelectEntry and DeselectEntry only
 * recolor the button background. SetSelectedLevelChoice reports the local ID of this row back to
 * the UIPreEditor, which must first be supplied through SetPreEditorUI.
 */
using UnityEngine;
using UnityEngine.UI;

public class SavedLevelInfo : MonoBehaviour {

    // Reference Fields

    public Text levelNameText;
    public Image VerifiedImage;
    public Sprite VerifiedYes;
    public Sprite VerifiedNo;
    /// <summary>
    /// Mirrors which verified sprite is shown. Only Verfied and NotVerified change it, and
    /// GetVerifiedFlag reads it.
    /// </summary>
    private bool isVerified;
    
    /// <summary>
    /// Receives one of the seven face sprites below, chosen in SetUpDisplay from the rating of the
    /// level.
    /// </summary>
    public UnityEngine.UI.Image DifficultyFaceImage;

    public UnityEngine.Sprite EasyFace;
    public UnityEngine.Sprite NormalFace;
    public UnityEngine.Sprite HardFace;
    public UnityEngine.Sprite VeryHardFace;

    public Sprite EasyGhostFace;
    public Sprite MediumGhostFace;
    public Sprite ExtremeGhostFace;

    public Outline selectionOutline;
    public Image buttonBackground;

    public Color selectedColor;
    public Color unselectedColor;

    public Text musicTxt;

    /// <summary>
    /// Shows the length label written by isMini, isShort, isMedium or isLong.
    /// </summary>
    public Text txt;
    public Button selectionButton;

    
    // Private Fields

    private int localID;

    // UI Reference

    private UIPreEditor preEditorUI;
    


    // Public Methods

    public void SetLevelName(string name)
    {
        levelNameText.text = name;
    }

    public void Verfied()
    {
        // overrideSprite is drawn in place of the own sprite of the Image without replacing that
        // sprite.
        VerifiedImage.overrideSprite = VerifiedYes;
        isVerified = true;
    }

    public void NotVerified()
    {
        VerifiedImage.overrideSprite = VerifiedNo;
        isVerified = false;
    }

    public bool GetVerifiedFlag()
    {
        return isVerified;
    }

    /// <summary>
    /// Each difficulty method swaps only the face image, so the last one called decides what is
    /// shown.
    /// </summary>
    public void isEasy()
    {
        DifficultyFaceImage.overrideSprite = EasyFace;
    }

    public void isNormal()
    {
        DifficultyFaceImage.overrideSprite = NormalFace;
    }

    public void isHard()
    {
        DifficultyFaceImage.overrideSprite = HardFace;
    }

    public void isVeryHard()
    {
        DifficultyFaceImage.overrideSprite = VeryHardFace;
    }

    public void isEasyGhost()
    {
        DifficultyFaceImage.overrideSprite = EasyGhostFace;
    }

    public void isMediumGhost()
    {
        DifficultyFaceImage.overrideSprite = MediumGhostFace;
    }

    public void isExtremeGhost()
    {
        DifficultyFaceImage.overrideSprite = ExtremeGhostFace;
    }

    public void SetSongName(string name)
    {
        musicTxt.text = name;
    }

    /// <summary>
    /// Chooses the label from the integer stored under the PlayerPrefs key "English". Indices 0 to
    /// 9 each have a fixed string, and any other value leaves the previous text in place. A missing
    /// key reads as 0, so the index 0 label is the default.
    /// </summary>
    public void isMini()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Mini";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Minúsculo";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Minuscule";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Piccolo";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Minúsculo";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "I Vockël";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Minúsculo";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "крошечный";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "작은";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "小";
        }
    }

    /// <summary>
    /// Uses the same language indexing as isMini; index 0 gives "Short".
    /// </summary>
    public void isShort()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Short";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Corto";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Court";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Corto";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Baixo";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "I Shkurt";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Corto";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "короткий";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "짧은";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "短";
        }
    }

    /// <summary>
    /// Uses the same indexing; several indices here share the text "Normal".
    /// </summary>
    public void isMedium()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Normal";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Normal";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Ordinaire";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Normale";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Normal";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Normal";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Normal";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Нормальный";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "표준";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "正常";
        }
    }

    /// <summary>
    /// Uses the same indexing as the other length labels; indices outside 0 to 9 leave txt
    /// unchanged.
    /// </summary>
    public void isLong()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Long";
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Largo";
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Longue";
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Lungo";
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Longo";
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Gjatë";
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Largo";
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Длинный";
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "긴";
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "长";
        }
    }

    public void DeselectEntry()
    {
        buttonBackground.color = unselectedColor;
    }

    /// <summary>
    /// Only the background color changes; nothing here deselects any other row.
    /// </summary>
    public void SelectEntry()
    {
        buttonBackground.color = selectedColor;
    }

    public int GetLocalID()
    {
        return localID;
    }

    public void SetLocalID(int ID)
    {
        localID = ID;
    }

    /// <summary>
    /// Stores the pre-editor that SetSelectedLevelChoice reports to. This is the only reference the
    /// row keeps to it.
    /// </summary>
    public void SetPreEditorUI(UIPreEditor ui)
    {
        preEditorUI = ui;
    }

    /// <summary>
    /// Throws a NullReferenceException if SetPreEditorUI has not been called first, because
    /// preEditorUI starts as null.
    /// </summary>
    public void SetSelectedLevelChoice()
    {
        preEditorUI.SetSelectedLevelChoice(localID);
    }

    /// <summary>
    /// Reads everything from data in one pass. Every step writes to one of the serialized
    /// references, so those must be assigned before this is called.
    /// </summary>
    public void SetUpDisplay(LevelData data)
    {
        levelNameText.text = data.GetName();
        musicTxt.text = data.GetSongName();
        localID = data.GetLocalID();

        // The server flag sets both the verified icon and isVerified together.
        bool verified = data.GetServerFlag();
        if (verified)
        {
            Verfied();
        }
        else
        {
            NotVerified();
        }

        int rating = data.GetRating();
        int length = data.GetLength();

        // Ratings 0 to 5 map to six faces in order. Any other value, including negatives and 6 or
        // above, falls to the extreme ghost face; for example, rating 9 shows ExtremeGhostFace.
        switch (rating)
        {
            case 0:
                isEasy();
                break;
            case 1:
                isNormal();
                break;
            case 2:
                isHard();
                break;
            case 3:
                isVeryHard();
                break;
            case 4:
                isEasyGhost();
                break;
            case 5:
                isMediumGhost();
                break;
            default:
                isExtremeGhost();
                break;
        }

        // Lengths 0, 1 and 2 give the mini, short and medium labels. Every other value, for
        // example 5 or -1, gives the long label.
        switch (length)
        {
            case 0:
                isMini();
                break;
            case 1:
                isShort();
                break;
            case 2:
                isMedium();
                break;
            default:
                isLong();
                break;
        }
    }
}
