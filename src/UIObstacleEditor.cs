using UnityEngine;
using UnityEngine.UI;
using System.Linq;

// Handle UI behavior of obstacle editor mode
public class UIObstacleEditor : MonoBehaviour {
    LevelController levelController; // Ref to controller to manage editor things

    // Group menu
    [SerializeField] GameObject groupMenu;
    [SerializeField] InputField groupNumberInputField;
    [SerializeField] GameObject groupNumberDisplay;
    [SerializeField] GameObject groupButtonPrefab;
    // Layer menu
    [SerializeField] GameObject layerMenu;
    [SerializeField] InputField layerNumberInputField;
    [SerializeField] InputField zCoordinateInputField;
    [SerializeField] GameObject mixedLayerSymbol;
    [SerializeField] GameObject mixedZSymbol;
    bool layerChanged;
    bool zChanged;
    bool firstLayerChange;

    // Button text alphas (fades when clicked)
    public Text copyText;
    public Text pasteText;
    public Text freeScaleText;

    // Button image alphas (fade when clicked)
    public Image rotateLeftImage;
    public Image rotateRightImage;            
    public Image deleteImage;

    /// <summary>
    /// Fade and normal colours start out equal, so any visible fade comes from the values set in
    /// the inspector.
    /// </summary>
    public Color colorNormal = Color.black;
    public Color colorFade = Color.black;
    public Color colorPurpleNormal = Color.white;
    public Color colorPurpleFade = Color.white;

    Color newColor;

    const int MovementRate = 1; // constant movement amount
    const int ScaleRate = 1;
    const int RotationRate = 90;

    void Awake() {
        LevelManager.OnLevelCreated += SetLevelController;
        layerChanged = zChanged = false;
    }

    void OnDestroy() {
        LevelManager.OnLevelCreated -= SetLevelController;
    }

    // Get LevelController from current active level
    void SetLevelController() {
        // This stays null until OnLevelCreated fires, so every editor call in this class throws
        // before a level exists.
        levelController = ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel().GetComponent<LevelController>();
    }
    

    // Rotate currently selected obstacles left by 90 degrees
    public void RotateLeft() {
       // A positive angle turns left and a negative one turns right, so RotateRight passes -90.
       levelController.Rotate(false, false, RotationRate);
    }

    // Rotate currently selected obstacles right by 90 degrees
    public void RotateRight() {
       levelController.Rotate(false, false, -RotationRate);
    }

    // Move selected obstacles left
    public void MoveLeft() {
        // The direction carries the sign, and MovementRate is also passed as the distance, so each
        // press moves one unit.
        Point2 direction = new Point2(-MovementRate, 0);
        levelController.Move(direction, false, false, MovementRate);
    }

    // Move selected obstacles up
    public void MoveUp() {
        Point2 direction = new Point2(0, MovementRate);
        levelController.Move(direction, false, false, MovementRate);
    }

    // Move selected obstacles right
    public void MoveRight() {
        Point2 direction = new Point2(MovementRate, 0);
        levelController.Move(direction,false, false, MovementRate);
    }

    // Move selected obstacles down
    public void MoveDown() {
        Point2 direction = new Point2(0, -MovementRate);
        levelController.Move(direction, false, false, MovementRate);
    }

    // Remove selected obstacles from stage
    public void Remove() {
       levelController.Remove(false, false);
    }

    // Scale selected obstacles
    public void Scale() {
        levelController.Scale();
    }

    // Copy obstacles
    public void SetCopyableObstacle() {
        levelController.SetCopyableObstacles();
    }

    // Paste obstacles
    public void PasteObstacle() {
        levelController.PasteObstacle();
    }

    // Toggle whether or not new obstacles should snap to a point on the grid
    public void ToggleSnapToCell() {
        levelController.ToggleSnapToCell();
    }

    // Toggle whether or not new obstacles appear uniformly scale to the grid - turning this off
    // allows the x and y scale of obstacles to be changed independently
    public void ToggleFreeScale() {
        levelController.ToggleFreeScale();
    }

    // Toggle color modification
    public void ToggleColorModification() {
        levelController.ToggleColorModification();
    }

    // Toggle layer modification
    public void ToggleLayerModification() {
        levelController.ToggleLayerModification();
    }

    // Set copy button to faded alpha key position
    public void CopyFade() {
        copyText.color = colorFade;
    }
    // Set copy button to normal alpha key position
    public void CopyNormal() {
        copyText.color = colorNormal;
    }

    // Set paste button to faded alpha key position
    public void PasteFade() {
        pasteText.color = colorFade;
    }
    // Set paste button to normal alpha key position
    public void PasteNormal() {
        pasteText.color = colorNormal;
    }

    // Set "freescale" text to faded alpha key position
    public void FreeScaleFade() {
        freeScaleText.color = colorPurpleFade;
    }
    // Set "freescale" text to normal alpha key position
    public void FreeScaleNormal() {
        freeScaleText.color = colorPurpleNormal;
    }

    // Set rotate left button to faded alpha key position
    public void RotateLeftFade() {
        rotateLeftImage.color = colorFade;
    }
    // Set rotate left button to normal alpha key position
    public void RotateLeftNormal() {
        rotateLeftImage.color = colorNormal;
    }
    
    // Set rotate right button to faded alpha key position
    public void RotateRightFade() {
        rotateRightImage.color = colorFade;
    }
    // Set rotate right button to normal alpha key position
    public void RotateRightNormal() {
        rotateRightImage.color = colorNormal;
    }

    // Set delete button to faded alpha key position
    public void DeleteFade() {
        deleteImage.color = colorFade;
    }
    // Set delete button to normal alpha key position
    public void DeleteNormal() {
        deleteImage.color = colorNormal;
    }

    public void UpdateColorChange(Color color) {
        // This only stores the colour; nothing changes until ChangeColor runs. If it was never
        // set, the default Color (0,0,0,0) is applied.
        newColor = color;
    }

    public void ChangeColor() {
        levelController.ChangeColor(false, false, newColor);
    }

    public void ToggleGroupMenuAppearance (bool isOpen) {
        if (isOpen) {
            // Each child is detached before Destroy because Destroy waits until the end of the
            // frame. Without SetParent(null), childCount never drops and this loop would not end.
            while (groupNumberDisplay.transform.childCount > 0) {
                GameObject child = groupNumberDisplay.transform.GetChild(0).gameObject;
                child.transform.SetParent(null);
                Destroy(child);
            }
            // The buttons are rebuilt into the now empty container. Closing the menu leaves them
            // in place.
            levelController.DisplayGroupNumbers(groupNumberDisplay, groupButtonPrefab, this);
        }
        groupMenu.SetActive(isOpen);
    }

    public void IncrementGroupNumber() {
        int groupNumber;
        bool canParse = int.TryParse(groupNumberInputField.text, out groupNumber);
        // The stepped value stays within 1..1000: "999" becomes "1000" and "1000" stays. Text that
        // does not parse is left unchanged.
        if (canParse && groupNumber < 1000) {
            groupNumber++;
            groupNumberInputField.text = groupNumber.ToString();
        }
    }

    public void DecrementGroupNumber() {
        int groupNumber;
        bool canParse = int.TryParse(groupNumberInputField.text, out groupNumber);
        // The lower bound is 1: "2" becomes "1" and "1" stays.
        if (canParse && groupNumber > 1) {
            groupNumber--;
            groupNumberInputField.text = groupNumber.ToString();
        }
    }

    public void AddGroup() {
        int groupNumber;
        bool canParse = int.TryParse(groupNumberInputField.text, out groupNumber);
        // Only parsing is checked here; the typed value goes to AddGroup as it is.
        if (canParse) {
            levelController.AddGroup(groupNumber, groupNumberDisplay, groupButtonPrefab, this);
        }
    }

    public void RemoveGroup(int group) {
        levelController.RemoveGroup(group, groupNumberDisplay, groupButtonPrefab, this);
    }

    public void IncrementLayerNumber() {
        int layer;
        bool canParse = int.TryParse(layerNumberInputField.text, out layer);
        if (canParse && layer < 1000) {
            // This marks the layer as edited for ChangeLayerAndZ. Typing straight into the field
            // does not set it.
            layerChanged = true;
            // While the mixed symbol is showing, the first press sets 0 instead of stepping and
            // swaps the symbol for the number text.
            if (mixedLayerSymbol.activeSelf) {
                layer = 0;
                mixedLayerSymbol.SetActive(false);
                layerNumberInputField.textComponent.gameObject.SetActive(true);
            }
            else {
                layer++;
            }
            layerNumberInputField.text = layer.ToString();
        }
    }

    public void DecrementLayerNumber() {
        int layer;
        bool canParse = int.TryParse(layerNumberInputField.text, out layer);
        // Together with the increment, this keeps the range at 0..1000, so "0" cannot go lower.
        if (canParse && layer > 0) {
            layerChanged = true;
            if (mixedLayerSymbol.activeSelf) {
                layer = 0;
                mixedLayerSymbol.SetActive(false);
                layerNumberInputField.textComponent.gameObject.SetActive(true);
            }
            else {
                layer--;
            }
            layerNumberInputField.text = layer.ToString();
        }
    }

    public void IncrementZCoordinate() {
        int z;
        bool canParse = int.TryParse(zCoordinateInputField.text, out z);
        // Z stays within -20..20: "19" becomes "20" and "20" stays. The decrement stops at -20 in
        // the same way.
        if (canParse && z < 20) {
            zChanged = true;
            if (mixedZSymbol.activeSelf) {
                z = 0;
                mixedZSymbol.SetActive(false);
                zCoordinateInputField.textComponent.gameObject.SetActive(true);
            }
            else {
                z++;
            }
            zCoordinateInputField.text = z.ToString();
        }
    }

    public void DecrementZCoordinate() {
        int z;
        bool canParse = int.TryParse(zCoordinateInputField.text, out z);
        if (canParse && z > -20) {
            zChanged = true;
            if (mixedZSymbol.activeSelf) {
                z = 0;
                mixedZSymbol.SetActive(false);
                zCoordinateInputField.textComponent.gameObject.SetActive(true);
            }
            else {
                z--;
            }
            zCoordinateInputField.text = z.ToString();
        }
    }

    public void ChangeLayerAndZ() {
        int layer;
        bool canParseLayer = int.TryParse(layerNumberInputField.text, out layer);
        int z;
        bool canParseZ = int.TryParse(zCoordinateInputField.text, out z);

        // If either field does not parse, nothing is applied.
        if (canParseLayer && canParseZ) {
            levelController.ChangeLayerAndZ(layer, z, layerChanged, zChanged);
        }
    }

    public void SetUpLayerMenu(bool mixedLayers, bool mixedZ, int layer, int z) {
        mixedLayerSymbol.SetActive(mixedLayers);
        mixedZSymbol.SetActive(mixedZ);

        // The values are written even when mixed, but the text is hidden so the symbol shows
        // instead.
        layerNumberInputField.text = layer.ToString();
        zCoordinateInputField.text = z.ToString();

        layerNumberInputField.textComponent.gameObject.SetActive(!mixedLayers);
        zCoordinateInputField.textComponent.gameObject.SetActive(!mixedZ);

        // A freshly set-up menu starts with neither value marked as edited.
        layerChanged = zChanged = false;
    }
}
