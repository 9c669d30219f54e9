/* This script allows the player to cycle through categories and their respective lists of obstacles/decorations.
 * It supports each category having multiple pages of its own obstacles.
 */

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills a panel with buttons for one page at a time, showing either the obstacles of the current
/// category (build mode) or the edit-mode actions. Awake caches the categories and edit options and
/// subscribes to LevelManager.OnLevelCreated. When a level is created, SetLevelController hands the
/// editing controls to that level's LevelController and opens the Spikes category. ChangeCategory,
/// TurnObstaclesPage, DisplayBuildUI and DisplayEditUI each update the page state, then clear the
/// panel and call UpdateChoices to rebuild it. Obstacle buttons report clicks through
/// SetActiveObstacle, which recolors the page and forwards the choice to the LevelController.
/// </summary>
public class UIObstacleSelection : MonoBehaviour {
    [Tooltip("Level Controller used")]
    [SerializeField]
    private LevelController levelController;
    [Tooltip("Obstacle Categorizer used to control the buttons")]
    [SerializeField]
    private ObstacleCategorizer obstacleCategorizer;
    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private EditOptionOrganizer editOptionOrganizer;

    [Tooltip("Button to turn to the page left for obstacles")]
    [SerializeField]
    private Button moveObstaclesLeftButton;
    [Tooltip("Button to turn to the page right for obstacles")]
    [SerializeField]
    private Button moveObstaclesRightButton;

    [Tooltip("Button to copy objects")]
    [SerializeField]
    private Button copyButton;
    [Tooltip("Button to paste objects")]
    [SerializeField]
    private Button pasteButton;
    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Button undoButton;
    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Button redoButton;
    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Button deleteButton;
    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Button snapToggleButton;
    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Button freeScaleButton;
    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Button editTriggerButton;
    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Button setGroupButton;
    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Color selectedColor;
    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Color unselectedColor;

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private int numObstaclesPerPage = 10;
    [Tooltip("Level Controller used")]
    [SerializeField]
    private GameObject objectPoolPanel;
    [Tooltip("Level Controller used")]
    [SerializeField]
    private GameObject editButtonPrefab;
    [Tooltip("Level Controller used")]
    [SerializeField]
    private GameObject buildCategoryButtons;

    /// <summary>
    /// Applied to each new button after it is parented to the panel, so the button ignores the
    /// panel's own scale.
    /// </summary>
    private Vector3 defaultScale = new Vector3(1f, 1f, 0f);

    private ObstacleCategoryKey currentCategoryKey;
    /// <summary>
    /// Page shown right now, counted from 1, in whichever mode is active; totalObstaclePages below
    /// is that mode's page count.
    /// </summary>
    private int obstaclePageNumber;
    private int totalObstaclePages;
    private ObstacleCategory[] categories;
    private ObstacleCategory currentCategory;
    private ObstacleChoice[] currentObstacleChoices;
    private EditModeOption[] editOptions;
    private Sprite[] editOptionIcons;

    /// <summary>
    /// Remembers the build-mode page and page count while edit mode is shown, so DisplayBuildUI can
    /// return to them.
    /// </summary>
    private int currentObstaclePage;
    private int currentTotalObstaclePages;
    private bool inEditMode;

    /* Prepare the script by looking for the obstacle categorizer and getting all categories and
     * the current active LevelController.
     */
    private void Awake() {
        if (!obstacleCategorizer) {
            Debug.LogError("You must include an Obstacle Categorizer!  (It can be found in the Obstacles menu.)");
        }
        if (!editOptionOrganizer) {
            Debug.LogError("You must include an Edit Option Organizer!  (It can be found in the Scriptable Object menu.)");
        }

        // Debug.LogError above does not stop execution, so these calls run whether or not the
        // references were assigned.
        editOptions = editOptionOrganizer.GetEditOptions();
        editOptionIcons = editOptionOrganizer.GetEditOptionIcons();

        categories = obstacleCategorizer.GetObstacleCategories();

        // An empty category array is only logged here; ChangeCategory still indexes into it later.
        if (categories.Length == 0) {
            Debug.LogError("You must include at least one Category in the Obstacle Categorizer!");
        }

        // Paired with the removal in OnDestroy so a destroyed component is not called when a later
        // level is created.
        LevelManager.OnLevelCreated += SetLevelController;

        currentObstaclePage = 1;
        inEditMode = false;

        // Refilled by UpdateChoices with only the current page's choices, so ColorDecorationIcons
        // can index it by panel child position.
        obstacleChoices = new List<ObstacleChoice>();
    }

    //Unsubscribe the level reloader from the level manager event
    void OnDestroy()
    {
        LevelManager.OnLevelCreated -= SetLevelController;
    }

    /* Get the active level controller and adjust the display accordingly. */
    private void SetLevelController() {
        // Replaces any controller assigned in the inspector with the one on the newly created
        // level.
        levelController = ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel().gameObject.GetComponent<LevelController>();
        levelController.SetEditorModeUI(gameObject.GetComponent<UIEditorMode>());
        levelController.SetExtraEditingUI(copyButton, pasteButton, undoButton, redoButton, deleteButton, snapToggleButton, freeScaleButton, colorModButton, layerModButton, editTriggerButton, setGroupButton, selectedColor, freeScaleSlider, freeScaleReporter, rotateLeftButton, rotateRightButton, obstacleCounter, startPosCounter, colorPicker, layerMenu, playerStartMenu, poolInteractables, mouseTracker);
        // Opening a category resets to page 1 and builds the first page of buttons.
        ChangeCategory(ObstacleCategoryKey.Spikes);
    }

    /* Empty the list of current options of old items. */
    private void ClearCurrentChoices() {
        // Destroy only takes effect at the end of the frame, so the child is detached first;
        // otherwise childCount would not drop and this loop would not end. Detaching also lets
        // UpdateChoices, in the same frame, count only the new buttons.
        while (objectPoolPanel.transform.childCount > 0) {
            Transform child = objectPoolPanel.transform.GetChild(0);
            child.SetParent(null);
            // Drops the click handlers and their captured choices before the button is destroyed.
            child.gameObject.GetComponent<Button>().onClick.RemoveAllListeners();
            Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// Restores the remembered build page instead of starting again at page 1.
    /// </summary>
    public void DisplayBuildUI() {
        inEditMode = false;
        ClearCurrentChoices();
        obstaclePageNumber = currentObstaclePage;
        totalObstaclePages = currentTotalObstaclePages;
        UpdateChoices();
    }
    /// <summary>
    /// Edit mode always opens on page 1 of a fixed two pages, whatever the number of edit options.
    /// </summary>
    public void DisplayEditUI() {
        inEditMode = true;
        ClearCurrentChoices();
        obstaclePageNumber = 1;
        totalObstaclePages = 2;
        UpdateChoices();
    }

    /* Change the current category to the desired one. */
    public void ChangeCategory(ObstacleCategoryKey categoryKey) {

        //Adjust the colors of the sub-category buttons according to which one was selected
        for (int childButton = 0; childButton < buildCategoryButtons.transform.childCount; ++childButton)
        {
            Button tempButton = buildCategoryButtons.transform.GetChild(childButton).GetComponent<Button>();
            ObstacleCategoryUI tempCategoryUI = buildCategoryButtons.transform.GetChild(childButton).GetComponent<ObstacleCategoryUI>();

            if (tempButton != null && tempCategoryUI != null)
            {
                // Children lacking either a Button or an ObstacleCategoryUI are skipped and keep
                // their color.
                tempButton.image.color = (tempCategoryUI.GetCategoryKey() == categoryKey) ? selectedColor : unselectedColor;
            }
        }

        obstaclePageNumber = currentObstaclePage = 1;

        //Get the current category information
        currentCategoryKey = categoryKey;
        // The enum value is used directly as an array index, so the categorizer's order must match
        // ObstacleCategoryKey.
        currentCategory = categories[(int)currentCategoryKey];
        currentObstacleChoices = currentCategory.GetObstacleChoices();

        // Rounds up to whole pages: 23 choices at 10 per page gives 2 + 1 = 3 pages, 20 gives
        // exactly 2, and 0 gives 0.
        totalObstaclePages = currentTotalObstaclePages = currentObstacleChoices.Length / numObstaclesPerPage + ((currentObstacleChoices.Length % numObstaclesPerPage == 0) ? 0 : 1);
        
        ClearCurrentChoices();
        UpdateChoices();
    }

    //Tell the level controller that a new obstacle has been selected and adjust colors accordingly.
    public void SetActiveObstacle(int buttonIndex, Obstacle obstacle, bool isDecoration) {

        // A button's index is its child position, which matches the index captured in
        // UpdateChoices because the panel holds only the current page.
        for (int i = 0; i < objectPoolPanel.transform.childCount; ++i) {
            objectPoolPanel.transform.GetChild(i).GetComponent<Button>().image.color = (i == buttonIndex ? selectedColor : unselectedColor);
        }
        levelController.SetActiveObstacle(obstacle, isDecoration);
    }

    //Turn to a different page of the buttons
    public void TurnObstaclesPage(int change) {
        // Paging wraps around: with 3 pages, moving left from page 1 shows page 3, and moving
        // right from page 3 shows page 1.
        if (obstaclePageNumber == 1 && change < 0) {
            leftAnim.Play();
            obstaclePageNumber = totalObstaclePages;
        }
        else if (obstaclePageNumber == totalObstaclePages && change > 0) {
            rightAnim.Play();
            obstaclePageNumber = 1;
        }
        else {
            if (change > 0) {
                rightAnim.Play();
            }
            else {
                leftAnim.Play();
            }
            obstaclePageNumber += change;
        }
        // Paging in edit mode is not saved, so the remembered build page stays as it was.
        if (!inEditMode) {
            currentObstaclePage = obstaclePageNumber;
        }
        ClearCurrentChoices();

        UpdateChoices();
    }

    //Update the choices for the player of obstacles that they can pick from
    private void UpdateChoices() {
        // Index of the first item on the page: page 3 with 10 per page starts at item 20.
        int numTry = (obstaclePageNumber - 1) * numObstaclesPerPage;

        if (!inEditMode) { //Put obstacle icons in object pool
            // The arrows are hidden in the Vehicles and Triggers categories and shown in every
            // other one.
            moveObstaclesLeftButton.gameObject.SetActive(currentCategoryKey != ObstacleCategoryKey.Vehicles && currentCategoryKey != ObstacleCategoryKey.Triggers);
            moveObstaclesRightButton.gameObject.SetActive(currentCategoryKey != ObstacleCategoryKey.Vehicles && currentCategoryKey != ObstacleCategoryKey.Triggers);

            Color decorationColor = GetComponent<UIEditorMode>().GetSelectedColor();

            // Items left from the start index, capped at one page: 23 choices on page 3 gives 23 -
            // 20 = 3 buttons.
            int numToGenerate = currentObstacleChoices.Length - numTry;
            numToGenerate = (numToGenerate <= numObstaclesPerPage) ? numToGenerate : numObstaclesPerPage;

            // Holds only this page's choices, in the same order as the buttons added below.
            obstacleChoices.Clear();

            // Fetched once so that the button for the obstacle already in use can be highlighted.
            Obstacle activeObs = levelController.GetActiveObstacle();

            for (int i = numTry; i < numTry + numToGenerate; ++i) {
                ObstacleChoice tempObs = currentObstacleChoices[i];
                obstacleChoices.Add(tempObs);
                bool decor = tempObs.GetDecorationFlag();

                GameObject button = Instantiate(editButtonPrefab);
                button.transform.SetParent(objectPoolPanel.transform);
                button.transform.localScale = defaultScale;
                Button b = button.GetComponent<Button>();
                // Decoration icons take the color currently picked in UIEditorMode, and all other
                // icons are white.
                Color currentColor = decor ? decorationColor : Color.white;
                Image tempImage = b.transform.GetChild(0).GetComponent<Image>();
                tempImage.gameObject.GetComponent<Outline>().enabled = tempObs.GetOutlineFlag();
                tempImage.color = currentColor;
                tempImage.overrideSprite = tempObs.GetIcon();
                tempImage.rectTransform.sizeDelta = tempObs.GetSize();
                // Only the world y of the icon is replaced; x and z keep the layout's placement.
                Vector3 temporaryYPos = tempImage.transform.position;
                temporaryYPos.y = tempObs.GetYPosition();
                tempImage.transform.position = temporaryYPos;
                // Copied into a loop-local variable so each click handler keeps its own index;
                // after the panel was cleared, this ranges from 0 to one less than the page size.
                int listeningButtonIndex = objectPoolPanel.transform.childCount - 1;
                // tempObs and decor are declared inside the loop, so each handler captures this
                // iteration's choice.
                b.onClick.AddListener(() => { SetActiveObstacle(listeningButtonIndex, tempObs.GetObstacle(), decor); });

                //Check if the object is active, and then make them all the appropriate color
                if (activeObs != null && tempObs.GetObstacle().name == activeObs.name) {
                    objectPoolPanel.transform.GetChild(listeningButtonIndex).GetComponent<Button>().image.color = selectedColor;
                }
            }
        }
        else { //Put action icons in object pool
            // In edit mode both arrows are always shown, moving between the two fixed pages.
            moveObstaclesLeftButton.gameObject.SetActive(true);
            moveObstaclesRightButton.gameObject.SetActive(true);

            int numToGenerate = editOptions.Length - numTry;
            numToGenerate = (numToGenerate <= numObstaclesPerPage) ? numToGenerate : numObstaclesPerPage;

            for (int i = numTry; i < numTry + numToGenerate; ++i) {
                EditModeOption tempObs = editOptions[i];

                GameObject button = Instantiate(editButtonPrefab);
                button.transform.SetParent(objectPoolPanel.transform);
                button.transform.localScale = defaultScale;
                Button b = button.GetComponent<Button>();
                Image tempImage = b.transform.GetChild(0).GetComponent<Image>();
                // The option's image key is an index into the organizer's icon array.
                tempImage.overrideSprite = editOptionIcons[tempObs.GetImageKey()];
                // Rotate adds to the rotation the prefab's icon already has.
                tempImage.GetComponent<RectTransform>().Rotate(new Vector3(0f, 0f, (float)tempObs.GetRotation()));
                tempImage.rectTransform.sizeDelta = tempObs.GetSize();
                Vector3 temporaryYPos = tempImage.transform.position;
                temporaryYPos.y = tempObs.GetYPosition();
                tempImage.transform.position = temporaryYPos;
                RepeatUIButton repeatUIButton = button.GetComponent<RepeatUIButton>();
                // Attached to the RepeatUIButton's repeat event rather than onClick. The lambda
                // reads levelController each time it fires, so it uses whichever controller is
                // current then.
                repeatUIButton.repeatEvent.AddListener(() => tempObs.GetAction().Invoke(levelController, tempObs.GetMovementMultiplier()));
            }
        }
    }

    /// <summary>
    /// Shows the scale with one decimal, so 1f becomes "1.0" after the label. The label word is
    /// chosen by the stored PlayerPrefs value. A missing key reads as 0, and any value outside 0 to
    /// 9 leaves the text unchanged.
    /// </summary>
    public void UpdateDefaultScaleMessage(float scale) {
        
        if(PlayerPrefs.GetInt("English") == 0)
        {
            defaultScaleMessage.text = string.Format("Scale: {0:0.0}", scale);
        }
        else if (PlayerPrefs.GetInt("English") == 1)
        {
            defaultScaleMessage.text = string.Format("Escala: {0:0.0}", scale);
        }
        else if (PlayerPrefs.GetInt("English") == 2)
        {
            defaultScaleMessage.text = string.Format("Échelle: {0:0.0}", scale);
        }
        else if (PlayerPrefs.GetInt("English") == 3)
        {
            defaultScaleMessage.text = string.Format("Scala: {0:0.0}", scale);
        }
        else if (PlayerPrefs.GetInt("English") == 4)
        {
            defaultScaleMessage.text = string.Format("Escala: {0:0.0}", scale);
        }
        else if (PlayerPrefs.GetInt("English") == 5)
        {
            defaultScaleMessage.text = string.Format("Shkallë: {0:0.0}", scale);
        }
        else if (PlayerPrefs.GetInt("English") == 6)
        {
            defaultScaleMessage.text = string.Format("Escala: {0:0.0}", scale);
        }
        else if (PlayerPrefs.GetInt("English") == 7)
        {
            defaultScaleMessage.text = string.Format("Масштаб: {0:0.0}", scale);
        }
        else if (PlayerPrefs.GetInt("English") == 8)
        {
            defaultScaleMessage.text = string.Format("규모: {0:0.0}", scale);
        }
        else if (PlayerPrefs.GetInt("English") == 9)
        {
            defaultScaleMessage.text = string.Format("规模: {0:0.0}", scale);
        }
        
    }

    private List<ObstacleChoice> obstacleChoices;

    /// <summary>
    /// Acts only in build mode and recolors only the icons whose choice is flagged as a decoration.
    /// Child i and obstacleChoices[i] describe the same button.
    /// </summary>
    public void ColorDecorationIcons(Color color) {
        if (levelController.GetMode() == LevelController.Mode.Build) {
            for (int i = 0; i < objectPoolPanel.transform.childCount; ++i) {
                if (obstacleChoices[i].GetDecorationFlag()) {
                    objectPoolPanel.transform.GetChild(i).GetChild(0).GetComponent<Image>().color = color;
                }
            }
        }
    }

    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Slider freeScaleSlider;
    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Text defaultScaleMessage;
    [Tooltip("Canvas for level editing UI")]
    [SerializeField]
    private Text freeScaleReporter;
    [SerializeField]
    private Button rotateLeftButton;
    [SerializeField]
    private Button rotateRightButton;
    [SerializeField]
    private Text obstacleCounter;
    [SerializeField]
    private Text startPosCounter;
    [SerializeField]
    private Button colorModButton;
    [SerializeField]
    private GameObject colorPicker;
    [SerializeField]
    private Button layerModButton;
    [SerializeField]
    private GameObject layerMenu;
    [SerializeField]
    private GameObject playerStartMenu;
    [SerializeField]
    private List<GameObject> poolInteractables;
    [SerializeField]
    private GameObject mouseTracker;

    /// <summary>
    /// The left and right animations are played on each page turn, including when the page wraps
    /// around.
    /// </summary>
    public Animation leftAnim;
    public Animation rightAnim;

    /// <summary>
    /// Sets the scale label for a scale of 1 when the component starts.
    /// </summary>
    private void Start() {
        UpdateDefaultScaleMessage(1f);
    }
}
