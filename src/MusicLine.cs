/*
 * One editor music line: a timed marker that carries per-line effects (background sprite, several
 * animation clips, particle colour, slow-motion and player-start flags) along with its spawn time
 * and duration. GetData turns the references into organizer indices for saving, and CreateFromData
 * resolves them back, so both must use matching ScriptableObjectController organizers.
 * DisplayInvalRects puts the line into drag mode, where the horizontal handlers move it between
 * the level's boundaries and EndHorizontalIconDrag undoes moves the level rejects. HideInvalRects
 * leaves drag mode. Player-start changes arrive through a LevelManager event, which each line
 * subscribes to outside the PlayerLevel scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class MusicLine : MonoBehaviour
{

    /// <summary>
    /// Mirrored in idField, and both SetID and CreateFromData refresh the text. The line with ID 1
    /// is never moved horizontally.
    /// </summary>
    private int ID;
    [SerializeField]
    private Text idField;

    //editable fields

    //other fields give the same effect that the background does
    //the field has the same name as the texture it holds, to simplify changing them later
    private Sprite background;
    /// <summary>
    /// Saved by value in GetData, whereas the sprite and clip fields are saved as organizer
    /// indices.
    /// </summary>
    private Color particleColor;
    private AnimationClip backgroundAnimation;
    private AnimationClip cameraAnimation;
    private AnimationClip topSpikesAnimation;
    private AnimationClip bottomSpikesAnimation;
    private AnimationClip whiteBackgroundAnimation;
    /// <summary>
    /// Set only through ProcessPlayerStartChange and SetPlayerStartFlag, and CreateFromData always
    /// clears it.
    /// </summary>
    private bool isPlayerStart;
    private bool isSlowMoLine;

    //when the line should appear in the level
    private float timeSpawned;
    //how long the line lasts for effects
    private float duration;

    //when 'clicked' it should trigger a panel to show the user how they can edit the effects for this line
    [SerializeField]
    private Button idButton;

    [SerializeField]
    private Image lineImage;

    [SerializeField]
    private GameObject innerCanvas;

    //horizontal slide code
    private Vector3 initialPosition;
    //for the controls that enable you to 'slide' the music line
    [SerializeField]
    private Image leftBound;
    [SerializeField]
    private Image rightBound;

    [SerializeField]
    private Color invalidSpot;
    [SerializeField]
    private Color validSpot;

    /// <summary>
    /// The line tint while this line is not the player start, with startLineColor used while it is.
    /// </summary>
    [SerializeField]
    private Color normalLineColor;
    [SerializeField]
    private Color startLineColor;

    private bool rectsAreOverlapping;

    /// <summary>
    /// The width a bound image reaches when its distance fills the whole range, which runs from 0
    /// to -minX.
    /// </summary>
    [SerializeField]
    private float maxBoundWidth;

    //control icon dragging stuff
    private float verticalOffset;
    private float horizontalOffset;
    /// <summary>
    /// Set in BeginVerticalIconDrag by whether the cursor started above the icon.
    /// </summary>
    private bool draggingUpArrow;
    private bool draggingRightArrow;

    [SerializeField]
    private Button leftArrow;
    [SerializeField]
    private Button rightArrow;

    public float Speed { get; set; }
    public float SongTime { get; set; }

    /// <summary>
    /// True between DisplayInvalRects and HideInvalRects. It enables horizontal dragging and blocks
    /// EditMusicLineEffects.
    /// </summary>
    private bool isDraggable;
    private System.Action<MusicLine> thresholdAction;

    private void Awake()
    {
        // Lines listen for player-start changes only outside the PlayerLevel scene, and OnDestroy
        // repeats the same scene check before it unsubscribes.
        if (!SceneManager.GetSceneByName("PlayerLevel").isLoaded)
        {
            LevelManager.OnPlayerStartChanged += ProcessPlayerStartChange;
        }
    }

    private void OnDestroy()
    {
        if (!SceneManager.GetSceneByName("PlayerLevel").isLoaded)
        {
            LevelManager.OnPlayerStartChanged -= ProcessPlayerStartChange;
        }
    }

    public void SetThresholdAction(System.Action<MusicLine> action)
    {
        thresholdAction = action;
    }

    public int GetID()
    {
        return ID;
    }

    public void SetID(int id)
    {
        ID = id;
        idField.text = ID.ToString();
    }

    //spawn time methods
    public float GetTimeSpawned()
    {
        return timeSpawned;
    }

    public void SetTimeSpawned(float time)
    {
        timeSpawned = time;
    }

    //duration methods

    public float GetDuration()
    {
        return duration;
    }

    public void SetDuration(float delta)
    {
        duration = delta;
    }

    //background methods

    public Sprite GetBackground()
    {
        return background;
    }

    public void SetBackground(Sprite sprite)
    {
        background = sprite;
    }

    //background anim methods

    public AnimationClip GetBackgroundAnimation()
    {
        return backgroundAnimation;
    }

    public void SetBackgroundAnimation(AnimationClip animation)
    {
        backgroundAnimation = animation;
    }

    public AnimationClip GetWhiteBackgroundAnimation()
    {
        return whiteBackgroundAnimation;
    }

    public void SetWhiteBackgroundAnimation(AnimationClip animation)
    {
        whiteBackgroundAnimation = animation;
    }

    public AnimationClip GetCameraAnimation()
    {
        return cameraAnimation;
    }

    public void SetCameraAnimation(AnimationClip animation)
    {
        cameraAnimation = animation;
    }

    public AnimationClip GetTopSpikesAnimation()
    {
        return topSpikesAnimation;
    }

    public void SetTopSpikesAnimation(AnimationClip animation)
    {
        topSpikesAnimation = animation;
    }

    public AnimationClip GetBottomSpikesAnimation()
    {
        return bottomSpikesAnimation;
    }

    public void SetBottomSpikesAnimation(AnimationClip animation)
    {
        bottomSpikesAnimation = animation;
    }

    //particle color methods
    public Color GetParticleColor()
    {
        return particleColor;
    }

    public void SetParticleColor(Color color)
    {
        particleColor = color;
    }

    //player start flag methods

    public bool GetPlayerStartFlag()
    {
        return isPlayerStart;
    }

    public void SetPlayerStartFlag(bool value)
    {
        isPlayerStart = value;
    }

    //slow mo line for slow motion randomization method

    public bool GetSlowMoFlag()
    {
        return isSlowMoLine;
    }

    public void SetSlowMoFlag(bool value)
    {
        isSlowMoLine = value;
    }

    //click method
    public void EditMusicLineEffects()
    {
        if (!isDraggable)
        {
            if (!SceneManager.GetSceneByName("Music Line Effects").isLoaded)
            {
                // The current line is set by ID before the additive load so the effects scene
                // works on this line, and the isLoaded check keeps a second copy from loading.
                ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel().SetCurrentMusicLine(ID);
                SceneManager.LoadScene("Music Line Effects", LoadSceneMode.Additive);
            }
        }
    }

    /// <summary>
    /// Get the object as a 'data object' that can be saved as JSON
    /// </summary>
    /// <returns></returns>
    public MusicLineData GetData(ScriptableObjectController scriptableObjController)
    {
        // Any negative index from an organizer lookup is saved as 0, so every saved ID is at least
        // 0.
        int bgID = scriptableObjController.GetBGColorOrganizer().GetIndexOfBackground(background);
        bgID = bgID < 0 ? 0 : bgID;
        int bgAnimID = scriptableObjController.GetBGAnimOrganizer().GetIndexOfAnimation(backgroundAnimation);
        bgAnimID = bgAnimID < 0 ? 0 : bgAnimID;
        int cameraAnimID = scriptableObjController.GetCameraAnimOrganizer().GetIndexOfAnimation(cameraAnimation, false);
        cameraAnimID = cameraAnimID < 0 ? 0 : cameraAnimID;
        int topSpikesAnimID = scriptableObjController.GetTopSpikesAnimOrganizer().GetIndexOfAnimation(topSpikesAnimation, false);
        topSpikesAnimID = topSpikesAnimID < 0 ? 0 : topSpikesAnimID;
        int bottomSpikesAnimID = scriptableObjController.GetBottomSpikesAnimOrganizer().GetIndexOfAnimation(bottomSpikesAnimation, false);
        bottomSpikesAnimID = bottomSpikesAnimID < 0 ? 0 : bottomSpikesAnimID;
        int whiteBGAnimID = scriptableObjController.GetWhiteBGAnimOrganizer().GetIndexOfAnimation(whiteBackgroundAnimation);
        whiteBGAnimID = whiteBGAnimID < 0 ? 0 : whiteBGAnimID;

        // Position is this transform's world position, and the player-start flag is not saved.
        return new MusicLineData(transform.position, ID, bgID, bgAnimID, whiteBGAnimID, cameraAnimID, topSpikesAnimID, bottomSpikesAnimID, particleColor, isSlowMoLine, timeSpawned, duration);
    }

    public void CreateFromData(MusicLineData data, ScriptableObjectController scriptableObjController)
    {
        // Restores the saved fields and resolves each ID through the same organizers GetData uses.
        // The background ID indexes the returned collection directly, so an out-of-range ID
        // throws.
        transform.position = data.GetPosition();
        timeSpawned = data.GetTimeSpawned();
        duration = data.GetDuration();
        particleColor = data.GetParticleColor();
        isPlayerStart = false;
        ID = data.GetLevelID();
        idField.text = ID.ToString();
        isSlowMoLine = data.GetSlowMoFlag();

        background = scriptableObjController.GetBGColorOrganizer().GetBackgrounds()[data.GetBackgroundID()];
        backgroundAnimation = scriptableObjController.GetBGAnimOrganizer().GetAnimation(data.GetBackgroundAnimationID());
        // The camera and spike organizers get the same false second argument as in GetData.
        whiteBackgroundAnimation = scriptableObjController.GetWhiteBGAnimOrganizer().GetAnimation(data.GetWhiteBackgroundAnimationID());
        cameraAnimation = scriptableObjController.GetCameraAnimOrganizer().GetAnimation(data.GetCameraAnimationID(), false);
        topSpikesAnimation = scriptableObjController.GetTopSpikesAnimOrganizer().GetAnimation(data.GetTopSpikeAnimationID(), false);
        bottomSpikesAnimation = scriptableObjController.GetBottomSpikesAnimOrganizer().GetAnimation(data.GetBottomSpikeAnimationID(), false);       
    }

    //horiztonal slide methods

    public Image GetImage()
    {
        return lineImage;
    }

    public void DisplayInvalRects(float minX, float maxX)
    {
        
        // Distance from minX, capped at -minX, then rescaled to 0..maxBoundWidth. With minX at -10
        // and x at -4, the left distance is 6.
        float leftInvalWidth = Mathf.Clamp(Mathf.Abs(transform.position.x - minX), 0, -minX);
        Vector2 leftSizeDelta = leftBound.rectTransform.sizeDelta;
        leftSizeDelta.x = FloatUtility.ConvertFloatBetweenRanges(leftInvalWidth, 0, -minX, 0, maxBoundWidth);
        leftBound.rectTransform.sizeDelta = leftSizeDelta;

        // The right distance is also capped by -minX, so with maxX at 10 and x at -4 the distance
        // of 14 becomes 10, the top of the range.
        float rightInvalWidth = Mathf.Clamp(Mathf.Abs(maxX - transform.position.x), 0, -minX);
        Vector2 rightSizeDelta = rightBound.rectTransform.sizeDelta;
        rightSizeDelta.x = FloatUtility.ConvertFloatBetweenRanges(rightInvalWidth, 0, -minX, 0, maxBoundWidth);
        rightBound.rectTransform.sizeDelta = rightSizeDelta;

        leftBound.gameObject.SetActive(true);
        rightBound.gameObject.SetActive(true);

        isDraggable = true;
    }

    public void HideInvalRects()
    {

        // Leaving drag mode lets the click that opens the effects scene work again.
        leftBound.gameObject.SetActive(false);
        rightBound.gameObject.SetActive(false);
        isDraggable = false;
    }

    public bool CheckOverlappingRects(MusicLine line)
    {
        Vector3[] leftBoundCorners = new Vector3[4];
        Vector3[] rightBoundCorners = new Vector3[4];
        Vector3[] lineLeftBoundCorners = new Vector3[4];
        Vector3[] lineRightBoundCorners = new Vector3[4];
        leftBound.rectTransform.GetWorldCorners(leftBoundCorners);
        rightBound.rectTransform.GetWorldCorners(rightBoundCorners);
        line.leftBound.rectTransform.GetWorldCorners(lineLeftBoundCorners);
        line.rightBound.rectTransform.GetWorldCorners(lineRightBoundCorners);
        // GetWorldCorners fills bottom-left, top-left, top-right and bottom-right, so corner 0 is
        // the origin, corner 2 minus corner 0 gives the width and corner 1 minus corner 0 gives
        // the height.
        Rect leftBoundRect = new Rect(leftBoundCorners[0], new Vector2(Mathf.Abs(leftBoundCorners[2].x - leftBoundCorners[0].x), Mathf.Abs(leftBoundCorners[1].y - leftBoundCorners[0].y)));
        Rect rightBoundRect = new Rect(rightBoundCorners[0], new Vector2(Mathf.Abs(rightBoundCorners[2].x -rightBoundCorners[0].x), Mathf.Abs(rightBoundCorners[1].y - rightBoundCorners[0].y)));
        Rect lineLeftBoundRect = new Rect(lineLeftBoundCorners[0], new Vector2(Mathf.Abs(lineLeftBoundCorners[2].x - lineLeftBoundCorners[0].x), Mathf.Abs(lineLeftBoundCorners[1].y - lineLeftBoundCorners[0].y)));
        Rect lineRightBoundRect = new Rect(lineRightBoundCorners[0], new Vector2(Mathf.Abs(lineRightBoundCorners[2].x - lineRightBoundCorners[0].x), Mathf.Abs(lineRightBoundCorners[1].y - lineRightBoundCorners[0].y)));

        // Any of the four pairings between this line's bounds and the other line's bounds counts
        // as an overlap.
        return leftBoundRect.Overlaps(lineLeftBoundRect) || leftBoundRect.Overlaps(lineRightBoundRect) || rightBoundRect.Overlaps(lineLeftBoundRect) || rightBoundRect.Overlaps(lineRightBoundRect);
    }

    public void BeginVerticalIconDrag(BaseEventData eventData)
    {
        // The screen cursor is converted to world space through the main camera, and only y is
        // used.
        float cursorPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;

        // Records which side the cursor grabbed and the gap to the icon, so VerticalIconDrag can
        // keep that gap. An icon at 2 with the cursor at 2.5 gives an offset of 0.5 above.
        draggingUpArrow = (idButton.transform.position.y < cursorPosition);

        if (draggingUpArrow)
        {
            verticalOffset = cursorPosition - idButton.transform.position.y;
        }
        else
        {
            verticalOffset = idButton.transform.position.y - cursorPosition;
        }

    }

    public void VerticalIconDrag(BaseEventData eventData)
    {
        float newPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
        Vector3 iconPosition = idButton.transform.position;

        // Keeps the grab gap, then clamps to the line image's centre plus or minus half its
        // height. Moving the cursor to 3 puts the icon at 2.5.
        iconPosition.y = Mathf.Clamp(draggingUpArrow ? newPosition - verticalOffset : newPosition + verticalOffset, lineImage.transform.position.y - lineImage.rectTransform.rect.height / 2, lineImage.transform.position.y + lineImage.rectTransform.rect.height / 2);

        idButton.transform.position = iconPosition;

    }

    public void BeginHorizontalIconDrag(BaseEventData eventData)
    {
        // The line with ID 1 stays fixed. Other lines store their start position for rollback and
        // turn camera swiping off until EndHorizontalIconDrag.
        if (ID != 1 && isDraggable)
        {
            initialPosition = transform.position;
            ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel().GetLevelController().ToggleCameraSwipe(false);
        }

    }

    public void HorizontalIconDrag(BaseEventData eventData)
    {
        if (isDraggable)
        {
            float newPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition).y;
            Vector3 iconPosition = idButton.transform.position;

            // Unlike the vertical drag, the icon follows the cursor directly, with no grab offset.
            iconPosition.y = Mathf.Clamp(newPosition, lineImage.transform.position.y - lineImage.rectTransform.rect.height / 2, lineImage.transform.position.y + lineImage.rectTransform.rect.height / 2);

            idButton.transform.position = iconPosition;

            if (ID != 1)
            {
                CustomLevel activeLevel = ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel();
                // Only elements 0 and 2 are read here, as the left and right limits for the line's
                // x.
                float[] lineBoundaries = activeLevel.GetBoundaries();
                //move the music line to the position and clamp it within the boundaries
                float newXPos = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
                Vector3 linePosition = transform.position;
                // Clamped on every drag event, so the line stays inside the span from element 0 to
                // element 2 throughout the drag.
                linePosition.x = Mathf.Clamp(newXPos, lineBoundaries[0], lineBoundaries[2]);
                transform.position = linePosition;

                //change the boundaries' widths according to the new position
                float leftInvalWidth = Mathf.Clamp(Mathf.Abs(transform.position.x - lineBoundaries[0]), 0, -lineBoundaries[0]);
                // Same width calculation as DisplayInvalRects, with element 0 used in place of
                // minX.
                Vector2 leftSizeDelta = leftBound.rectTransform.sizeDelta;
                leftSizeDelta.x = FloatUtility.ConvertFloatBetweenRanges(leftInvalWidth, 0, -lineBoundaries[0], 0, maxBoundWidth);
                leftBound.rectTransform.sizeDelta = leftSizeDelta;

                float rightInvalWidth = Mathf.Clamp(Mathf.Abs(lineBoundaries[2] - transform.position.x), 0, -lineBoundaries[0]);
                Vector2 rightSizeDelta = rightBound.rectTransform.sizeDelta;
                rightSizeDelta.x = FloatUtility.ConvertFloatBetweenRanges(rightInvalWidth, 0, -lineBoundaries[0], 0, maxBoundWidth);
                rightBound.rectTransform.sizeDelta = rightSizeDelta;

                Debug.Log("Left distance: " + leftInvalWidth + ", right distance: " + rightInvalWidth + ", left boundary: " + lineBoundaries[0] + ", right boundary: " + lineBoundaries[2]);
            }
        }
    }

    /// <summary>
    /// Check the position to make sure the line did not overlap with another line.
    /// If the line is in a valid position, do nothing. If the line is not in a valid 
    /// position then reset the position to the original
    /// </summary>
    /// <param name="eventData"></param>
    public void EndHorizontalIconDrag(BaseEventData eventData)
    {
        if (ID != 1 && isDraggable)
        {
            // The level decides whether the move is valid, and an invalid move snaps back to the
            // position stored in BeginHorizontalIconDrag.
            bool validMove = ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel().CheckValidLineMove(this);

            transform.position = validMove ? transform.position : initialPosition;
            // Camera swiping was turned off when the drag began, and here the UI editor mode
            // resets its flag.
            ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIEditorMode>().ResetCameraSwipeFlag();
        }
    }

    public void DisableHorizontalMovement()
    {
        // Hides only the two arrow buttons, and isDraggable is left unchanged.
        leftArrow.gameObject.SetActive(false);
        rightArrow.gameObject.SetActive(false);
    }

    // hide or show the image/inner canvas components of the line when they are 'greyed out' for the level full display
    public void ToggleDisplay(bool isVisible)
    {
        // Only the inner canvas is toggled, and the line object and its handlers stay active.
        innerCanvas.SetActive(isVisible);
    }

    /// <summary>
    /// Runs on every subscribed line for each change, and the ID parameter hides the field, hence
    /// this.ID below. Only the line whose ID matches reports to the manager: null when it stops
    /// being the start, and its own gameObject when it becomes the start. Every other line just
    /// clears its flag and colour.
    /// </summary>
    public void ProcessPlayerStartChange(bool obstacleIsStart, int ID, bool isNewStart)
    {
        if (!obstacleIsStart)
        {
            //this.ID will always be unique, and the idea behind this logic is to let us know when our
            //start obstacle choice comes back as one of our music lines and not just any obstacle.

            if (this.ID == ID)
            {
                //we have switched out our start choice from a music line
                if (isPlayerStart && !isNewStart)
                {
                    isPlayerStart = false;
                    lineImage.color = normalLineColor;
                    ManagerBehaviour<LevelManager>.Instance.ProcessPlayerStartChoice(null);
                }
                //we have switched the start choice to this music line
                else
                {
                    // For a line that was not the start, an isNewStart of false leaves it
                    // unselected and sends nothing to the manager.
                    isPlayerStart = isNewStart;
                    lineImage.color = isPlayerStart ? startLineColor : normalLineColor;

                    if (isPlayerStart)
                    {
                        //send this start object here
                        ManagerBehaviour<LevelManager>.Instance.ProcessPlayerStartChoice(gameObject);
                    }
                }
            }
            //obstacle registered is not our id, therefore this music line cannot be the start obstacle
            else
            {
                isPlayerStart = false;
                lineImage.color = normalLineColor;
            }
        }
        //the start obstacle is not a music line, so no music line is the start
        else
        {
            isPlayerStart = false;
            lineImage.color = normalLineColor;
        }
    }
}
