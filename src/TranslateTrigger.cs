/*
 * Builds a trigger editor's title in the label as a localized heading plus a localized suffix
 * naming the trigger type, both chosen by the saved English index 0 to 9. TranslateTitle is the
 * only entry point: it assigns the heading, then dispatches on the type to one of four private
 * methods that append ": " and the type name in the same language. The heading must be written
 * before the suffix, since the suffix methods only append. For index 0 and a Rotate type the
 * result is "Edit Trigger: Rotate".
 */
using UnityEngine;
using UnityEngine.UI;

public class TranslateTrigger : MonoBehaviour {
    public Text txt;

	/// <summary>
	/// Assigning with = resets any title left from an earlier call, so calling this again for a
	/// different trigger replaces the text rather than extending it. If the stored index matches no
	/// branch, nothing is assigned and no suffix is appended either, so the label keeps its
	/// previous text.
	/// </summary>
	public void TranslateTitle(Trigger.TriggerType type)
    {
        // Ten separate ifs each reread PlayerPrefs; the values are distinct, so at most one
        // assigns, and a missing key reads as 0.
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text = "Edit Trigger";
        }

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text = "Editar Disparador";
        }

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text = "Modifier la Gâchette";
        }

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text = "Modifica Grilletto";
        }

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text = "Editar Gatilho";
        }

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text = "Edit Shkas";
        }

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text = "Corrija el Gatillo";
        }

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text = "Триггер Pедактирования";
        }

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text = "트리거 편집";
        }

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text = "编辑触发器";
        }

        // Only these four types append a suffix; any other enum value leaves just the heading. For
        // index 3 and Flash the text becomes the index-3 heading followed by ": Veloce".
        switch (type)
	    {
            case Trigger.TriggerType.Move:
                TranslateMove();
                break;
            case Trigger.TriggerType.Rotate:
                TranslateRotate();
                break;
            case Trigger.TriggerType.Flash:
                TranslateFlash();
                break;
            case Trigger.TriggerType.Appear:
                TranslateAppear();
                break;
	    }
	}

    /// <summary>
    /// Appends rather than assigns, so it relies on TranslateTitle having just written the heading;
    /// called alone it would add a second suffix to whatever text is there. Indices 4 and 6 append
    /// the same word.
    /// </summary>
    private void TranslateMove()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text += ": Move";
        }

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text += ": Movimiento";
        }

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text += ": Bouge Toi";
        }

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text += ": Mossa";
        }

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text += ": Mover";
        }

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text += ": Veprim";
        }

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text += ": Mover";
        }

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text += ": переехать";
        }

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text += ": 움직임";
        }

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text += ": 移动";
        }
    }

    /// <summary>
    /// Same append-only contract as TranslateMove; indices 4 and 6 append the same suffix.
    /// </summary>
    private void TranslateRotate()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text += ": Rotate";
        }

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text += ": Rotación";
        }

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text += ": Tourner";
        }

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text += ": Ruotare";
        }

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text += ": Girar";
        }

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text += ": Në Formë të Rrotës";
        }

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text += ": Girar";
        }

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text += ": Вращать";
        }

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text += ": 회전하다";
        }

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text += ": 旋转";
        }
    }

    /// <summary>
    /// Same append-only contract; several indices share a suffix (0, 2 and 5; 1 and 6).
    /// </summary>
    private void TranslateFlash()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text += ": Flash";
        }

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text += ": Destello";
        }

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text += ": Flash";
        }

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text += ": Veloce";
        }

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text += ": Instantâneo";
        }

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text += ": Flash";
        }

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text += ": Destello";
        }

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text += ": вспышка";
        }

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text += ": 플래시";
        }

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text += ": 闪";
        }
    }

    /// <summary>
    /// Same append-only contract; indices 1, 4 and 6 append the same suffix.
    /// </summary>
    private void TranslateAppear()
    {
        if (PlayerPrefs.GetInt("English") == 0)
        {
            txt.text += ": Appear";
        }

        if (PlayerPrefs.GetInt("English") == 1)
        {
            txt.text += ": Aparecer";
        }

        if (PlayerPrefs.GetInt("English") == 2)
        {
            txt.text += ": Apparaître";
        }

        if (PlayerPrefs.GetInt("English") == 3)
        {
            txt.text += ": Apparire";
        }

        if (PlayerPrefs.GetInt("English") == 4)
        {
            txt.text += ": Aparecer";
        }

        if (PlayerPrefs.GetInt("English") == 5)
        {
            txt.text += ": Shfaqet";
        }

        if (PlayerPrefs.GetInt("English") == 6)
        {
            txt.text += ": Aparecer";
        }

        if (PlayerPrefs.GetInt("English") == 7)
        {
            txt.text += ": Появляться";
        }

        if (PlayerPrefs.GetInt("English") == 8)
        {
            txt.text += ": 나타나다";
        }

        if (PlayerPrefs.GetInt("English") == 9)
        {
            txt.text += ": 出现";
        }
    }
}
