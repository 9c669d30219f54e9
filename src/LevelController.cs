/*
 * Turns editor input and UI commands into changes on the CustomLevel component beside it. The
 * current selection is kept in activeObstacles, and those obstacles are reparented under a
 * temporary selectionContainer so they move, scale and rotate as one. EditorUpdate runs from
 * LevelManager.OnEditorUpdate: in Edit mode it turns a mouse drag into a box selection, and in
 * Build mode it places the chosen prefab in each new grid cell the cursor crosses. Each edit
 * pushes an EditorOperation, a handler plus a parameter dictionary, onto undoStack, or onto
 * redoStack when the edit is itself an undo. Undo and Redo pop an operation and run its Auto*
 * handler, which applies the inverse. Teleporters are handled as linked entrance and exit pairs
 * throughout.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using uCPf;
using System;
using UnityEngine.EventSystems;

/// <summary>
/// CustomLevel is required on the same GameObject because Awake fetches it with GetComponent, and
/// every level change goes through it.
/// </summary>
[RequireComponent(typeof(CustomLevel))]
public class LevelController : MonoBehaviour
{
	/// <summary>
	/// Edit drives box selection and Build drives continuous placement in EditorUpdate. MusicLine
	/// and Playtest are never remembered by SaveCurrentEditorSpecificMode.
	/// </summary>
	public enum Mode { Build, Edit, MusicLine, Playtest };

	#region FIELDS

	/// <summary>
	/// The current selection. While an obstacle is in it, it is parented under selectionContainer.
	/// DeselectObstacles unparents the obstacles and empties the list.
	/// </summary>
	private List<Obstacle> activeObstacles;
	/// <summary>
	/// Prefab placed in Build mode. While it is null, EditorUpdate and BuildObstacle place nothing.
	/// </summary>
	private Obstacle currentObstacleChoice;
	private GameObject copyableObstacle;

	/// <summary>
	/// These buttons are assigned by SetExtraEditingUI. They are enabled or disabled through
	/// editorModeUI.ToggleButton on their CanvasGroup, not through Button.interactable.
	/// </summary>
	private Button copyButton, pasteButton, deleteButton, undoButton, redoButton, freeScaleButton,
		snapToggleButton, colorModButton, layerModButton, rotateLeftButton, rotateRightButton,
		editTriggerButton, setGroupButton;

	[Tooltip("Canvas for level editing UI")]
	[SerializeField]
	private BGColorOrganizer bgColorOrganizer;
	[Tooltip("Canvas for level editing UI")]
	[SerializeField]
	private BGAnimationOrganizer bgAnimOrganizer;
	[Tooltip("Canvas for level editing UI")]
	[SerializeField]
	private CameraAnimationOrganizer cameraAnimOrganizer;
	[Tooltip("Canvas for level editing UI")]
	[SerializeField]
	private ParticleColorOrganizer particleColorOrganizer;

	private CustomLevel level;
	/// <summary>
	/// Last mode that was neither MusicLine nor Playtest. RestoreCurrentEditorSpecificMode returns
	/// to it.
	/// </summary>
	private Mode currentEditorSpecificMode;
	private Mode currentMode;
	private List<UnityEngine.Object> objects;
	/// <summary>
	/// Each entry pairs an Auto* handler with the parameters that reverse one edit. An edit run as
	/// an undo pushes its inverse here on redoStack; any other edit pushes onto undoStack.
	/// </summary>
	private Stack<EditorOperation> undoStack;
	private Stack<EditorOperation> redoStack;
	/// <summary>
	/// isSelecting makes OnGUI draw the drag rectangle. It is true from mouse-down to mouse-up in
	/// Edit mode.
	/// </summary>
	private bool hasMenuOpen, isSelecting;

	//	Selection Box Variables
	private Texture2D selectionTexture;
	/// <summary>
	/// Screen position where the current drag began. OnGUI and both IsWithinSelectionBounds
	/// overloads use it as one corner.
	/// </summary>
	private Vector3 currentMousePosition;
	/// <summary>
	/// GameObject with a trigger BoxCollider2D and a SelectionBox that holds the selected obstacles
	/// as children. It exists only while a selection is shown and is destroyed when the selection
	/// is cleared.
	/// </summary>
	private GameObject selectionContainer;

	//	Selection only occurs if the initial HitTest occured within the ground tile.
	private bool clickedWithinGrid;

	[Tooltip("Canvas for level editing UI")]
	[SerializeField]
	private GameObject selectedCellIcon;
	/// <summary>
	/// Looked up in Awake by the scene object name BoxDesigner, so Awake fails if no object has
	/// that name.
	/// </summary>
	private SelectionBoxDesigner boxDesigner;
	/// <summary>
	/// Editable area set through SetBoundaries. It clamps rotated selections and decides whether a
	/// teleporter's partner goes above or below it, and restores only records whose x is at most
	/// rightBound.
	/// </summary>
	private float leftBound, rightBound, topBound, bottomBound;
	/// <summary>
	/// When the chosen prefab is a decoration, a freshly built obstacle takes activeObstacleColor
	/// instead of white.
	/// </summary>
	private bool activeObstacleIsDecoration;
	private Color activeObstacleColor;
	/// <summary>
	/// Clipboard filled by SetCopyableObstacles and replayed by PasteObstacle.
	/// </summary>
	private List<ObstacleRecreationData> copiedObstacleData;
	/// <summary>
	/// When on, the free-move Move overload snaps each selected obstacle to the grid after a drag.
	/// </summary>
	private bool snapToCell;
	private Slider freeScaleSlider;
	private Color selectedColor;
	private Text scaleReporter, obstacleCounter, startPosCounter;
	private UIEditorMode editorModeUI;
	private GameObject colorPicker, layerMenu, playerStartMenu;
	[SerializeField]
	private Color unselectedTextColor, selectedTextColor;
	/// <summary>
	/// Pool UI objects hidden while the color picker or layer menu is open. They are shown again
	/// only in Edit mode.
	/// </summary>
	private List<GameObject> poolInteractables;
	/// <summary>
	/// Build-mode drag tracking. previousPoint holds the last cell built into, so staying inside
	/// one cell builds at most once; Point2.invalid means no cell yet.
	/// </summary>
	private Point2 previousPoint, currentPoint, initialPoint;
	/// <summary>
	/// Follows the cursor in Build mode and is snapped to the grid, so an overlap probe can test
	/// the exact cell.
	/// </summary>
	private GameObject mouseTracker;
	/// <summary>
	/// While true, Edit-mode clicks and drags do not select anything.
	/// </summary>
	private bool cameraSwipeActive;
	private bool addingMusicLines, removingMusicLines;
	/// <summary>
	/// Layer being edited and the view-all flag, set through the LevelManager.OnLayerChanged event
	/// and passed to AlterAppearanceForLayer on obstacles that are added or changed.
	/// </summary>
	private int currentLayer;
	private bool viewingAllLayers;

	// Redundancy in order to circumvent color picker issues
	private bool initializedColorPicker;

	/// <summary>
	/// Set by ToggleFreeScale just before it writes the slider, so the next Scale() call skips
	/// scaling and only clears the flag.
	/// </summary>
	private bool valueChangedByToggle;
	/// <summary>
	/// Last scale applied through the slider. It is passed as the old scale to Scale(old, new).
	/// </summary>
	private float currentScale;

	#endregion


	#region INITIALIZATION


	/// <summary>
	/// Called when the LevelController is first instantiated.
	/// </summary>
	private void Awake()
	{
		// Kept false so the first EditorUpdate sets up the color picker once.
		initializedColorPicker = false;

		currentLayer = 0;
		viewingAllLayers = false;

		level = GetComponent<CustomLevel>();
		// Nothing is chosen to build until a prefab is set.
		SetActiveObstacle(null, false);

		objects = new List<UnityEngine.Object>();
		undoStack = new Stack<EditorOperation>();
		redoStack = new Stack<EditorOperation>();

		snapToCell = true;
		// Point2.invalid is the "no cell" sentinel that the Build branch compares against.
		initialPoint = currentPoint = previousPoint = Point2.invalid;
		isSelecting = hasMenuOpen = false;
		// A 1×1 white texture that DrawScreenRect tints through GUI.color to paint the selection
		// rectangle.
		selectionTexture = new Texture2D(1, 1);
		selectionTexture.SetPixel(0, 0, Color.white);
		selectionTexture.Apply();
		activeObstacles = new List<Obstacle>();
		clickedWithinGrid = false;
		cameraSwipeActive = false;
		addingMusicLines = removingMusicLines = false;
		boxDesigner = GameObject.Find ("BoxDesigner").GetComponent<SelectionBoxDesigner>();
		copiedObstacleData = new List<ObstacleRecreationData>();

        // The events are static on LevelManager. OnDestroy removes both handlers, so a destroyed
        // controller is not called and is not held alive by them.
        LevelManager.OnLayerChanged += SetCurrentLayer;
        LevelManager.OnEditorUpdate += EditorUpdate;
	}



	private void OnDestroy()
	{
        LevelManager.OnLayerChanged -= SetCurrentLayer;
        LevelManager.OnEditorUpdate -= EditorUpdate;
	}

	#endregion


	#region LEVEL MODIFICATIONS


	/// <summary>
	/// Called on each editor update.
	/// </summary>
	private void EditorUpdate()
	{
		// Runs once. colorPicker comes from SetExtraEditingUI, so that method must run before the
		// first editor update.
		if (!initializedColorPicker) {
			initializedColorPicker = true;
			ColorPicker cp = colorPicker.GetComponent<ColorPicker> ();
			cp.color = Color.black;
			cp.UpdateUI ();
		}

		if(currentMode == Mode.Edit)
		{
			if(!cameraSwipeActive)
			{
				// A drag starts only if ClickOccurred has set clickedWithinGrid. A click caught by
				// blocking UI never reaches it, so no selection starts.
				if(Input.GetMouseButtonDown(0) && clickedWithinGrid) {
					isSelecting = true;
					currentMousePosition = Input.mousePosition;
				}
					
				if(Input.GetMouseButtonUp(0) && clickedWithinGrid)
				{
					clickedWithinGrid = false;
					isSelecting = false;
					// Both drag ends are converted to grid cells. Equal cells mean a plain click
					// rather than a box drag.
					Point2 startPosition = level.ConvertPositionToPoint(Camera.main.ScreenToWorldPoint(currentMousePosition));
					Point2 endPosition = level.ConvertPositionToPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
					if(startPosition == endPosition)
					{
						// In music-line mode a single click adds a line at the cursor and returns,
						// skipping cell selection and the overlap query.
						if(addingMusicLines)
						{
							level.GenerateMusicLine(Camera.main.ScreenToWorldPoint (Input.mousePosition));
							return;
						}

						// A single click also shows the selected-cell icon, then still runs the
						// overlap query below over a box covering the small drag.
						SelectCell();
					}

					int activeObstacleCount = 0, colorableObstacles = 0;
					Vector3 startProjectedLocation = Camera.main.ScreenToWorldPoint(currentMousePosition);
					Vector3 endProjectedLocation = Camera.main.ScreenToWorldPoint(Input.mousePosition);
					// Box query in world space. For a drag from (2,3) to (6,1) the midpoint is
					// (4,2) and the dimensions are (4,2), tested at angle 0 against the Obstacle
					// physics layer only.
					Vector2 midpoint = ((Vector2)startProjectedLocation + (Vector2)endProjectedLocation) / 2;
					Vector2 dimensions = new Vector2(Mathf.Abs(endProjectedLocation.x - startProjectedLocation.x), Mathf.Abs(endProjectedLocation.y - startProjectedLocation.y));
					Collider2D[] objectColliders = Physics2D.OverlapBoxAll(midpoint, dimensions, 0, 1 << LayerMask.NameToLayer("Obstacle"));

					for (int i = 0; i < objectColliders.Length; ++i)
					{
						// Colliders sit on children of the obstacle, so the Obstacle component is
						// read from the collider's parent.
						Obstacle obstacle = objectColliders[i].transform.parent.GetComponent<Obstacle>();
						if (obstacle != null)
						{
							activeObstacles.Add(obstacle);
							// These categories count as active obstacles. Any one of them in the
							// selection disables rotate and free scale below.
							switch (obstacle.GetCategory()) {
							case ObstacleCategoryKey.PowerUps:
							case ObstacleCategoryKey.Keys:
							case ObstacleCategoryKey.Vehicles:
							case ObstacleCategoryKey.Triggers:
							case ObstacleCategoryKey.Animated:
								++activeObstacleCount;
								break;
							}

							if (obstacle.CanBeColored()) {
								++colorableObstacles;
							}
						}
					} // end for

					// Button states for a new selection. For example, one plain block enables free
					// scale and rotation, while two blocks enable rotation but not free scale.
					// Edit trigger needs exactly one obstacle with a trigger.
					if (activeObstacles.Count > 0) {
						CreateSelectionContainer();
						editorModeUI.ToggleButton(copyButton.gameObject.GetComponent<CanvasGroup>(), true);
						editorModeUI.ToggleButton(deleteButton.gameObject.GetComponent<CanvasGroup>(), true);
						editorModeUI.ToggleButton(freeScaleButton.gameObject.GetComponent<CanvasGroup>(), activeObstacles.Count == 1 && activeObstacleCount == 0);
						editorModeUI.ToggleButton(colorModButton.gameObject.GetComponent<CanvasGroup>(), colorableObstacles > 0);
						editorModeUI.ToggleButton(layerModButton.gameObject.GetComponent<CanvasGroup>(), true);
						editorModeUI.ToggleButton(rotateLeftButton.gameObject.GetComponent<CanvasGroup>(), activeObstacleCount == 0);
						editorModeUI.ToggleButton(rotateRightButton.gameObject.GetComponent<CanvasGroup>(), activeObstacleCount == 0);
						editorModeUI.ToggleButton(editTriggerButton.gameObject.GetComponent<CanvasGroup>(), activeObstacles.Count == 1 && activeObstacles[0].GetTrigger() != null);
						editorModeUI.ToggleButton(setGroupButton.gameObject.GetComponent<CanvasGroup>(), true);
					}
				}

				// Checked every Edit-mode frame while no camera swipe is active, so the selection
				// buttons stay disabled whenever nothing is selected.
				if (activeObstacles.Count == 0) {
					editorModeUI.ToggleButton(copyButton.gameObject.GetComponent<CanvasGroup>(), false);
					editorModeUI.ToggleButton(deleteButton.gameObject.GetComponent<CanvasGroup>(), false);
					editorModeUI.ToggleButton(freeScaleButton.gameObject.GetComponent<CanvasGroup>(), false);
					editorModeUI.ToggleButton(colorModButton.gameObject.GetComponent<CanvasGroup>(), false);
					editorModeUI.ToggleButton(layerModButton.gameObject.GetComponent<CanvasGroup>(), false);
					editorModeUI.ToggleButton(rotateLeftButton.gameObject.GetComponent<CanvasGroup>(), false);
					editorModeUI.ToggleButton(rotateRightButton.gameObject.GetComponent<CanvasGroup>(), false);
					editorModeUI.ToggleButton(editTriggerButton.gameObject.GetComponent<CanvasGroup>(), false);
					editorModeUI.ToggleButton(setGroupButton.gameObject.GetComponent<CanvasGroup>(), false);
				}
			}
		}
		else
		{
			// Leaving Edit mode stops the OnGUI rectangle at once.
			isSelecting = false;

			switch (currentMode)
			{
				case Mode.Build:
					// Building needs the button held, a press that began in the grid and a chosen
					// prefab.
					if (Input.GetMouseButton(0) && clickedWithinGrid && currentObstacleChoice != null) {
						Vector3 cursorToWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
						mouseTracker.transform.position = cursorToWorld;

						bool withinGrid = level.IsWithinGrid(cursorToWorld);
						if (withinGrid) {
							currentPoint = level.ConvertPositionToPoint(cursorToWorld);
							// Acts only when the cursor enters a new cell, so holding still in one
							// cell does not repeat the probe or the build.
							if (previousPoint != currentPoint) {
								previousPoint = currentPoint;

								// The tracker is snapped to the cell so the overlap box, one grid
								// cell in size, tests that exact cell.
								level.SnapToGrid(mouseTracker.transform.position, mouseTracker.transform);
								float postSnapDistance = level.GetGridCellSpacing();

								List<Collider2D> overlaps = Physics2D.OverlapBoxAll(mouseTracker.transform.position, CustomLevel.GridSize, 0, 1 << LayerMask.NameToLayer("Obstacle")).ToList();
									
								// Builds only if no obstacle in the cell came from a prefab with
								// the same name. A different prefab may share the cell.
								if (overlaps.Where(obstacle => obstacle.transform.parent.GetComponent<Obstacle>().GetOriginalPrefab().name == currentObstacleChoice.name).ToList().Count == 0) {
									// BuildObstacle places the obstacle at the raw mouse position,
									// not at the snapped tracker.
									BuildObstacle();
								}
							}
						}
					} else {
						// Releasing the button, or having nothing chosen, resets tracking so the
						// next press starts fresh and can build in the same cell again.
						clickedWithinGrid = false;
						initialPoint = currentPoint = previousPoint = Point2.invalid;
					}
					break;
				default:
					break;
			}
		}
	}



	/// <summary>
	/// Constructs the selection container and applies its properties.
	/// </summary>
	private void CreateSelectionContainer(float scale = 1f)
	{
		// A new container is made on every call. The scale is set before boxDesigner draws the box
		// from the stored bounds, and only then are the obstacles reparented so they follow the
		// container's transform.
		selectionContainer = new GameObject("SelectionContainer");
		BoxCollider2D selectionCollider = selectionContainer.AddComponent<BoxCollider2D>();
		selectionCollider.isTrigger = true;
		SelectionBox selectionBox = selectionContainer.AddComponent<SelectionBox>();
		selectionBox.SetLevelController (this);
		selectionContainer.transform.localScale = new Vector3(scale, scale, scale);

		boxDesigner.CreateSelectionBox (activeObstacles, selectionContainer, leftBound, rightBound, bottomBound, topBound);

		foreach (Obstacle obstacle in activeObstacles)
		{
			if (obstacle != null)
			{
				obstacle.transform.SetParent(selectionContainer.transform);
				obstacle.SetSelectionFlag (true);
			}
		}
	}

	/// <summary>
	/// Parameters arrive as min x, min y, max x, max y and are stored as left, bottom, right and
	/// top.
	/// </summary>
	public void SetBoundaries(float minX, float minY, float maxX, float maxY)
	{
		leftBound = minX;
		bottomBound = minY;
		rightBound = maxX;
		topBound = maxY;
	}

	/// <summary>
	/// Allows for flags indicating a click within the active scene (and not on a blocked button on the UI) to be active.
	/// </summary>
	public void ClickOccurred()
	{
		// Clears the selection, the cell icon and open tools before a new click is registered. Any
		// exception from these resets is swallowed, so clickedWithinGrid is still set.
		try
		{
			DeselectCell();
			DeselectObstacles();
			TurnOffFreeScale();
			TurnOffColorModification();
			TurnOffLayerModification();
		}
		catch { }

		clickedWithinGrid = true;
	}


    /// <summary>
    /// Automatically restore an obstacle based on IsUndo and IsRedo flags specified in parameters.
    /// </summary>
    public void AutoAddObstacle(Dictionary<string, object> parameters)
    {
		try
		{
			DeselectCell();
			DeselectObstacles();
			TurnOffFreeScale();
			TurnOffColorModification();
			TurnOffLayerModification();
		}
		catch { }

		// Every key read here must be present: the dictionary indexer throws KeyNotFoundException
		// for a missing key and the unboxing casts need the right types.
		bool isUndo = (bool)parameters["IsUndo"], isRedo = (bool)parameters["IsRedo"];
        bool multiAdd = (bool)parameters["MultiAdd"];

		if (!multiAdd)
		{ 
			// Capacity check. With TotalObstacles at 99 and a limit of 100 one more fits; at 100
			// nothing is added and no inverse is pushed.
			if (level.TotalObstacles + 1 <= level.MAX_NUM_OBSTACLES)
			{
				Obstacle obstacle = parameters["Obstacle"] as Obstacle;
				Point2 point = (Point2)parameters["Point"];
				int originalID = (int)parameters["OriginalID"];
				TransformInfo originalTransformInfo = parameters["OriginalTransform"] as TransformInfo;
				Color originalColor = (Color)parameters["OriginalColor"];
				TriggerData triggerData = parameters["OriginalTriggerData"] as TriggerData;
                List<int> groups = parameters["OriginalGroups"] as List<int>;
                int layer = (int)parameters["OriginalLayer"];

                // A record positioned past rightBound is not restored.
                if (originalTransformInfo.Position.x <= rightBound)
				{
					AddObstacle(obstacle, point, originalTransformInfo, isUndo, isRedo, originalColor, originalID, triggerData, groups, layer);
				}
			}
		}
		else
		{
			// A batch is restored all or nothing. If it would exceed the limit, none of it is
			// added.
			List<ObstacleRecreationData> obstacleData = parameters["ObstacleData"] as List<ObstacleRecreationData>;
			if (level.TotalObstacles + obstacleData.Count <= level.MAX_NUM_OBSTACLES)
			{
				AddObstacle(obstacleData, isUndo, isRedo);
			}
		}
    }


    /// <summary>
    /// Automatically removes obstacles based on IsUndo and IsRedo flags specified in parameters.
    /// </summary>
    public void AutoRemoveObstacle(Dictionary<string, object> parameters)
    {
		try
		{
			DeselectCell();
			DeselectObstacles();
			TurnOffFreeScale();
			TurnOffColorModification();
			TurnOffLayerModification();
		}
		catch { }

		// MultiRemove chooses between the batch key ObstacleRecreationData and the single keys
		// ObstacleRecreationDatum and Point.
		bool isUndo = (bool)parameters["IsUndo"], isRedo = (bool)parameters["IsRedo"];
        bool multiRemove = (bool)parameters["MultiRemove"];

		if (multiRemove)
		{
			List<ObstacleRecreationData> recreationData = parameters["ObstacleRecreationData"] as List<ObstacleRecreationData>;
			Remove(isUndo, isRedo, recreationData);
		}
		else
		{
			ObstacleRecreationData data = parameters["ObstacleRecreationDatum"] as ObstacleRecreationData;
			Point2 point = (Point2)parameters["Point"];
			Remove(isUndo, isRedo, data, point);
		}
    }



    /// <summary>
    /// Adds an obstacle to the level.
    /// </summary>
    /// <param name="obstacle">The prefab of the obstacle to add.</param>
    /// <param name="point">The point on the grid to add the obstacle.</param>
    /// <param name="transformInfo">The transform to give the obstacle.</param>
    public bool AddObstacle(Obstacle obstacle, Point2 point, TransformInfo transformInfo, bool isUndo, bool isRedo, Color originalColor, int originalID = 0, TriggerData triggerData = null, List<int> groups = null, int layer = 0)
	{
        // The implicit bool conversion of a Unity object also treats destroyed objects as null.
        if (!obstacle)
        {
            Debug.LogError("A null obstacle cannot be added to the level!", gameObject);
            return false;
        }

        Obstacle addedObstacle;
        // Undo and redo restore the recorded color. A fresh build uses activeObstacleColor for
        // decorations and white otherwise, whatever color the caller passed.
        bool addResult = level.Add(obstacle, point, transformInfo, out addedObstacle, isUndo, isRedo, (isUndo || isRedo) ? originalColor : (activeObstacleIsDecoration ? activeObstacleColor : Color.white), originalID);
		Vector3 pos = addedObstacle.transform.position;
		// Depth is forced to 0. TransformInfo is a reference type, cast with as elsewhere, so
		// writing pos back also changes the caller's instance and the recreation data records the
		// flattened position.
		addedObstacle.transform.position = pos = new Vector3(addedObstacle.transform.position.x, addedObstacle.transform.position.y, 0);
		transformInfo.Position = pos;
        addedObstacle.SetLayer(layer);
        addedObstacle.AlterAppearanceForLayer(currentLayer, viewingAllLayers);
		addedObstacle.MoveSingleSelector(currentMode == Mode.Edit);

		Trigger trigger = addedObstacle.GetTrigger();
        if (triggerData != null && trigger != null)
        {
            trigger.CreateFromData(triggerData);
        }

        if (groups != null)
        {
            addedObstacle.SetGroups(groups);
        }

		//	Special handling for teleporters
		Teleporter teleporter = addedObstacle.GetTeleporter();
		Obstacle secondTeleporter;
		// -1 in the partner field marks a record with no linked teleporter.
		int secondId = -1;
        bool secondEntrance = false, secondAbove = false;
		EditorStartPosition startMarker = addedObstacle.GetComponent<EditorStartPosition>();
		bool isPlayer = startMarker == null ? false : startMarker.IsPlayerStart;
		if (teleporter == null)
		{
			ObstacleRecreationData data = new ObstacleRecreationData(obstacle, transformInfo, addedObstacle.GetID(), addedObstacle.GetColor(), 
                secondId, secondEntrance, secondAbove, isPlayer, addedObstacle.GetLayer(), triggerData, addedObstacle.GetGroups());
			// Only deletable obstacles get an inverse. As an undo the inverse goes to redoStack
			// flagged IsRedo; otherwise it goes to undoStack flagged IsUndo.
			if (addedObstacle != null && addedObstacle.CanBeDeleted())
			{
				if (isUndo)
				{
					redoStack.Push(new EditorOperation(AutoRemoveObstacle,
						new Dictionary<string, object>() { { "ObstacleRecreationDatum", data }, { "Point", point }, { "IsUndo", false }, { "IsRedo", true }, { "MultiRemove", false } }));
				}
				else
				{
					undoStack.Push(new EditorOperation(AutoRemoveObstacle,
						new Dictionary<string, object>() { { "ObstacleRecreationDatum", data }, { "Point", point }, { "IsUndo", true }, { "IsRedo", false }, { "MultiRemove", false } }));
				}
			}
		}
        else // teleporter
        {
            // The first obstacle of a teleporter pair is always the entrance, and a second
            // obstacle of the same prefab is created as its exit.
            teleporter.SetEntranceFlag(true);

            TransformInfo otherTransformInfo = new TransformInfo(addedObstacle.transform.position, transformInfo.Scale, transformInfo.Rotation);
            // The exit goes 2.5 units above the entrance unless that passes topBound; then it goes
            // below. With topBound 10 and the entrance at y 8, 10.5 exceeds 10, so the exit is
            // placed at y 5.5 and the entrance is flagged as above.
            if (otherTransformInfo.Position.y + 2.5f > topBound)
            {
                teleporter.SetAboveOtherTeleporterFlag(true);
                otherTransformInfo.Position = otherTransformInfo.Position - new Vector3(0, 2.5f, 0);
            }
            else
            {
                teleporter.SetAboveOtherTeleporterFlag(false);
                otherTransformInfo.Position = otherTransformInfo.Position + new Vector3(0, 2.5f, 0);
            }
            teleporter.ChangePortal();

            level.Add(obstacle, point, otherTransformInfo, out secondTeleporter, isUndo, isRedo, (isUndo || isRedo) ? originalColor : (activeObstacleIsDecoration ? activeObstacleColor : Color.white), originalID);
            secondTeleporter.SetLayer(layer);
            secondTeleporter.AlterAppearanceForLayer(currentLayer, viewingAllLayers);
			// Depth of the exit: 1 for vehicles, 0 for deletable obstacles and -1 for the rest.
			secondTeleporter.transform.position = new Vector3(secondTeleporter.transform.position.x, secondTeleporter.transform.position.y, secondTeleporter.GetCategory() == ObstacleCategoryKey.Vehicles ? 1 : (secondTeleporter.CanBeDeleted() ? 0 : -1));
            secondTeleporter.SetGroups(groups);
            Teleporter secondPortal = secondTeleporter.GetTeleporter();
			secondPortal.SetEntranceFlag(false);
            secondPortal.SetAboveOtherTeleporterFlag(!teleporter.GetAboveOtherTeleporterFlag());
            secondPortal.ChangePortal();

			// The pair is linked both ways, by ID and by reference, so either side can find its
			// partner.
			int firstId = addedObstacle.GetID();
			secondId = secondTeleporter.GetID();
            teleporter.SetOtherTeleporterID(secondId);
            teleporter.SetOtherTeleporter(secondPortal);
            secondPortal.SetOtherTeleporterID(firstId);
            secondPortal.SetOtherTeleporter(teleporter);

			// Two mirrored records, entrance then exit, each naming the other's ID. Their inverse
			// is a batch removal, so undo deletes both together. Neither record keeps trigger
			// data.
			List<ObstacleRecreationData> data = new List<ObstacleRecreationData>();
            data.Add(new ObstacleRecreationData(obstacle, transformInfo, firstId, addedObstacle.GetColor(), secondId, true, teleporter.GetAboveOtherTeleporterFlag(), 
                isPlayer, layer, null, groups));
            data.Add(new ObstacleRecreationData(obstacle, otherTransformInfo, secondId, secondTeleporter.GetColor(), firstId, false, secondPortal.GetAboveOtherTeleporterFlag(), 
                isPlayer, layer, null, groups));

			if (isUndo)
			{
				redoStack.Push(new EditorOperation(AutoRemoveObstacle,
					new Dictionary<string, object>() { { "ObstacleRecreationData", data }, { "IsUndo", false }, { "IsRedo", true }, { "MultiRemove", true } }));
			}
			else
			{
				undoStack.Push(new EditorOperation(AutoRemoveObstacle,
					new Dictionary<string, object>() { { "ObstacleRecreationData", data }, { "IsUndo", true }, { "IsRedo", false }, { "MultiRemove", true } }));
			}
        } // end teleporter

		SetUndoRedoInteractability();
		ReportObstacleCount();
		ReportStartPosCount();

        // The result of the first level.Add is returned as is; the steps above run regardless of
        // its value.
        return addResult;
	}



    /// <summary>
    /// Adds an obstacle to the level.
    /// </summary>
    public bool AddObstacle(List<ObstacleRecreationData> obstacleData, bool isUndo, bool isRedo)
    {
		int createdObstacles = 0;
		// atBase is true for a fresh batch such as a paste, and false while replaying undo or
		// redo.
		bool atBase = !isUndo && !isRedo;
		Dictionary<int, Teleporter> firstDictionary = new Dictionary<int, Teleporter>(), secondDictionary = new Dictionary<int, Teleporter>();
		foreach (ObstacleRecreationData data in obstacleData)
		{
			// Records past rightBound are skipped and not counted toward createdObstacles.
			if (data.originalTransform.Position.x <= rightBound)
			{
				Obstacle obstacle;
				level.Add(data, isUndo, isRedo, out obstacle, atBase);

                obstacle.MoveSingleSelector(currentMode == Mode.Edit);
                obstacle.AlterAppearanceForLayer(currentLayer, viewingAllLayers);

                Trigger trigger = obstacle.GetTrigger();
                if (data.originalTriggerData != null && trigger != null)
                {
                    trigger.CreateFromData(data.originalTriggerData);
                }

                if (data.originalGroups != null)
                {
                    obstacle.SetGroups(data.originalGroups);
                }
                
                // Teleporters are re-paired by role. An entrance links to any exit waiting in
                // secondDictionary, an exit links to any entrance waiting in firstDictionary, and
                // an unmatched one waits in its own dictionary. For entrance 10 then exit 11, 10
                // waits in firstDictionary and 11 then takes it. The IDs used are the ones the
                // level assigned now, not those in the records.
                Teleporter teleporter = obstacle.GetTeleporter();
                if (teleporter != null)
                {
					bool entranceFlag = data.originalEntranceFlag;
					teleporter.SetEntranceFlag(entranceFlag);
					teleporter.SetAboveOtherTeleporterFlag(data.originalAboveFlag);
					teleporter.ChangePortal();
					if (entranceFlag) {
						if (secondDictionary.Count > 0) {
							KeyValuePair<int, Teleporter> kv = secondDictionary.First();
							int otherID = kv.Key;
							Teleporter otherTeleporter = kv.Value;
							teleporter.SetOtherTeleporter(otherTeleporter);
							teleporter.SetOtherTeleporterID(otherID);
							otherTeleporter.SetOtherTeleporter(teleporter);
							otherTeleporter.SetOtherTeleporterID(obstacle.ID);
							secondDictionary.Remove(otherID);
						} else {
							firstDictionary.Add(obstacle.ID, teleporter);
						}
					} else if (firstDictionary.Count > 0) {
						KeyValuePair<int, Teleporter> kv = firstDictionary.First();
						int otherID = kv.Key;
						Teleporter otherTeleporter = kv.Value;
						teleporter.SetOtherTeleporter(otherTeleporter);
						teleporter.SetOtherTeleporterID(otherID);
						otherTeleporter.SetOtherTeleporter(teleporter);
						otherTeleporter.SetOtherTeleporterID(obstacle.ID);
						firstDictionary.Remove(otherID);
					} else {
						secondDictionary.Add(obstacle.ID, teleporter);
					}
                }

				++createdObstacles;
			}
		}

		// The inverse stores the same list instance it was given and is pushed only if at least
		// one obstacle was created.
		if (createdObstacles > 0)
		{
			if (isUndo)
			{
				redoStack.Push(new EditorOperation(AutoRemoveObstacle, 
					new Dictionary<string, object>() { { "ObstacleRecreationData", obstacleData }, { "IsUndo", false }, { "IsRedo", true }, { "MultiRemove", true } }));
			}
			else
			{
				undoStack.Push(new EditorOperation(AutoRemoveObstacle, 
					new Dictionary<string, object>() { { "ObstacleRecreationData", obstacleData }, { "IsUndo", true }, { "IsRedo", false }, { "MultiRemove", true } }));
			}
		}

		SetUndoRedoInteractability();
		ReportObstacleCount();
		ReportStartPosCount();

		// Always returns true, even when every record was skipped.
		return true;
    }



    /// <summary>
    /// Returns the current active obstacle.
    /// </summary>
    public Obstacle GetActiveObstacle()
    {
        return currentObstacleChoice;
    }


    /// <summary>
    /// Sets the active obstacle.
    /// </summary>
    public void SetActiveObstacle(Obstacle obstacle, bool isDecoration)
    {
        currentObstacleChoice = obstacle;
        activeObstacleIsDecoration = isDecoration;
    }

	#region COPY-PASTE

    public List<ObstacleRecreationData> GetCopyableObstacles()
    {
        return copiedObstacleData;
    }

	public void SetCopyableObstacles()
	{
        // Copying needs a live selection container. A new copy replaces the whole clipboard.
        if (selectionContainer != null && activeObstacles.Count > 0) {
            copiedObstacleData.Clear();
            // Copies are numbered from the level's creation counter, which gives the IDs the
            // pasted obstacles will receive. With 40 created so far, copies become 40, 41 and so
            // on.
            int originalTotalObstacles = level.GetTotalObstaclesCreated();
            List<int> removalList = new List<int>();
            // Child 0 of the container is not read; obstacles are taken from child 1 onward, and
            // non-deletable ones are left out.
            for (int i = 1; i < selectionContainer.transform.childCount; ++i) {
                Obstacle obstacle = selectionContainer.transform.GetChild(i).GetComponent<Obstacle>();
                if (obstacle != null && obstacle.CanBeDeleted())
                {
                    TransformInfo ti = new TransformInfo(obstacle.transform.position, obstacle.transform.lossyScale, obstacle.transform.rotation);
                    Trigger otherTrigger = obstacle.GetTrigger();
                    Teleporter teleporter = obstacle.GetTeleporter();
                    int id;
                    EditorStartPosition startMarker = obstacle.GetComponent<EditorStartPosition>();
                    bool isPlayer = startMarker == null ? false : startMarker.IsPlayerStart;

                    if (teleporter == null)
                    {
                        id = -1;
                        copiedObstacleData.Add(new ObstacleRecreationData(obstacle.GetOriginalPrefab(), ti, originalTotalObstacles++, obstacle.GetColor(), id, 
                            false, false, isPlayer, obstacle.GetLayer(), otherTrigger == null ? null : new TriggerData(otherTrigger.GetData()), 
                            new List<int>(obstacle.GetGroups())));
                    }
                    else
                    {
                        // A teleporter pair is copied once: both IDs go into removalList, so the
                        // partner is skipped if it is also a child.
                        int curID = obstacle.GetID();
                        if (!removalList.Contains(curID))
                        {
                            id = teleporter.GetOtherTeleporterID();
                            removalList.Add (curID);
                            removalList.Add (id);

							int layer = obstacle.GetLayer();
                            Teleporter otherPortal = teleporter.GetOtherTeleporter();
                            Obstacle otherObstacle = otherPortal.transform.parent.GetComponent<Obstacle>();
                            TransformInfo otherTI = new TransformInfo(otherObstacle.transform.position, otherObstacle.transform.lossyScale, otherObstacle.transform.rotation);
                            // Arguments are evaluated left to right. With the counter at 40 the
                            // entrance gets ID 40 and partner 41, leaving the counter at 42, so
                            // the exit record takes 41 and partner 40. Both records use the
                            // entrance's layer and groups.
                            copiedObstacleData.Add(new ObstacleRecreationData(obstacle.GetOriginalPrefab(), ti, originalTotalObstacles++, obstacle.GetColor(), originalTotalObstacles++, 
                                true, teleporter.GetAboveOtherTeleporterFlag(), isPlayer, layer, otherTrigger == null ? null : new TriggerData(otherTrigger.GetData()), new List<int>(obstacle.GetGroups())));
                            copiedObstacleData.Add(new ObstacleRecreationData(otherObstacle.GetOriginalPrefab(), otherTI, originalTotalObstacles - 1, otherObstacle.GetColor(), originalTotalObstacles - 2, 
                                false, otherPortal.GetAboveOtherTeleporterFlag(), isPlayer, layer, null, new List<int>(obstacle.GetGroups())));
                        } //	end checking for already copied teleporter obstacle
                    } // end teleporter check
                }
            } // end for

            editorModeUI.ToggleButton(pasteButton.gameObject.GetComponent<CanvasGroup>(), copiedObstacleData.Count > 0);
        }
	}
    
    public void PasteObstacle() {
        if (copiedObstacleData.Count > 0) {
            // Start markers are checked against their own limit, MAX_NUM_STARTS. The rest of the
            // clipboard counts toward MAX_NUM_OBSTACLES.
            int totalStartMarkers = copiedObstacleData.Where(data => data.originalPrefab.GetCategory() == ObstacleCategoryKey.StartPos).ToList().Count;
            int totalObstacles = copiedObstacleData.Count - totalStartMarkers;
            if (level.TotalObstacles + totalObstacles <= level.MAX_NUM_OBSTACLES && level.TotalStartPositions + totalStartMarkers <= level.MAX_NUM_STARTS)
            {
				try
				{
					DeselectObstacles();
					TurnOffFreeScale();
					TurnOffColorModification();
					TurnOffLayerModification();
				}
				catch { }

                // IDs from baseID up to maxID, which counts only non-start-marker records, are the
                // ones the paste is expected to create.
                int baseID = level.GetTotalObstaclesCreated();
                int maxID = baseID + totalObstacles;
                // This call pushes the undo entry that is completed further down. The
                // start-position counter is advanced separately.
                AddObstacle(copiedObstacleData, false, false);
                level.SetTotalStartPositionsCreated(level.GetTotalStartPositionsCreated() + totalStartMarkers);

                List<Obstacle> obstacles = level.GetLevelObstacles();
                List<Obstacle> startMarkers = level.GetStartPositions();
                // Pasted obstacles are found by ID, first among level obstacles and then among
                // start positions. SingleOrDefault throws if one ID matches more than one
                // obstacle.
                for (int i = baseID; i < maxID; ++i) {
                    int ID = i;
                    Obstacle obstacle = obstacles.SingleOrDefault(o => o.GetID() == ID);
                    if (obstacle != null)
                    {
                        activeObstacles.Add(obstacle);
                    }
                    else
                    {
                        obstacle = startMarkers.SingleOrDefault(o => o.GetID() == ID);
                        if (obstacle != null)
                        {
                            activeObstacles.Add(obstacle);
                        }
                    }
                }

                CreateSelectionContainer();

                // The paste goes to the selected cell if its icon is showing, otherwise to the
                // camera's x and y at depth 0. It is clamped to the SelectionBox free-move limits,
                // read as min x, min y, max x, max y.
                Vector3 pastePosition = selectedCellIcon.activeSelf ?
                    selectedCellIcon.transform.position :
                    new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, 0);
                DeselectCell();

                float[] moveBoundaries = selectionContainer.GetComponent<SelectionBox>().GetFreeMoveBoundaries();
                pastePosition.x = Mathf.Clamp(pastePosition.x, moveBoundaries[0], moveBoundaries[2]);
                pastePosition.y = Mathf.Clamp(pastePosition.y, moveBoundaries[1], moveBoundaries[3]);
                selectionContainer.transform.position = pastePosition;

                // Records are rebuilt from the final positions and IDs and replace the data in the
                // undo entry AddObstacle just pushed, so undoing a paste removes what is actually
                // in the level. Peek needs that entry to exist.
                List<ObstacleRecreationData> data = new List<ObstacleRecreationData>();
                foreach (Obstacle obstacle in activeObstacles) {
                    Obstacle originalPrefab = obstacle.GetOriginalPrefab();
                    TransformInfo originalTransform = obstacle.GetTransformData();
                    int originalID = obstacle.GetID();
                    Color originalColor = obstacle.GetColor();
                    EditorStartPosition startMarker = obstacle.GetComponent<EditorStartPosition>();
                    bool isPlayer = startMarker == null ? false : startMarker.IsPlayerStart;
                    Trigger trigger = obstacle.GetTrigger();
                    Teleporter teleporter = obstacle.GetTeleporter();
                    int originalOtherTeleporterID = teleporter == null ? -1 : teleporter.GetOtherTeleporterID();
                    bool originalEntrance = teleporter == null ? false : teleporter.GetEntranceFlag();
                    bool originalAbove = teleporter == null ? false : teleporter.GetAboveOtherTeleporterFlag();
                    data.Add(new ObstacleRecreationData(originalPrefab, originalTransform, originalID, originalColor, originalOtherTeleporterID, originalEntrance, originalAbove, 
                        isPlayer, obstacle.GetLayer(), trigger == null ? null : new TriggerData(trigger.GetData()), new List<int>(obstacle.GetGroups())));
                }
                undoStack.Peek().Parameters["ObstacleRecreationData"] = data;

                ReportObstacleCount();
                ReportStartPosCount();
            }
        }
    }

	#endregion


    /// <summary>
    /// Deletes an obstacle from the level.
    /// </summary>
    /// <param name="data">The recreation data representing the obstacle.</param>
    /// <param name="point">The point on the grid where the obstacle is located.</param>
    public bool Remove(bool isUndo, bool isRedo, ObstacleRecreationData data, Point2 point)
    {
		Obstacle originalPrefab = data.originalPrefab;
		Point2 originalPoint = point;
		TransformInfo originalTransformInfo = data.originalTransform;
		int originalID = data.originalID;
		Color originalColor = data.originalColor;
		TriggerData originalTriggerData = data.originalTriggerData;
        List<int> originalGroups = data.originalGroups;
        int originalLayer = data.originalLayer;

        // Any current selection is broken up and its container destroyed before the removal.
        if (selectionContainer != null)
        {
            foreach (Obstacle obstacle in activeObstacles)
            {
                if (obstacle != null)
                {
                    obstacle.transform.SetParent(null);
                }
            }

            activeObstacles.Clear();

            if (selectionContainer != null)
            {
				boxDesigner.HideSelectionBox();
                Destroy(selectionContainer);
                selectionContainer = null;
            }
        }

		bool removeResult = false;

		try
		{
			List<Obstacle> obstacles = level.GetLevelObstacles();

			// Single throws if the ID matches no obstacle or several. The catch only refreshes the
			// buttons, and removeResult stays false, so nothing is pushed.
			Obstacle toRemove = obstacles.Single(o => o.GetID() == data.originalID);
            Trigger toRemoveTrigger = toRemove.GetTrigger();
            // Trigger data and groups are read again from the live obstacle and override those in
            // the given record, so the inverse restores the current state.
            originalTriggerData = toRemoveTrigger == null ? null : new TriggerData(toRemoveTrigger.GetData());
            originalGroups = new List<int>(toRemove.GetGroups());
            removeResult = level.Remove(toRemove);
		}
		catch (Exception)
		{
			SetUndoRedoInteractability();
		}

        if (removeResult)
        {
            ReportObstacleCount();
			ReportStartPosCount();

			// The inverse re-adds one obstacle through the single-add keys of AutoAddObstacle.
			if (isUndo)
			{
				redoStack.Push(new EditorOperation(AutoAddObstacle, 
                    new Dictionary<string, object>() { { "Obstacle", originalPrefab }, { "IsUndo", false }, { "IsRedo", true }, { "Point", originalPoint }, { "OriginalTransform", originalTransformInfo }, 
                    { "MultiAdd", false }, { "OriginalID", originalID }, { "OriginalColor", originalColor }, { "OriginalTriggerData", originalTriggerData },
                    { "OriginalGroups", originalGroups }, { "OriginalLayer", originalLayer } }));
			}
			else
			{
				undoStack.Push(new EditorOperation(AutoAddObstacle, 
                    new Dictionary<string, object>() { { "Obstacle", originalPrefab }, { "IsUndo", true }, { "IsRedo", false }, { "Point", originalPoint }, { "OriginalTransform", originalTransformInfo }, 
                    { "MultiAdd", false }, { "OriginalID", originalID }, { "OriginalColor", originalColor }, { "OriginalTriggerData", originalTriggerData },
                    { "OriginalGroups", originalGroups }, { "OriginalLayer", originalLayer } }));
			}

            SetUndoRedoInteractability();
        }

        return removeResult;
    }


    /// <summary>
    /// Deletes obstacles from the level.
    /// </summary>
    /// <param name="recreationData">The recreation data representing the obstacles.</param>
    public bool Remove(bool isUndo, bool isRedo, List<ObstacleRecreationData> recreationData)
    {
		// The inverse re-adds this same list as one batch. The selection is torn down afterwards
		// whether or not the removal succeeded.
		bool removeResult = level.Remove(recreationData);
        if (removeResult)
        {
            ReportObstacleCount();
			ReportStartPosCount();

			if (isUndo)
			{
				redoStack.Push(new EditorOperation(AutoAddObstacle, 
					new Dictionary<string, object>() { { "ObstacleData", recreationData }, { "IsUndo", false }, { "IsRedo", true }, { "MultiAdd", true } }));
			}
			else
			{
				undoStack.Push(new EditorOperation(AutoAddObstacle, 
					new Dictionary<string, object>() { { "ObstacleData", recreationData }, { "IsUndo", true }, { "IsRedo", false }, { "MultiAdd", true } }));
			}

			SetUndoRedoInteractability();
        }

        if (selectionContainer != null)
        {
            foreach (Obstacle obstacle in activeObstacles)
            {
                if (obstacle != null)
                {
                    obstacle.transform.SetParent(null);
                }
            }

            activeObstacles.Clear();

            if (selectionContainer != null)
            {
				boxDesigner.HideSelectionBox();
                Destroy(selectionContainer);
                selectionContainer = null;
            }
        }

		return removeResult;
    }


    public bool Remove(bool isUndo, bool isRedo)
    {
        // Deletes the whole selection. Recreation data is gathered first, because the obstacles
        // are gone after level.Remove.
        if (activeObstacles.Count > 0) {
            List<ObstacleRecreationData> recreationData = new List<ObstacleRecreationData>();
            List<int> removalList = new List<int>();
            foreach(Obstacle obstacle in activeObstacles)
            {
                if (obstacle != null) {
                    TransformInfo ti = new TransformInfo(obstacle.transform.position, obstacle.transform.lossyScale, obstacle.transform.rotation);
                    Trigger trigger = obstacle.GetTrigger();
                    int id = -1;
                    bool isEntrance = false, isAbove = false;
                    EditorStartPosition startMarker = obstacle.GetComponent<EditorStartPosition>();
                    bool isPlayer = startMarker == null ? false : startMarker.IsPlayerStart;
                    Teleporter teleporter = obstacle.GetTeleporter();
                    if (teleporter == null)
                    {
                        recreationData.Add(new ObstacleRecreationData(obstacle.GetOriginalPrefab(), ti, obstacle.GetID(), obstacle.GetColor(), id, isEntrance, isAbove, 
                            isPlayer, obstacle.GetLayer(), trigger == null ? null : new TriggerData(trigger.GetData()), new List<int>(obstacle.GetGroups())));
                    }
                    else
                    {
                        // A teleporter and its partner are recorded once, as mirrored records with
                        // entrance and above flags inverted.
                        int curID = obstacle.GetID();
                        if (!removalList.Contains (curID))
                        {
                            id = teleporter.GetOtherTeleporterID();
                            removalList.Add (curID);
                            removalList.Add (id);
                            isEntrance = teleporter.GetEntranceFlag();
                            isAbove = teleporter.GetAboveOtherTeleporterFlag();

                            Teleporter otherPortal = teleporter.GetOtherTeleporter();
                            Obstacle otherObstacle = otherPortal.transform.parent.GetComponent<Obstacle>();
                            TransformInfo otherTI = new TransformInfo(otherObstacle.transform.position, otherObstacle.transform.lossyScale, otherObstacle.transform.rotation);
                            int layer = obstacle.GetLayer();
                            recreationData.Add(new ObstacleRecreationData(obstacle.GetOriginalPrefab(), ti, curID, obstacle.GetColor(), id, isEntrance, isAbove, 
                                isPlayer, layer, null, new List<int>(obstacle.GetGroups())));
                            recreationData.Add(new ObstacleRecreationData(otherObstacle.GetOriginalPrefab(), otherTI, id, otherObstacle.GetColor(), curID, !isEntrance, !isAbove, 
                                isPlayer, layer, null, new List<int>(otherObstacle.GetGroups())));
                            // The partner is moved under the container so
                            // level.Remove(selectionContainer) deletes it too, even if it was not
                            // selected.
                            otherObstacle.transform.SetParent (selectionContainer.transform);
                        }
                    }
                }
            }

            bool removeResult = level.Remove (selectionContainer);
            if (removeResult)
            {
                ReportObstacleCount();
				ReportStartPosCount();

				if (isUndo)
				{
					redoStack.Push(new EditorOperation(AutoAddObstacle, 
						new Dictionary<string, object>() { { "ObstacleData", recreationData }, { "IsUndo", false }, { "IsRedo", true }, { "MultiAdd", true } }));
				}
				else
				{
					undoStack.Push(new EditorOperation(AutoAddObstacle, 
						new Dictionary<string, object>() { { "ObstacleData", recreationData }, { "IsUndo", true }, { "IsRedo", false }, { "MultiAdd", true } }));
				}

                SetUndoRedoInteractability();
            }

            if (selectionContainer != null)
            {
                foreach (Obstacle obstacle in activeObstacles)
                {
                    if (obstacle != null)
                    {
                        obstacle.transform.SetParent(null);
                    }
                }

                activeObstacles.Clear();

                if (selectionContainer != null)
                {
					boxDesigner.HideSelectionBox();
                    Destroy(selectionContainer);
                    selectionContainer = null;
                }
            }
        }

		// Always returns true, including when nothing was selected.
		return true;
    }


	#region MOVE/SCALE/ROTATE

	public void AutoMove(Dictionary<string, object> parameters)
	{
		try
		{
			DeselectCell();
			DeselectObstacles();
			TurnOffFreeScale();
			TurnOffColorModification();
			TurnOffLayerModification();
		}
		catch { }

		// TransformInfo[i] is the saved transform of the obstacle whose ID is Indices[i].
		List<int> indices = parameters["Indices"] as List<int>;
        List<TransformInfo> transformInfo = parameters["TransformInfo"] as List<TransformInfo>;
        bool isUndo = (bool)parameters["IsUndo"];
        bool isRedo = (bool)parameters["IsRedo"];

        Move(isUndo, isRedo, indices, transformInfo);
	}

	/// <summary>
	/// Moves an obstacle to a new location.
	/// </summary>
	/// <param name="change">The change in distance to use to move the obstacle.</param>
	public bool Move(Point2 change, bool isUndo, bool isRedo, float movementMultiplier)
	{
		// Snapshots the current transforms, moves the container by change times movementMultiplier
		// through the level, then clamps it inside the free-move limits.
		if (activeObstacles.Count > 0) {
            List<int> indices = new List<int>();
            List<TransformInfo> transformInfo = new List<TransformInfo>();

			foreach (Obstacle obstacle in activeObstacles)
            {
                if (obstacle != null) {
					int curID = obstacle.GetID ();
					if (!indices.Contains (curID)) {
                        indices.Add(curID);

						obstacle.transform.SetParent(null);

						transformInfo.Add(new TransformInfo(obstacle.transform.position, obstacle.transform.lossyScale, obstacle.transform.rotation));
						obstacle.transform.SetParent(selectionContainer.transform);

						Teleporter teleporter = obstacle.GetTeleporter();
						// A teleporter's partner is recorded too, even if it is outside the
						// selection. It is unparented only long enough to read it and then
						// returned to its previous parent. Its ID in indices keeps it from being
						// recorded twice.
						if (teleporter != null)
						{
							Teleporter otherPortal = teleporter.GetOtherTeleporter();
							int otherTeleporterIndex = otherPortal.transform.parent.GetComponent<Obstacle>().GetID();
							indices.Add(otherTeleporterIndex);

							Transform parentTransform = otherPortal.transform.parent.parent;
							otherPortal.transform.parent.SetParent(null);
							transformInfo.Add (new TransformInfo (otherPortal.transform.parent.position, otherPortal.transform.parent.lossyScale, otherPortal.transform.parent.rotation));
							otherPortal.transform.parent.SetParent (parentTransform);
						}
					} // end index existence check
                } // end null obstacle check
            } // end for

            level.Move(selectionContainer, change, movementMultiplier);

			Vector3 pos = selectionContainer.transform.position;
			float[] moveBoundaries = selectionContainer.GetComponent<SelectionBox>().GetFreeMoveBoundaries();
			pos.x = Mathf.Clamp(pos.x, moveBoundaries[0], moveBoundaries[2]);
			pos.y = Mathf.Clamp(pos.y, moveBoundaries[1], moveBoundaries[3]);
			selectionContainer.transform.position = pos;

			float movementMultiplier2 = movementMultiplier * -1;

			// The inverse goes through AutoMove into the list overload of Move, which puts the
			// recorded transforms back. AutoMove does not read IsFreeMove.
			if (isUndo)
			{
				redoStack.Push(new EditorOperation(AutoMove,
					new Dictionary<string, object>() { { "Indices", indices }, { "IsUndo", false }, { "IsRedo", true }, { "TransformInfo", transformInfo }, { "IsFreeMove", false } }));
			}
			else
			{
				undoStack.Push(new EditorOperation(AutoMove,
					new Dictionary<string, object>() { { "Indices", indices }, { "IsUndo", true }, { "IsRedo", false }, { "TransformInfo", transformInfo }, { "IsFreeMove", false } }));
			}

			SetUndoRedoInteractability();
        }

		return true;
	}

	/// <summary>
	/// Moves an obstacle to its current location. Different from its counterpart, usually.
	/// </summary>
	public void Move(bool isUndo, bool isRedo, Vector3 originalPosition, List<TransformInfo> oldTransformInfo)
	{
		Vector3 pos = selectionContainer.transform.position;

		List<int> indices = new List<int>();
        bool changedBehaviour = false;

		// The caller's transforms from before the drag are copied as the undo state. The
		// selection's current positions are then adjusted in place.
		List<TransformInfo> toStore = new List<TransformInfo>(oldTransformInfo);

		// Simply snaps the teleporter entrances linked together to the same horizontal position
		Dictionary<int, Vector3> originalPositions = new Dictionary<int, Vector3>();
		// The first visit to an obstacle snaps it and records teleporter positions by ID. When the
		// partner is reached its ID is already in indices, so it is aligned to the recorded x
		// instead. For example, an entrance snapped to x 4 pulls its exit from x 4.3 to x 4,
		// keeping the exit's y and z.
		foreach (Obstacle obstacle in activeObstacles)
		{
			if (obstacle != null)
			{
				int curID = obstacle.GetID();
				if (!indices.Contains(curID))
				{
					indices.Add(obstacle.GetID());
					obstacle.transform.SetParent(null);
					Teleporter teleporter = obstacle.GetTeleporter();

                    // Obstacles whose names contain Speed or Forward affect music timing, so
                    // moving one refits the music lines below.
                    if (obstacle.name.Contains("Speed") || obstacle.name.Contains("Forward"))
                    {
                        changedBehaviour = true;
                    }

					if (snapToCell)
					{
						level.SnapToGrid(obstacle.transform.position, obstacle.transform);
					}

					if (teleporter != null)
					{
						int otherID = teleporter.GetOtherTeleporterID();
						indices.Add(teleporter.GetOtherTeleporterID());
						originalPositions.Add(curID, obstacle.transform.position);
					}
					obstacle.transform.SetParent(selectionContainer.transform);
				}
				else
				{
					Teleporter teleporter = obstacle.GetTeleporter();
					if (teleporter != null)
					{
						obstacle.transform.SetParent(null);
						int otherID = teleporter.GetOtherTeleporterID();
						if (originalPositions.ContainsKey(otherID))
						{
							obstacle.transform.position = new Vector3(originalPositions[otherID].x, obstacle.transform.position.y, obstacle.transform.position.z);
							originalPositions.Remove(otherID);
						}
						obstacle.transform.SetParent(selectionContainer.transform);
					}
				}
			}
		}

		// Snapping moved children one by one, so the container is rebuilt around them. The list is
		// copied first because DeselectObstacles empties it.
		if (snapToCell)
		{
			List<Obstacle> originalObstacles = new List<Obstacle>(activeObstacles);

			try
			{
				DeselectCell();
				DeselectObstacles();
				TurnOffFreeScale();
				TurnOffColorModification();
				TurnOffLayerModification();
			}
			catch { }
			
			activeObstacles = originalObstacles;
			CreateSelectionContainer();
		}

        if (changedBehaviour)
        {
            // for speed and forward speed changes, adjust the music line to fit the new changes
            List<Obstacle> obstacles = level.GetLevelObstacles();
            // One SpeedInfluencer per distinct x among Speed and Forward obstacles, in ascending
            // x. For obstacles at x 2, 2 and 7 the list holds two entries, for x 2 and x 7.
            List<SpeedInfluencer> positionList = (from obs in obstacles
                                                  where (obs.name.Contains("Speed") || obs.name.Contains("Forward"))
                                                  group obs by obs.transform.position.x into grouped
                                                  select grouped.First().GetComponent<SpeedInfluencer>())
                                                   .OrderBy(obs => obs.transform.position.x).ToList();
            level.AdjustMusicLines(positionList);
        }

		// The inverse stores the pre-drag transforms, not the current ones.
		if (isUndo)
		{
			redoStack.Push(new EditorOperation(AutoMove,
				new Dictionary<string, object>() { { "Indices", indices }, { "IsUndo", false }, { "IsRedo", true }, { "TransformInfo", toStore }, { "IsFreeMove", true } }));
		}
		else
		{
			undoStack.Push(new EditorOperation(AutoMove,
				new Dictionary<string, object>() { { "Indices", indices }, { "IsUndo", true }, { "IsRedo", false }, { "TransformInfo", toStore }, { "IsFreeMove", true } }));
		}

		SetUndoRedoInteractability();
	}



	/// <summary>
	/// Moves an obstacle to a new spot.
	/// </summary>
	public void Move(bool isUndo, bool isRedo, List<int> indices, List<TransformInfo> transformInfo)
	{
		// Each stored transform is applied to the obstacle with the matching ID, and its current
		// transform is captured for the inverse. An ID that no longer exists is skipped.
		List<TransformInfo> originalTransformInfo = new List<TransformInfo>();
        List<Obstacle> allObstacles = level.GetLevelObstacles();
        bool changedBehaviour = false;
		for (int i = 0; i < indices.Count; ++i)
		{
			Obstacle toMove = allObstacles.Find(entry => entry.GetID() == indices[i]);
			if (toMove != null)
			{
				originalTransformInfo.Add(new TransformInfo(toMove.transform.position, toMove.transform.lossyScale, toMove.transform.rotation));
                if (toMove.name.Contains("Speed") || toMove.name.Contains("Forward"))
                {
                    changedBehaviour = true;
                }
				toMove.SetTransformData(transformInfo[i]);
			}
		}

        if (changedBehaviour)
        {
            // for speed and forward speed changes, adjust the music line to fit the new changes
            List<SpeedInfluencer> positionList = (from obs in allObstacles
                                                  where (obs.name.Contains("Speed") || obs.name.Contains("Forward"))
                                                  group obs by obs.transform.position.x into grouped
                                                  select grouped.First().GetComponent<SpeedInfluencer>())
                                                   .OrderBy(obs => obs.transform.position.x).ToList();
            level.AdjustMusicLines(positionList);
        }

		if (isUndo)
		{
			redoStack.Push(new EditorOperation(AutoMove,
				new Dictionary<string, object>() { { "Indices", indices }, { "IsUndo", false }, { "IsRedo", true }, { "TransformInfo", originalTransformInfo }, { "IsFreeMove", true } }));
		}
		else
		{
			undoStack.Push(new EditorOperation(AutoMove,
				new Dictionary<string, object>() { { "Indices", indices }, { "IsUndo", true }, { "IsRedo", false }, { "TransformInfo", originalTransformInfo }, { "IsFreeMove", true } }));
		}

		SetUndoRedoInteractability();
	}


	public void AutoScale(Dictionary<string, object> parameters)
	{
		try
		{
			DeselectCell();
			DeselectObstacles();
			TurnOffFreeScale();
			TurnOffColorModification();
			TurnOffLayerModification();
		}
		catch { }

        List<int> indices = parameters["Indices"] as List<int>;
        List<TransformInfo> transformInfo = parameters["TransformInfo"] as List<TransformInfo>;
		bool isUndo = (bool)parameters["IsUndo"];
		bool isRedo = (bool)parameters["IsRedo"];

		// Scaling is replayed only if the first recorded obstacle still exists. Indices must not
		// be empty.
		Obstacle originalObstacle = level.GetLevelObstacles().Find(entry => entry.GetID() == indices[0]);
		if (originalObstacle != null)
		{
			Scale(indices, transformInfo, isUndo, isRedo);
		}
	}

	public bool Scale(float oldScale, float newScale, bool isUndo, bool isRedo)
	{
        // Snapshots world transforms of the selection before the level scales the container from
        // oldScale to newScale.
        List<int> indices = new List<int>();
        List<TransformInfo> transformInfo = new List<TransformInfo>();

        foreach (Obstacle obstacle in activeObstacles)
        {
            if (obstacle != null) {
                indices.Add(obstacle.GetID());
                transformInfo.Add(new TransformInfo(obstacle.transform.position, obstacle.transform.lossyScale, obstacle.transform.rotation));
            }
        }
        
        bool scaleResult = level.Scale(selectionContainer, oldScale, newScale);

        if (scaleResult)
        {
			// TurnOffFreeScale is not among these resets, so the slider stays open and keeps
			// driving later scale steps.
			List<Obstacle> originalObstacles = new List<Obstacle>(activeObstacles);

			try
			{
				DeselectCell();
				DeselectObstacles();
				TurnOffColorModification();
				TurnOffLayerModification();
			}
			catch { }

            originalObstacles[0].transform.SetParent(null);
            activeObstacles = originalObstacles;

            // The container is rebuilt at the new scale, and its collider is sized to the first
            // obstacle's actual bounds before being clamped inside the free-move limits.
            CreateSelectionContainer(newScale);
            selectionContainer.GetComponent<BoxCollider2D>().size = activeObstacles[0].GetActualBounds().size;

			Vector3 pos = selectionContainer.transform.position;
			float[] moveBoundaries = selectionContainer.GetComponent<SelectionBox>().GetFreeMoveBoundaries();
            Debug.Log(moveBoundaries);
			pos.x = Mathf.Clamp(pos.x, moveBoundaries[0], moveBoundaries[2]);
			pos.y = Mathf.Clamp(pos.y, moveBoundaries[1], moveBoundaries[3]);
			selectionContainer.transform.position = pos;

            // The inverse restores the recorded transforms. AutoScale does not read the Scale key.
            if (isUndo)
            {
				redoStack.Push(new EditorOperation(AutoScale,
					new Dictionary<string, object>() { { "Indices", indices }, { "IsUndo", false }, { "IsRedo", true }, { "Scale", oldScale }, { "TransformInfo", transformInfo } }));
            }
            else
            {
				undoStack.Push(new EditorOperation(AutoScale,
					new Dictionary<string, object>() { { "Indices", indices }, { "IsUndo", true }, { "IsRedo", false }, { "Scale", oldScale }, { "TransformInfo", transformInfo } }));
            }

            SetUndoRedoInteractability();
        }

		return scaleResult;
	}

    public bool Scale(List<int> indices, List<TransformInfo> transformInfo, bool isUndo, bool isRedo)
    {
		List<TransformInfo> originalTransformInfo = new List<TransformInfo>();
        List<Obstacle> allObstacles = level.GetLevelObstacles();
		for (int i = 0; i < indices.Count; ++i)
		{
			// Same restore-and-capture pattern as the list overload of Move: transformInfo[i]
			// belongs to indices[i].
			Obstacle toScale = allObstacles.Find(entry => entry.GetID() == indices[i]);
			if (toScale != null)
			{
				originalTransformInfo.Add(new TransformInfo(toScale.transform.position, toScale.transform.lossyScale, toScale.transform.rotation));
				toScale.SetTransformData(transformInfo[i]);
			}
		}

		if (isUndo)
		{
			redoStack.Push(new EditorOperation(AutoScale,
				new Dictionary<string, object>() { { "Indices", indices }, { "IsUndo", false }, { "IsRedo", true }, { "TransformInfo", originalTransformInfo } }));
		}
		else
		{
			undoStack.Push(new EditorOperation(AutoScale,
				new Dictionary<string, object>() { { "Indices", indices }, { "IsUndo", true }, { "IsRedo", false }, { "TransformInfo", originalTransformInfo } }));
		}

		SetUndoRedoInteractability();
        return true;
    }


    /// <summary>
    /// Applies the free scale slider's value to the selection.
    /// </summary>
    public bool Scale()
    {
        // Slider handler. A value of 1.26 rounds to 1.3 and shows "1.3"; if currentScale was 1.0,
        // the selection is scaled from 1.0 to 1.3. The first call after ToggleFreeScale skips
        // scaling, and the flag is cleared on every call.
        if (!valueChangedByToggle)
        {
            float roundValue = (float)Math.Round(freeScaleSlider.value, 1);
            scaleReporter.text = string.Format("{0:0.0}", roundValue);
            if (currentScale != roundValue)
            {
                Scale(currentScale, roundValue, false, false);
                currentScale = roundValue;
            }
        }

        valueChangedByToggle = false;
        return true;
    }


	public void AutoRemoveAllObstacles(Dictionary<string, object> parameters)
	{
		// The parameters are not read and no inverse is pushed.
		RemoveAllObstacles();
	}


	/// <summary>
	/// Deletes all obstacles from a level.
	/// </summary>
	public void RemoveAllObstacles()
	{
		level.RemoveAllObstacles();
	}


    /// <summary>
    /// Automatically rotates an obstacle based on the IsUndo and IsRedo flags specified in the parameters.
    /// </summary>
    public void AutoRotate(Dictionary<string, object> parameters)
    {
		try
		{
			DeselectCell();
			DeselectObstacles();
			TurnOffFreeScale();
			TurnOffColorModification();
			TurnOffLayerModification();
		}
		catch { }

        List<int> indices = parameters["Indices"] as List<int>;
        List<TransformInfo> transformInfo = parameters["TransformInfo"] as List<TransformInfo>;
        bool isUndo = (bool)parameters["IsUndo"];
        bool isRedo = (bool)parameters["IsRedo"];

        Rotate(isUndo, isRedo, indices, transformInfo);
    }


	/// <summary>
	/// Rotates the selection container.
	/// </summary>
	public bool Rotate(bool isUndo, bool isRedo, int degrees = 90)
	{
		// Snapshots transforms with each obstacle briefly unparented, then rotates the container
		// through the level by degrees, 90 by default.
		if (selectionContainer != null && activeObstacles.Count > 0)
		{
            List<int> indices = new List<int>();
            List<TransformInfo> transformInfo = new List<TransformInfo>();
            foreach (Obstacle obstacle in activeObstacles)
            {
                if (obstacle != null) {
                    indices.Add(obstacle.GetID());
                    obstacle.transform.SetParent(null);
                    transformInfo.Add(new TransformInfo(obstacle.transform.position, obstacle.transform.lossyScale, obstacle.transform.rotation));
                    obstacle.transform.SetParent(selectionContainer.transform);
                }
            }

            level.Rotate(selectionContainer, degrees);

			Vector3 pos = selectionContainer.transform.position;
			// The local bounds shadow the fields, which are read through this. At 0 or 180 degrees
			// the half width limits x; otherwise the half extents swap. With fields 0 to 20 in x
			// and a box of 4 by 2 turned 90 degrees, halfSize.y of 1 limits x to 1 through 19.
			Vector2 halfSize = selectionContainer.GetComponent<SelectionBox>().GetSize() / 2;

            float leftBound, rightBound, bottomBound, topBound;

            if (selectionContainer.transform.rotation.eulerAngles.z == 0 || selectionContainer.transform.rotation.eulerAngles.z == 180)
            {
                leftBound = this.leftBound + halfSize.x;
                rightBound = this.rightBound - halfSize.x;
                bottomBound = this.bottomBound + halfSize.y;
                topBound = this.topBound - halfSize.y;
            }
            else
            {
                leftBound = this.leftBound + halfSize.y;
                rightBound = this.rightBound - halfSize.y;
                bottomBound = this.bottomBound + halfSize.x;
                topBound = this.topBound - halfSize.x;
            }

			pos.x = Mathf.Clamp(pos.x, leftBound, rightBound);
			pos.y = Mathf.Clamp(pos.y, bottomBound, topBound);
			selectionContainer.transform.position = pos;
            
            // The inverse puts the recorded rotations back through AutoRotate.
            if (isUndo)
            {
				redoStack.Push(new EditorOperation(AutoRotate,
					new Dictionary<string, object>() { { "IsUndo", false }, { "IsRedo", true }, { "TransformInfo", transformInfo }, { "Indices", indices } }));
            }
            else
            {
				undoStack.Push(new EditorOperation(AutoRotate,
					new Dictionary<string, object>() { { "IsUndo", true }, { "IsRedo", false }, { "TransformInfo", transformInfo }, { "Indices", indices } }));
            }

            SetUndoRedoInteractability();
		}

		return true;
	}

	/// <summary>
	/// Rotates obstacles to their previous rotation.
	/// </summary>
	public bool Rotate(bool isUndo, bool isRedo, List<int> indices, List<TransformInfo> transformInfo)
	{
        List<TransformInfo> originalTransformInfo = new List<TransformInfo>();
        List<Obstacle> allObstacles = level.GetLevelObstacles();
        // Restores rotation the same way Move restores position: transformInfo[i] goes to the
        // obstacle whose ID is indices[i], and the current transform is captured for the next
        // inverse.
        for (int i = 0; i < indices.Count; ++i)
        {
            Obstacle toRotate = allObstacles.Find(entry => entry.GetID() == indices[i]);
            if (toRotate != null)
            {
                originalTransformInfo.Add(new TransformInfo(toRotate.transform.position, toRotate.transform.lossyScale, toRotate.transform.rotation));
                toRotate.SetTransformData(transformInfo[i]);
            }
        }

        if (isUndo)
        {
			redoStack.Push(new EditorOperation(AutoRotate,
				new Dictionary<string, object>() { { "IsUndo", false }, { "IsRedo", true }, { "TransformInfo", originalTransformInfo }, { "Indices", indices } }));
        }
        else
        {
			undoStack.Push(new EditorOperation(AutoRotate,
				new Dictionary<string, object>() { { "IsUndo", true }, { "IsRedo", false }, { "TransformInfo", originalTransformInfo }, { "Indices", indices } }));
        }

		SetUndoRedoInteractability();
        return true;
	}

	#endregion


	/// <summary>
	/// Gets the level editor's current mode -- Build, Edit, MusicLine or Playtest.
	/// </summary>
	public Mode GetMode()
	{
		return currentMode;
	}



	/// <summary>
	/// Sets the level editor's mode.
	/// </summary>
	/// <param name="mode">The mode we are in</param>
	public void SetMode(Mode mode)
	{
		// Drag and build tracking are reset first, so a press begun in the old mode carries
		// nothing into the new one.
		clickedWithinGrid = false;
		isSelecting = false;
		currentPoint = previousPoint = Point2.invalid;
		try
		{
			DeselectCell();
			DeselectObstacles();
			TurnOffFreeScale();
			TurnOffColorModification();
			TurnOffLayerModification();
		}
		catch { }

		currentMode = mode;

		List<Obstacle> obstacles = level.GetLevelObstacles();
		// Every obstacle's selector is moved for the new mode and its selection flag cleared,
		// since the selection was just emptied.
		foreach(Obstacle obstacle in obstacles)
		{
			if (obstacle != null) {
				obstacle.MoveSingleSelector(mode == Mode.Edit);
                obstacle.SetSelectionFlag(false);
			}
		}
	}

    /// <summary>
    /// Adds the current obstacle to the level.
    /// </summary>
    private void BuildObstacle()
    {
        if (!currentObstacleChoice)
        {
            return;
        }

		// Prefabs whose names contain Teleport create two obstacles, so they need two free slots.
		// At 99 of 100 a teleporter is refused while a single obstacle still fits.
		bool isTeleporter = currentObstacleChoice.name.Contains("Teleport");
        if ((!isTeleporter && level.TotalObstacles + 1 <= level.MAX_NUM_OBSTACLES) ||
			(isTeleporter && level.TotalObstacles + 2 <= level.MAX_NUM_OBSTACLES))
        {
            Vector3 projectedLocation = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Point2 point = level.ConvertPositionToPoint(projectedLocation);
            TransformInfo transformInfo = new TransformInfo(projectedLocation, Vector3.one, new Quaternion());
            // Color.white is ignored here: for a build that is neither undo nor redo, AddObstacle
            // chooses the color itself.
            AddObstacle(currentObstacleChoice, point, transformInfo, false, false, Color.white, layer: currentLayer);
        }
    }


    /// <summary>
    /// Deselects and clears all selected obstacles on the selection matrix.
    /// </summary>
	public void DeselectObstacles()
	{
        // A null list is replaced so the loop and Clear below always have a list to work on.
        if (activeObstacles == null)
        {
            activeObstacles = new List<Obstacle>();
        }

		foreach (Obstacle obstacle in activeObstacles)
		{
			if (obstacle != null)
			{
				obstacle.transform.SetParent(null);
                obstacle.SetSelectionFlag(false);
			}
		}

		activeObstacles.Clear();

		if (selectionContainer != null)
		{
			// The box graphic is hidden and the container destroyed. Obstacles were unparented
			// first, so destroying the container leaves them in the level.
			boxDesigner.HideSelectionBox();
            Destroy(selectionContainer);
			selectionContainer = null;
		}
	}


    /// <summary>
    /// Selects the cell where ever the user clicks.
    /// </summary>
	private void SelectCell()
	{
        // The icon is unparented so SnapToGrid places it in world space, then returned to its
        // parent.
        Transform parentTransform = selectedCellIcon.transform.parent;
        selectedCellIcon.transform.SetParent(null);

        Vector3 projectedLocation = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        level.SnapToGrid(projectedLocation, selectedCellIcon.transform);

        selectedCellIcon.transform.SetParent(parentTransform);
        selectedCellIcon.SetActive(true);
	}

	public void DeselectCell()
	{
		if (selectedCellIcon != null)
		{
			selectedCellIcon.SetActive(false);
		}
	}


    /// <summary>
    /// Allows one to go into edit mode for a given obstacle.
    /// </summary>
    /// <param name="ID">The ID of the obstacle.</param>
    public void EditObstacle(int ID)
    {
    }


    /// <summary>
    /// Adds a musical line.
    /// </summary>
    private void AddMusicLine()
    {
        // Clears the grid click so the same press does not also start a selection.
        clickedWithinGrid = false;
		level.GenerateMusicLine(false);
    }


    /// <summary>
    /// Plays the music of the level.
    /// </summary>
    public void PlayMusic()
    {
		level.AttemptLineGenerationStart();
    }


    /// <summary>
    /// Pauses the music of the level.
    /// </summary>
    public void PauseMusic()
    {
		level.PauseMusic();
    }


    /// <summary>
    /// Stops the music of the level.
    /// </summary>
    public void StopMusic()
    {
		level.StopMusic();
		// LevelManager is told that line generation has ended, in addition to stopping playback.
		ManagerBehaviour<LevelManager>.Instance.ProcessLineGenerationEnd();
    }


    /// <summary>
    /// Saves the music lines of the level.
    /// </summary>
    public void SaveMusicLines()
    {
        level.SaveMusicLines();
    }


    /// <summary>
    /// Clears all music lines from the level and recreates the base line.
    /// </summary>
    public void ClearMusicLines()
    {
        level.ClearMusicLines(false);
    }


    /// <summary>
    /// Attempts to stop music ops and revert to the old UI state.
    /// </summary>
    public void ExitLineGeneration()
    {
		level.AttemptLineGenerationExit();
    }

	#endregion

	#region Additional Editor UI Elements


	public void SetExtraEditingUI(Button copy, Button paste, Button undo, Button redo, Button delete, 
        Button snap, Button freeScale, Button colorMod, Button layerMod, Button editTrigger, Button setGroup, Color color, Slider slider, 
		Text reporter, Button rotateLeft, Button rotateRight, Text obstacles, Text startPositions, GameObject colorPicker, 
		GameObject layerMenu, GameObject startMenu, List<GameObject> poolContent, GameObject tracker)
	{
		// editorModeUI is used below, so SetEditorModeUI must run before this method.
		selectedColor = color;
		copyButton = copy;
		pasteButton = paste;
		undoButton = undo;
		redoButton = redo;
        deleteButton = delete;
        snapToggleButton = snap;
        freeScaleButton = freeScale;
        colorModButton = colorMod;
        layerModButton = layerMod;
        freeScaleSlider = slider;
		scaleReporter = reporter;
        rotateLeftButton = rotateLeft;
        rotateRightButton = rotateRight;
        editTriggerButton = editTrigger;
        setGroupButton = setGroup;
		obstacleCounter = obstacles;
		startPosCounter = startPositions;
		this.colorPicker = colorPicker;
		poolInteractables = poolContent;
		mouseTracker = tracker;

		//	Toggle off initial UI elements
		editorModeUI.ToggleButton(copyButton.gameObject.GetComponent<CanvasGroup>(), false);
		editorModeUI.ToggleButton(pasteButton.gameObject.GetComponent<CanvasGroup>(), false);
		editorModeUI.ToggleButton(deleteButton.gameObject.GetComponent<CanvasGroup>(), false);
		editorModeUI.ToggleButton(undoButton.gameObject.GetComponent<CanvasGroup>(), false);
		editorModeUI.ToggleButton(redoButton.gameObject.GetComponent<CanvasGroup>(), false);
        editorModeUI.ToggleButton(rotateLeftButton.gameObject.GetComponent<CanvasGroup>(), false);
        editorModeUI.ToggleButton(rotateRightButton.gameObject.GetComponent<CanvasGroup>(), false);
        editorModeUI.ToggleButton(editTriggerButton.gameObject.GetComponent<CanvasGroup>(), false);
        editorModeUI.ToggleButton(setGroupButton.gameObject.GetComponent<CanvasGroup>(), false);
        this.layerMenu = layerMenu;
		playerStartMenu = startMenu;
	}


	public void ReportObstacleCount()
	{
		// Shows usage against the limit, for example "12 / 100".
		obstacleCounter.text = string.Format("{0} / {1}", level.TotalObstacles, level.MAX_NUM_OBSTACLES);
    }


	public void ReportStartPosCount()
	{
		startPosCounter.text = string.Format("{0} / {1}", level.TotalStartPositions, level.MAX_NUM_STARTS);
    }


	#endregion


	#region Undo/Redo Operations


	public void Undo()
	{
		// The handler of the popped operation runs with IsUndo true and pushes its own inverse
		// onto redoStack. An empty stack does nothing.
		if (undoStack.Count > 0)
		{
			EditorOperation op = undoStack.Pop();
			op.Action(op.Parameters);
			SetUndoRedoInteractability();
		}
	}

	public void Redo()
	{
		if (redoStack.Count > 0)
		{
			// A redo runs with IsRedo true, so its handler pushes the inverse back onto undoStack.
			EditorOperation op = redoStack.Pop();
			op.Action(op.Parameters);
			SetUndoRedoInteractability();
		}
	}

	/// <summary>
	/// Sets the interactability flags of the undo and redo buttons.
	/// </summary>
	public void SetUndoRedoInteractability()
	{
		editorModeUI.ToggleButton(undoButton.gameObject.GetComponent<CanvasGroup>(), (undoStack.Count > 0));
		editorModeUI.ToggleButton(redoButton.gameObject.GetComponent<CanvasGroup>(), (redoStack.Count > 0));
	}

	#endregion


	#region Multi-obstacle Selection Box Operations


	private Rect GetScreenRect(Vector3 initialScreenPosition, Vector3 finalScreenPosition)
	{
		// Move origin from bottom left to top left
		initialScreenPosition.y = Screen.height - initialScreenPosition.y;
		finalScreenPosition.y = Screen.height - finalScreenPosition.y;

		// Calculate corners
		var topLeft = Vector3.Min(initialScreenPosition, finalScreenPosition);
		var bottomRight = Vector3.Max(initialScreenPosition, finalScreenPosition);

		// Create Rect
		return Rect.MinMaxRect(topLeft.x, topLeft.y, bottomRight.x, bottomRight.y);
	}


	private Bounds GetViewportBounds(Camera camera, Vector3 screenPosition1, Vector3 screenPosition2)
	{
		// Converts through Camera.main and takes the depth range from the given camera's near and
		// far clip planes.
		var viewportPosition1 = Camera.main.ScreenToViewportPoint(screenPosition1);
		var viewportPosition2 = Camera.main.ScreenToViewportPoint(screenPosition2);
		var minPosition = Vector3.Min(viewportPosition1, viewportPosition2);
		var maxPosition = Vector3.Max(viewportPosition1, viewportPosition2);

		minPosition.z = camera.nearClipPlane;
		maxPosition.z = camera.farClipPlane;

		var bounds = new Bounds();
		bounds.SetMinMax(minPosition, maxPosition);
		return bounds;
	}


	private bool IsWithinSelectionBounds(SpriteRenderer sprite)
	{
		// Get world space points
		Camera camera = Camera.main;
		Vector3 worldPosition1 = camera.ScreenToWorldPoint(currentMousePosition);
		Vector3 worldPosition2 = camera.ScreenToWorldPoint(Input.mousePosition);

		// Selection box at depth 0 with a thickness of 0.4, tested for overlap with the sprite's
		// world bounds.
		Vector3 midpoint = new Vector3((worldPosition1.x + worldPosition2.x) / 2, (worldPosition1.y + worldPosition2.y) / 2, 0);
		Vector3 size = new Vector3(Mathf.Abs(worldPosition2.x - worldPosition1.x), Mathf.Abs(worldPosition2.y - worldPosition1.y), 0.4f);
		Bounds selectionBounds = new Bounds(midpoint, size);

		return selectionBounds.Intersects(sprite.bounds);
	}


	private bool IsWithinSelectionBounds(BoxCollider2D obstacleBounds)
	{
		// Get world space points
		Camera camera = Camera.main;
		Vector3 worldPosition1 = camera.ScreenToWorldPoint(currentMousePosition);
		Vector3 worldPosition2 = camera.ScreenToWorldPoint(Input.mousePosition);

		Vector3 midpoint = new Vector3((worldPosition1.x + worldPosition2.x) / 2, (worldPosition1.y + worldPosition2.y) / 2, 1);
		Vector3 size = new Vector3(Mathf.Abs(worldPosition2.x - worldPosition1.x), Mathf.Abs(worldPosition2.y - worldPosition1.y), 0.4f);
		Bounds selectionBounds = new Bounds(midpoint, size);

		Vector3 dimensions = obstacleBounds.size;
        // The collider's local size is scaled by lossy scale, with x and y scale swapped when the
        // rotation is neither 0 nor 180. The box sits at depth 1 like the selection box, so only x
        // and y decide the overlap.
        float newWidth = ((dimensions.x * (obstacleBounds.transform.rotation.eulerAngles.z == 0 || obstacleBounds.transform.rotation.eulerAngles.z == 180 
            ? obstacleBounds.transform.lossyScale.x : obstacleBounds.transform.lossyScale.y)));
        float newHeight = ((dimensions.y * (obstacleBounds.transform.rotation.eulerAngles.z == 0 || obstacleBounds.transform.rotation.eulerAngles.z == 180 
            ? obstacleBounds.transform.lossyScale.y : obstacleBounds.transform.lossyScale.x)));
		dimensions.x = newWidth;
		dimensions.y = newHeight;
		Bounds innerBounds = new Bounds(new Vector3(obstacleBounds.bounds.center.x, obstacleBounds.bounds.center.y, 1), dimensions);
		return selectionBounds.Intersects(innerBounds);
	}


	private void DrawScreenRect(Rect rect, Color color)
	{
		// Tints the white texture and resets GUI.color, so later GUI drawing is not tinted.
		GUI.color = color;
		GUI.DrawTexture(rect, selectionTexture);
		GUI.color = Color.white;
	}


	/// <summary>
	/// Draws four strips of the given thickness along the inside edges of rect.
	/// </summary>
	private void DrawScreenRectBorder(Rect rect, float thickness, Color color)
	{
		// Top
		DrawScreenRect(new Rect(rect.xMin, rect.yMin, rect.width, thickness), color);
		// Left
		DrawScreenRect(new Rect(rect.xMin, rect.yMin, thickness, rect.height), color);
		// Right
		DrawScreenRect(new Rect(rect.xMax - thickness, rect.yMin, thickness, rect.height), color);
		// Bottom
		DrawScreenRect(new Rect(rect.xMin, rect.yMax - thickness, rect.width, thickness), color);
	}


	private void OnGUI()
	{
		if(isSelecting)
		{
			// Creates a rect from both mouse positions
			Rect rect = GetScreenRect(currentMousePosition, Input.mousePosition);
			// A light fill at 25 percent alpha plus a solid two-pixel border, drawn only while a
			// drag is active.
			DrawScreenRect(rect, new Color(0.8f, 0.8f, 0.95f, 0.25f));
			DrawScreenRectBorder(rect, 2, new Color(0.8f, 0.8f, 0.95f));
		}
	}


	#endregion


	public void SaveCurrentEditorSpecificMode()
	{
		// Only Build or Edit is remembered, so returning from music or playtest lands in an
		// editing mode.
		if (currentMode != Mode.MusicLine && currentMode != Mode.Playtest)
		{
			currentEditorSpecificMode = currentMode;
		}
	}

	public void RestoreCurrentEditorSpecificMode()
	{
		SetMode(currentEditorSpecificMode);
	}


    public void SetActiveObstacleColor(Color color)
    {
        activeObstacleColor = color;
    }

    /// <summary>
    /// Returns current snapping flag.
    /// </summary>
    public bool GetCellSnapFlag()
    {
        return snapToCell;
    }


    /// <summary>
    /// Turns on and off automatic snapping to the cell.
    /// </summary>
    public void ToggleSnapToCell()
    {
        snapToCell = !snapToCell;
        // The button shows selectedColor while snapping is on and white while it is off.
        snapToggleButton.image.color = snapToCell ? selectedColor : Color.white;
    }

    /// <summary>
    /// Returns the boolean flag representing whether a VALUE CHANGED BY TOGGLE event occurred or not.
    /// This flag exists to combat a Unity and UGUI limitation where setting a value programatically
    /// causes the value changed event to occur. With strategically spaced OnValueChanged and SetValue
    /// calls, this limitation can be done away, but it comes at a slight cost of a minor FPS drop.
    /// </summary>
    /// <returns></returns>
    public bool GetValueChangeFlag()
    {
        return valueChangedByToggle;
    }


    /// <summary>
    /// Sets the boolean flag representing whether a VALUE CHANGED BY TOGGLE event occurred or not.
    /// This flag exists to combat a Unity and UGUI limitation where setting a value programatically
    /// causes the value changed event to occur. With strategically spaced OnValueChanged and SetValue
    /// calls, this limitation can be done away, but it comes at a slight cost of a minor FPS drop.
    /// </summary>
    public void SetValueChangeFlag(bool value)
    {
        valueChangedByToggle = value;
    }

    /// <summary>
    /// An on toggle listener that turns on or off free scale mode.
    /// </summary>
    public void ToggleFreeScale()
    {
        // Works only on a single selection, and Animated, Keys, PowerUps and Vehicles are refused.
        // Triggers are allowed here even though EditorUpdate treats them as active.
        if (activeObstacles.Count == 1 && activeObstacles[0] != null)
        {
            ObstacleCategoryKey key = activeObstacles[0].GetCategory();
            if (key == ObstacleCategoryKey.Animated || key == ObstacleCategoryKey.Keys || key == ObstacleCategoryKey.PowerUps || key == ObstacleCategoryKey.Vehicles)
            {
                return;
            }

            bool active = !freeScaleSlider.transform.parent.gameObject.activeSelf;
            if (active)
            {
                // The flag is raised before the slider is written, so the change event this causes
                // leaves the obstacle unscaled. The current scale is read from lossy x.
                valueChangedByToggle = true;
                float transformValue = currentScale = activeObstacles[0].transform.lossyScale.x;
                freeScaleSlider.value = transformValue;
                scaleReporter.text = string.Format("{0:0.0}", transformValue);
            }
			freeScaleSlider.transform.parent.gameObject.SetActive(active);
            freeScaleButton.image.color = active ? selectedColor : Color.white;
        }
    }

	public void TurnOffFreeScale()
	{
		// Hides the slider panel and resets the button tint whether or not it was open.
		freeScaleSlider.transform.parent.gameObject.SetActive(false);
		freeScaleButton.image.color = Color.white;
	}

	#region Functional TOGGLE Elements

	public void SetEditorModeUI(UIEditorMode ui)
	{
		editorModeUI = ui;
	}

    public void SelectASingleObstacle(Obstacle obstacle)
    {
        if (obstacle != null)
        {
            // Adds to any existing selection and builds a container around the list.
            activeObstacles.Add(obstacle);
            CreateSelectionContainer();
            ObstacleCategoryKey key = obstacle.GetCategory();
			// Here StartPos also counts as active, which disables free scale and rotation. Keys
			// cannot be copied or deleted.
			bool activeObstacle =
                key == ObstacleCategoryKey.PowerUps ||
                key == ObstacleCategoryKey.Keys ||
                key == ObstacleCategoryKey.Vehicles ||
                key == ObstacleCategoryKey.Triggers ||
                key == ObstacleCategoryKey.Animated ||
                key == ObstacleCategoryKey.StartPos;
            bool colorableObstacle = obstacle.CanBeColored();
			editorModeUI.ToggleButton(copyButton.gameObject.GetComponent<CanvasGroup>(), key != ObstacleCategoryKey.Keys);
			editorModeUI.ToggleButton(deleteButton.gameObject.GetComponent<CanvasGroup>(), key != ObstacleCategoryKey.Keys);
            editorModeUI.ToggleButton(freeScaleButton.gameObject.GetComponent<CanvasGroup>(), !activeObstacle);
            editorModeUI.ToggleButton(setGroupButton.gameObject.GetComponent<CanvasGroup>(), true);
            editorModeUI.ToggleButton(colorModButton.gameObject.GetComponent<CanvasGroup>(), colorableObstacle);
            editorModeUI.ToggleButton(layerModButton.gameObject.GetComponent<CanvasGroup>(), true);
            editorModeUI.ToggleButton(rotateLeftButton.gameObject.GetComponent<CanvasGroup>(), !activeObstacle);
            editorModeUI.ToggleButton(rotateRightButton.gameObject.GetComponent<CanvasGroup>(), !activeObstacle);
            editorModeUI.ToggleButton(editTriggerButton.gameObject.GetComponent<CanvasGroup>(), obstacle.GetTrigger() != null);
        }
    }

    /// <summary>
    /// Pointer events on an obstacle are forwarded to the container's SelectionBox, so dragging any
    /// selected obstacle drags the whole selection. Without a selection they do nothing.
    /// </summary>
    public void ObstacleToBoxPointerDown(PointerEventData eventData)
    {
        if (selectionContainer != null)
        {
            selectionContainer.GetComponent<SelectionBox>().OnPointerDown(eventData);
        }
    }
    
    public void ObstacleToBoxDrag(PointerEventData eventData)
    {
        if (selectionContainer != null)
        {
            selectionContainer.GetComponent<SelectionBox>().OnDrag(eventData);
        }
    }

    public void ObstacleToBoxPointerUp(PointerEventData eventData)
    {
        if (selectionContainer != null)
        {
            selectionContainer.GetComponent<SelectionBox>().OnPointerUp(eventData);
        }
    }

    public void ToggleColorModification()
    {
        // Opens or closes the picker only if at least one selected obstacle can be colored. The
        // pool UI is hidden while the picker is open.
        if (activeObstacles.Count > 0)
        {
            List<Obstacle> colorableObstacles = activeObstacles.Where(obstacle => obstacle != null && obstacle.CanBeColored()).ToList();
            if (colorableObstacles.Count == 0)
            {
                return;
            }

            bool active = !colorPicker.activeSelf;

            foreach(GameObject go in poolInteractables)
            {
                if (go != null)
                {
                    go.SetActive(!active);
                }
            }

            colorPicker.SetActive(active);
            colorModButton.image.color = active ? selectedColor : Color.white;
        }
    }

    public void TurnOffColorModification()
    {
        colorPicker.SetActive(false);
        colorModButton.image.color = Color.white;

        // The pool UI is shown again only in Edit mode.
        if (currentMode == Mode.Edit)
        {
            foreach (GameObject go in poolInteractables)
            {
                if (go != null)
                {
                    go.SetActive(true);
                }
            }
        }
    }

	public void ToggleLayerModification()
	{
		// Opening the menu first checks whether the selection shares one layer and one integer
		// depth. Layers 2, 2, 3 at depths 0, 0, 0 give a different layer but the same depth, and
		// the scan stops once both differ.
		if (activeObstacles.Count > 0)
		{
			bool active = !layerMenu.activeSelf;

			foreach (GameObject go in poolInteractables)
			{
				if (go != null)
				{
					go.SetActive(!active);
				}
			}

			if (active)
			{
				// Check if all active obstacles can use the same layer
				int firstLayer = activeObstacles[0].GetLayer();
				int firstZLayer = (int)activeObstacles[0].transform.position.z;
				bool diffLayer = false, diffZLayer = false;
				for (int i = 1; i < activeObstacles.Count; ++i)
				{
					if (firstLayer != activeObstacles[i].GetLayer())
					{
						diffLayer = true;
					}

					if (firstZLayer != (int)activeObstacles[i].transform.position.z)
					{
						diffZLayer = true;
					}

					if (diffLayer && diffZLayer)
					{
						break;
					}
				}

                // The menu is set up on the UIObstacleEditor of LevelManager's UI controller,
                // using the first obstacle's values as defaults.
                ManagerBehaviour<LevelManager>.Instance.GetUIController().GetComponent<UIObstacleEditor>().SetUpLayerMenu(diffLayer, diffZLayer, firstLayer, firstZLayer);
			}

			layerMenu.SetActive(active);
			layerModButton.image.color = active ? selectedColor : Color.white;
		}
	}

	public void TurnOffLayerModification()
	{
		layerMenu.SetActive(false);
		layerModButton.image.color = Color.white;

		if (currentMode == Mode.Edit)
		{
			foreach (GameObject go in poolInteractables)
			{
				if (go != null)
				{
					go.SetActive(true);
				}
			}
		}
	}

	public void ToggleStartModification(bool active, Obstacle obstacle)
	{
        // The start menu changes only while something is selected.
        if (activeObstacles.Count > 0)
        {
            playerStartMenu.SetActive(active);
            if (active)
            {
                layerModButton.image.color = active ? selectedColor : Color.white;
            }
        }
	}

    private void AutoChangeColor(Dictionary<string, object> parameters)
    {
		try
		{
			DeselectCell();
			DeselectObstacles();
			TurnOffFreeScale();
			TurnOffColorModification();
			TurnOffLayerModification();
		}
		catch { }

        // Reads the list that ChangeColor stored. It holds each obstacle's ID and the color to
        // apply.
        List<ObstacleRecreationData> recreationData = parameters["RecreationData"] as List<ObstacleRecreationData>;
        bool isUndo = (bool)parameters["IsUndo"];
        bool isRedo = (bool)parameters["IsRedo"];

        ChangeColor(isUndo, isRedo, recreationData);
    }

    public void ChangeColor(bool isUndo, bool isRedo, Color color)
    {
        if (activeObstacles.Count > 0)
        {
            // Only colorable obstacles are recolored, and each one's previous color is recorded
            // first so the inverse can restore it.
            List<Obstacle> obstacles = activeObstacles.Where(obstacle => obstacle != null && obstacle.CanBeColored()).ToList();
            if (obstacles.Count > 0)
            {
                List<ObstacleRecreationData> recreationData = new List<ObstacleRecreationData>();
                foreach (Obstacle obstacle in obstacles)
                {
                    ObstacleRecreationData data = new ObstacleRecreationData(obstacle.GetOriginalPrefab(), obstacle.GetTransformData(), 
                        obstacle.GetID(), obstacle.GetColor(), -1, false, false, false, obstacle.GetLayer(), null, null);
                    recreationData.Add(data);
                    obstacle.SetColor(color);
                }

                if (isUndo)
                {
                    redoStack.Push(new EditorOperation(AutoChangeColor,
					new Dictionary<string, object>() { { "IsUndo", false }, { "IsRedo", true }, { "RecreationData", recreationData } }));
                }
                else
                {
                    undoStack.Push(new EditorOperation(AutoChangeColor,
					new Dictionary<string, object>() { { "IsUndo", true }, { "IsRedo", false }, { "RecreationData", recreationData } }));
                }

                SetUndoRedoInteractability();
            }
        }
    }

    public void ChangeColor(bool isUndo, bool isRedo, List<ObstacleRecreationData> recreationData)
    {
        if (recreationData.Count > 0)
        {
            List<Obstacle> obstacles = level.GetLevelObstacles();
            foreach (ObstacleRecreationData data in recreationData)
            {
                try
                {
                    // Swaps the colors: the recorded color is applied and the obstacle's current
                    // color is written back into the same record. A record holding red on a blue
                    // obstacle turns it red and then holds blue, so the same list works as its own
                    // inverse. Missing IDs are skipped through the caught exception.
                    Obstacle toColor = obstacles.Single(o => o.GetID() == data.originalID);
                    Color originalColor = toColor.GetColor();
                    toColor.SetColor(data.originalColor);
                    data.originalColor = originalColor;
                }
                catch (Exception)
                {
                }
            }

            if (isUndo)
            {
                redoStack.Push(new EditorOperation(AutoChangeColor,
				new Dictionary<string, object>() { { "IsUndo", false }, { "IsRedo", true }, { "RecreationData", recreationData } }));
            }
            else
            {
                undoStack.Push(new EditorOperation(AutoChangeColor,
				new Dictionary<string, object>() { { "IsUndo", true }, { "IsRedo", false }, { "RecreationData", recreationData } }));
            }

            SetUndoRedoInteractability();
        }
    }

    public void DisplayGroupNumbers(GameObject groupNumberDisplay, GameObject groupButtonPrefab, UIObstacleEditor obstacleEditorUI)
    {
        // Shows the union of the selection's groups without duplicates, without group 0 and
        // sorted. Groups {3, 0} and {1, 3} show buttons 1 and 3.
        List<int> groupNumbers = new List<int>();
        foreach (Obstacle obstacle in activeObstacles)
        {
            groupNumbers.AddRange(obstacle.GetGroups());
        }
        groupNumbers = groupNumbers.Distinct().ToList();
        groupNumbers.RemoveAll(group => group == 0);
        groupNumbers.Sort();

        for (int i = 0; i < groupNumbers.Count; ++i)
        {
            int number = groupNumbers[i];
            GameObject groupButtonObj = Instantiate(groupButtonPrefab);
            groupButtonObj.transform.SetParent(groupNumberDisplay.transform);
            groupButtonObj.transform.localScale = Vector3.one;
            UIGroupButton groupButton = groupButtonObj.GetComponent<UIGroupButton>();
            groupButton.InitializeData(number, obstacleEditorUI);
        }
    }

    public void AddGroup(int group, GameObject groupNumberDisplay, GameObject groupButtonPrefab, UIObstacleEditor obstacleEditorUI)
    {
        bool changedContents = false;
        foreach(Obstacle obstacle in activeObstacles)
        {
            List<int> obstacleGroups = obstacle.GetGroups();
            // An obstacle holds at most 10 groups. The list from GetGroups is changed in place,
            // and a teleporter's partner gets the same group.
            if (!obstacleGroups.Contains(group) && obstacleGroups.Count < 10)
            {
                changedContents = true;
                obstacleGroups.Add(group);
                obstacleGroups.Sort();
            }

            Teleporter teleporter = obstacle.GetTeleporter();
            if (teleporter != null)
            {
                Teleporter combinedBoy = teleporter.GetOtherTeleporter();
                Obstacle combinedObstacle = combinedBoy.transform.parent.GetComponent<Obstacle>();
                List<int> combinedGroups = combinedObstacle.GetGroups();
                if (!combinedGroups.Contains(group) && combinedGroups.Count < 10)
                {
                    changedContents = true;
                    combinedGroups.Add(group);
                    combinedGroups.Sort();
                }
            }
        }

        if (changedContents)
        {
            // Each child is unparented before Destroy, which runs at the end of the frame. Without
            // that, childCount would never drop and this loop would not end.
            while (groupNumberDisplay.transform.childCount > 0)
            {
                GameObject child = groupNumberDisplay.transform.GetChild(0).gameObject;
                child.transform.SetParent(null);
                Destroy(child);
            }
            DisplayGroupNumbers(groupNumberDisplay, groupButtonPrefab, obstacleEditorUI);
        }
    }

    public void RemoveGroup(int group, GameObject groupNumberDisplay, GameObject groupButtonPrefab, UIObstacleEditor obstacleEditorUI)
    {
        bool changedContents = false;
        foreach (Obstacle obstacle in activeObstacles)
        {
            List<int> obstacleGroups = obstacle.GetGroups();
            // Removes the group from each selected obstacle and from a teleporter's partner, then
            // rebuilds the buttons only if something changed.
            if (obstacleGroups.Contains(group))
            {
                changedContents = true;
                obstacleGroups.Remove(group);
            }

            Teleporter teleporter = obstacle.GetTeleporter();
            if (teleporter != null)
            {
                Teleporter combinedBoy = teleporter.GetOtherTeleporter();
                Obstacle combinedObstacle = combinedBoy.transform.parent.GetComponent<Obstacle>();
                List<int> combinedGroups = combinedObstacle.GetGroups();
                if (combinedGroups.Contains(group))
                {
                    changedContents = true;
                    combinedGroups.Remove(group);
                }
            }
        }

        if (changedContents)
        {
            while (groupNumberDisplay.transform.childCount > 0)
            {
                GameObject child = groupNumberDisplay.transform.GetChild(0).gameObject;
                child.transform.SetParent(null);
                Destroy(child);
            }
            DisplayGroupNumbers(groupNumberDisplay, groupButtonPrefab, obstacleEditorUI);
        }
    }

	public void ChangeLayerAndZ(int layer, int z, bool layerChanged, bool zChanged)
	{
		// Layer and depth are applied only where their flags are set, and a teleporter's partner
		// gets the same values so the pair stays together.
		foreach (Obstacle activeObstacle in activeObstacles)
        {
			if (layerChanged)
			{
				activeObstacle.SetLayer(layer);
                activeObstacle.AlterAppearanceForLayer(currentLayer, viewingAllLayers);
			}

            if (zChanged)
            {
                Vector3 pos = activeObstacle.transform.position;
				pos.z = z;
				activeObstacle.transform.position = pos;
            }

            Teleporter teleporter = activeObstacle.GetTeleporter();
            if (teleporter != null)
            {
                Teleporter otherDoor = teleporter.GetOtherTeleporter();
                Obstacle obstacle = otherDoor.transform.parent.GetComponent<Obstacle>();
                if (layerChanged)
                {
                    obstacle.SetLayer(layer);
                    obstacle.AlterAppearanceForLayer(currentLayer, viewingAllLayers);
                }

                if (zChanged)
                {
                    Vector3 pos = obstacle.transform.position;
                    pos.z = z;
                    obstacle.transform.position = pos;
                }
            }
        }
	}

    public Trigger GetActiveTrigger()
    {
        // A trigger is returned only for a single selection; otherwise null.
        return activeObstacles.Count == 1 ? activeObstacles[0].GetTrigger() : null;
    }

    #endregion

    public void TurnOffGridClick()
    {
        clickedWithinGrid = false;
    }

	public void ToggleCameraSwipe(bool value)
	{
        cameraSwipeActive = value;
	}

    public bool IsCameraSwipeEnabled()
    {
        return cameraSwipeActive;
    }

    public bool GetMusicLineAdditionFlag()
    {
        return addingMusicLines;
    }
    public void SetMusicLineAdditionFlag(bool value)
    {
        addingMusicLines = value;
    }

    public bool GetMusicLineRemovalFlag()
    {
        return removingMusicLines;
    }
    public void SetMusicLineRemovalFlag(bool value)
    {
        removingMusicLines = value;
    }

    public bool GetColorModFlag()
    {
        return colorPicker.activeSelf;
    }

	public int GetCurrentLayer()
	{
		return currentLayer;
	}

	public bool GetAllLayersFlag()
	{
		return viewingAllLayers;
	}

	/// <summary>
	/// Handler for LevelManager.OnLayerChanged. It only stores the values, which are applied when
	/// obstacles are next added or changed.
	/// </summary>
	public void SetCurrentLayer(int layer, bool allLayers)
	{
		currentLayer = layer;
		viewingAllLayers = allLayers;
	}
}
