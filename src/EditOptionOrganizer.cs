/*
 * Exposes two serialized arrays from a project asset: edit-mode options and their icons. The
 * getters return the arrays themselves, so anything a caller writes into them changes the data of
 * the asset.
 */
using UnityEngine;

[CreateAssetMenuAttribute(fileName = "Edit Option Organizer", menuName = "Edit Option Organizer")]
public class EditOptionOrganizer : ScriptableObject {

    private const string AssetPath = "Assets/Level Editor/Scriptable Objects/EditOptionOrganizer.asset";



    // Serialized Fields

    [Tooltip("List of obstacle categories")]
    [SerializeField]
    private EditModeOption[] editOptions;

    [Tooltip("List of obstacle categories")]
    [SerializeField]
    private Sprite[] editOptionIcons;



    // Getters/Setters

    public EditModeOption[] GetEditOptions() {
        return editOptions;
    }

    public Sprite[] GetEditOptionIcons() {
        return editOptionIcons;
    }
}
