using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using uCPf;

public class CameraController : MonoBehaviour
{
	#region Constants

	private const float MaxZoomIn = 3;
	private const float MaxZoomOut = 11;
	private const float DefaultZoom = 6;

	#endregion

	#region Fields

	/// <summary>
	/// Holds a reference to the level GameObject
	/// </summary>
	private CustomLevel level;

	/// <summary>
	/// Holds a reference to the locked-in view pad
	/// </summary>
	[SerializeField]
	private UICameraPad cameraControlPad;

	/// <summary>
	/// The slider for controlling the level's horizontal movement
	/// </summary>
	[Tooltip("Canvas containing the editor UI")]
	[SerializeField]
	private Slider horizontalCamSlider;
	/// <summary>
	/// The slider for controling the level's vertical movement
	/// </summary>
	[Tooltip("Canvas containing the editor UI")]
	[SerializeField]
	private Slider verticalCamSlider;

	/// <summary>
	/// Rate at which the camera zooms
	/// </summary>
	[Tooltip("Rate at which the camera zooms")]
	[SerializeField, Range(0, 2)]
	private float zoomRate = 1f;
	/// <summary>
	/// You may be wondering why its not, like, an integer or something. Whatev
	/// </summary>
	[SerializeField]
	private float cameraZ = -13.87f;
	/// <summary>
	/// Camera's velocity when using the horizontal keys/keypad
	/// </summary>
	[SerializeField]
	private float horizontalScrollVelocity = 0.001f;
	/// <summary>
	/// Camera's velocity when using vertical the keys/keypad
	/// </summary>
	[SerializeField]
	private float verticalScrollVelocity = 0.001f;
	/// <summary>
	/// Minimum distance a finger has to travel to initiate a swipe
	/// </summary>
	[SerializeField]
	private float minSwipeDistance = 0.1f;

	/// <summary>
	/// Holds a reference to the original camera's position.
	/// </summary>
	private Vector3 originalCameraPosition;

	/// <summary>
	/// Camera attached to the background of grid.
	/// </summary>
	[Tooltip("Canvas containing the editor UI")]
	[SerializeField]
	private Camera gridCamera;

	/// <summary>
	/// The amount of space off of the level by which the slider's maximum will be taken from
	/// </summary>
	private float horizontalOverflow;

	private Dictionary<int, Vector3> boundaryPoints;

	private MonoBehaviour gridSmoothFollow2DScript;

	private bool startedAtBottomRight;
	private bool setHorizontalSliderInCode;
	private bool setVerticalSliderInCode;

	private LevelController levelController;

	#endregion

	#region Unity Methods

	// Use this for initialization
	void Start()
	{
		startedAtBottomRight = setHorizontalSliderInCode = setVerticalSliderInCode = false;

		// GetComponent by name returns null when no such component exists, and SetGridCameraFollow
		// then fails.
		gridSmoothFollow2DScript = gridCamera.GetComponent("SmoothFollow2D") as MonoBehaviour;

		originalCameraPosition = Camera.main.transform.position;

		// The handler is removed in OnDestroy, so the event never calls a destroyed controller.
		LevelManager.OnLevelCreated += SetLevel;

		// Keys 3 to 11 match MaxZoomIn and MaxZoomOut. In each value, x is the left edge, y the
		// bottom and z the top, not depth. The values stay zero until SetBoundaryPoints runs, and
		// ScrollLevel and VerticalScrollLevel read them without refreshing.
		boundaryPoints = new Dictionary<int, Vector3>()
			{
				{ 3, Vector3.zero },
				{ 4, Vector3.zero },
				{ 5, Vector3.zero },
				{ 6, Vector3.zero },
				{ 7, Vector3.zero },
				{ 8, Vector3.zero },
				{ 9, Vector3.zero },
				{ 10, Vector3.zero },
				{ 11, Vector3.zero }
			};
	}

	void OnDestroy()
	{
		LevelManager.OnLevelCreated -= SetLevel;
	}

	#endregion

	#region Level Methods

	private void SetLevel()
	{
		level = ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel();
		levelController = level.GetLevelController();
	}

	/// <summary>
	/// Sets the camera boundaries for common aspect ratios
	/// </summary>
	private void SetBoundaryPoints()
	{
		//5:4
		if(Camera.main.aspect >= 1.25f && Camera.main.aspect < 1.3f)
		{
			boundaryPoints[3] = new Vector3(-5.2f, -0.7f, 18.7f);
			boundaryPoints[4] = new Vector3(-4.19f, -0.45f, 18f);
			boundaryPoints[5] = new Vector3(-3.18f, -0.3f, 17.4f);
			boundaryPoints[6] = new Vector3(-2.43f, -0.18f, 16.6f);
			boundaryPoints[7] = new Vector3(-1.2f, 0.2f, 16f);
			boundaryPoints[8] = new Vector3(-0.26f, 0.36f, 15.3f);
			boundaryPoints[9] = new Vector3(0.78f, 0.6f, 14.56f);
			boundaryPoints[10] = new Vector3(1.7f, 0.84f, 13.89f);
			boundaryPoints[11] = new Vector3(2.6f, 0.9f, 13f);
		}
		//4:3
		else if(Camera.main.aspect >= 1.30f && Camera.main.aspect < 1.4f)
		{
			boundaryPoints[3] = new Vector3(-5f, -0.57f, 18.7f);
			boundaryPoints[4] = new Vector3(-3.94f, -0.57f, 18f);
			boundaryPoints[5] = new Vector3(-2.9f, -0.38f, 17.4f);
			boundaryPoints[6] = new Vector3(-1.92f, -0.11f, 16.6f);
			boundaryPoints[7] = new Vector3(-0.78f, 0f, 16f);
			boundaryPoints[8] = new Vector3(0.24f, 0.18f, 15.3f);
			boundaryPoints[9] = new Vector3(1.3f, 0.33f, 14.56f);
			boundaryPoints[10] = new Vector3(2.3f, 0.54f, 13.89f);
			boundaryPoints[11] = new Vector3(3.44f, 0.75f, 13f);
		}
		//3:2
		else if(Camera.main.aspect >= 1.5f && Camera.main.aspect < 1.6f)
		{
			boundaryPoints[3] = new Vector3(-4.56f, -0.75f, 18.7f);
			boundaryPoints[4] = new Vector3(-3.3f, -0.57f, 18f);
			boundaryPoints[5] = new Vector3(-2.14f, -0.37f, 17.4f);
			boundaryPoints[6] = new Vector3(-0.93f, -0.19f, 16.6f);
			boundaryPoints[7] = new Vector3(0.32f, 0f, 16f);
			boundaryPoints[8] = new Vector3(1.56f, 0.18f, 15.3f);
			boundaryPoints[9] = new Vector3(2.8f, 0.36f, 14.56f);
			boundaryPoints[10] = new Vector3(4f, 0.56f, 13.89f);
			boundaryPoints[11] = new Vector3(5.13f, 0.74f, 13f);
		}
		//16:10 and 5:3
		else if(Camera.main.aspect >= 1.6f && Camera.main.aspect < 1.7f)
		{
			boundaryPoints[3] = new Vector3(-4.22f, -0.75f, 18.7f);
			boundaryPoints[4] = new Vector3(-2.9f, -0.56f, 18f);
			boundaryPoints[5] = new Vector3(-1.58f, -0.38f, 17.4f);
			boundaryPoints[6] = new Vector3(-0.34f, -0.18f, 16.6f);
			boundaryPoints[7] = new Vector3(1f, 0f, 16f);
			boundaryPoints[8] = new Vector3(2.37f, 0.15f, 15.3f);
			boundaryPoints[9] = new Vector3(3.63f, 0.35f, 14.56f);
			boundaryPoints[10] = new Vector3(5f, 0.54f, 13.89f);
			boundaryPoints[11] = new Vector3(6.28f, 0.75f, 13f);
		}
		//All other ratios, such as 16:9
		else
		{
			boundaryPoints[3] = new Vector3(-3.66f, -0.95f, 18.7f);
			boundaryPoints[4] = new Vector3(-2.18f, -0.64f, 18f);
			boundaryPoints[5] = new Vector3(-0.7f, -0.42f, 17.4f);
			boundaryPoints[6] = new Vector3(0.7f, -0.2f, 16.6f);
			boundaryPoints[7] = new Vector3(2.25f, 0f, 16f);
			boundaryPoints[8] = new Vector3(3.75f, 0.24f, 15.3f);
			boundaryPoints[9] = new Vector3(5.32f, 0.45f, 14.56f);
			boundaryPoints[10] = new Vector3(6.84f, 0.8f, 13.89f);
			boundaryPoints[11] = new Vector3(8.1f, 0.84f, 13f);
		}
	}

	/// <summary>
	/// Zooms the camera in in.
	/// </summary>
	public void ZoomIn()
	{
		//To zoom in, you must decrease the orthographic size
		if(Camera.main.orthographicSize != MaxZoomIn)
		{
			// Mathf.Max sets the size to exactly MaxZoomIn at the limit, so the exact float
			// comparison above stops further zooming.
			var zoomLevel = Camera.main.orthographicSize - zoomRate;
			zoomLevel = Mathf.Max(zoomLevel, MaxZoomIn);
			// The grid camera gets the same size so the grid scales with the view.
			gridCamera.orthographicSize = Camera.main.orthographicSize = zoomLevel;

			// The tables depend on Camera.main.aspect when this is called, so they are rebuilt on
			// every zoom.
			SetBoundaryPoints();
			// The key is the orthographic size truncated to an int, so the table must have one
			// entry for every whole number from MaxZoomIn to MaxZoomOut. With a zoomRate of 0.5, a
			// size of 5.5 reads entry 5. A size outside 3..11 throws KeyNotFoundException.
			var boundaryPoint = boundaryPoints[(int)zoomLevel];
			var diffFromSideBoundary = level.GetGridPosition().x - boundaryPoint.x;
			// Worked example: with a grid x of 0, a boundary x of -2.43 and GetBoundaries()[2] of
			// 10, the right edge is 10 + 2.43 = 12.43.
			var rightBoundary = level.GetBoundaries()[2] + diffFromSideBoundary;
			// The order must match the CameraBoundaries indices read in CalculateNewSliderRanges:
			// left, right, bottom, top.
			float[] cameraBoundaries = new float[]
				{
					boundaryPoint.x,
					rightBoundary,
					boundaryPoint.y,
					boundaryPoint.z
				};

			CalculateNewSliderRanges(cameraBoundaries);
		}
	}

	/// <summary>
	/// Zooms the camera out.
	/// </summary>
	public void ZoomOut()
	{
		//To zoom out, increment the orthographic size
		if(Camera.main.orthographicSize != MaxZoomOut)
		{
			var zoomLevel = Camera.main.orthographicSize + zoomRate;
			// Mathf.Min sets the size to exactly MaxZoomOut, so the != test above holds at the
			// limit.
			zoomLevel = Mathf.Min(zoomLevel, MaxZoomOut);
			gridCamera.orthographicSize = Camera.main.orthographicSize = zoomLevel;
			
			SetBoundaryPoints();
			var boundaryPoint = boundaryPoints[(int)zoomLevel];
			var diffFromSideBoundary = level.GetGridPosition().x - boundaryPoint.x;
			var rightBoundary = level.GetBoundaries()[2] + diffFromSideBoundary;
			float[] cameraBoundaries = new float[]
				{
					boundaryPoint.x,
					rightBoundary,
					boundaryPoint.y,
					boundaryPoint.z
				};

			CalculateNewSliderRanges(cameraBoundaries);
		}
	}

	/// <summary>
	/// Sets the slider's minimum and maximum values and boundaries
	/// </summary>
	/// <param name="cameraBoundaries">the camera's boundaries</param>
	private void CalculateNewSliderRanges(float[] cameraBoundaries)
	{
		var horizontalDifference = level.GetSize().x - level.GetScreenSize().x;
		var verticalDifference = level.GetSize().y - level.GetScreenSize().y;

		//The slider moves just like the camera. Confusing? Yes.
		var minHorizontalSlider = cameraBoundaries[(int)CameraBoundaries.Left] / horizontalDifference;
		// This turns world coordinates into slider units, and ScrollLevel multiplies by the same
		// difference to turn them back. With a left edge of -2.43 and a difference of 20, the
		// minimum is -0.1215, and a slider at 0.5 puts the camera at x 10. The difference must be
		// nonzero.
		var maxHorizontalSlider = cameraBoundaries[(int)CameraBoundaries.Right] / horizontalDifference;
		horizontalCamSlider.minValue = minHorizontalSlider;
		horizontalCamSlider.maxValue = horizontalOverflow = maxHorizontalSlider;

		var minVerticalSlider = cameraBoundaries[(int)CameraBoundaries.Bottom] / verticalDifference;
		var maxVericalSlider = cameraBoundaries[(int)CameraBoundaries.Top] / verticalDifference;
		verticalCamSlider.minValue = minVerticalSlider;
		verticalCamSlider.maxValue = maxVericalSlider;
	}

	/// <summary>
	/// Scrolls the level horizontally.
	/// </summary>
	/// <param name="scrollPosition">Scroll position.</param>
	public void ScrollLevel(float scrollPosition)
	{
		// When the flag is set, one slider change is skipped and the flag is cleared, so a value
		// set from code does not move the camera.
		if(setHorizontalSliderInCode)
		{
			setHorizontalSliderInCode = false;
			return;
		}

		// The level is null until OnLevelCreated fires. A destroyed level also tests false.
		if(level)
		{
			var boundaryPoint = boundaryPoints[(int)Camera.main.orthographicSize];
			var diffFromSideBoundary = level.GetGridPosition().x - boundaryPoint.x;
			var rightBoundary = level.GetBoundaries()[2] + diffFromSideBoundary;
			// The clamp keeps x inside the current zoom's edges even if the slider range is out of
			// date.
			var xAxis = Mathf.Clamp(scrollPosition * (level.GetSize().x - level.GetScreenSize().x),
				boundaryPoint.x,
				rightBoundary);
			var yAxis = Camera.main.transform.position.y;
			var zAxis = Camera.main.transform.position.z;
			var gridCameraTransform = gridCamera.transform;
			var position = new Vector3(xAxis, yAxis, zAxis);
			Camera.main.transform.position = position;
			gridCameraTransform.position = position;
		}
	}

	/// <summary>
	/// Verticals the scroll level.
	/// </summary>
	/// <param name="scrollPosition">Scroll position.</param>
	public void VerticalScrollLevel(float scrollPosition)
	{
		if(setVerticalSliderInCode)
		{
			setVerticalSliderInCode = false;
			return;
		}

		if(level)
		{			
			var boundaryPoint = boundaryPoints[(int)Camera.main.orthographicSize];
			var xAxis = Camera.main.transform.position.x;
			var yAxis = Mathf.Clamp(verticalCamSlider.value * (level.GetSize().y - level.GetScreenSize().y),
				boundaryPoint.y,
				boundaryPoint.z);
			var zAxis = Camera.main.transform.position.z;
			var gridCameraTransform = gridCamera.transform;
			var position = new Vector3(xAxis, yAxis, zAxis);
			Camera.main.transform.position = position;
			gridCameraTransform.position = position;
		}
	}

	/// <summary>
	/// Lets the player scroll the level with the arrow/keypad keys
	/// </summary>
	public void ScrollLevelByKeys()
	{
		// Input moves the slider, not the camera. The slider clamps the value to its current
		// range. GetAxis gives -1 to 1, so each call moves at most horizontalScrollVelocity.
		horizontalCamSlider.value += Input.GetAxis("Horizontal") * horizontalScrollVelocity;
		verticalCamSlider.value += Input.GetAxis("Vertical") * verticalScrollVelocity;
	}

	/// <summary>
	/// Scrolls the level horizontally on mobile devices.
	/// </summary>
	/// <param name="direction">Direction to move in.</param>
	public void ScrollLevelHorizontallyOnMobile(int direction)
	{
		horizontalCamSlider.value += direction * horizontalScrollVelocity;
	}

	/// <summary>
	/// Scrolls the level vertically on mobile devices.
	/// </summary>
	/// <param name="direction">Direction to move in.</param>
	public void ScrollLevelVerticallyOnMobile(int direction)
	{
		verticalCamSlider.value += direction * verticalScrollVelocity;
	}

	/// <summary>
	/// Scrolls the level by control pad.
	/// </summary>
	/// <param name="velocity">Velocity.</param>
	public void ScrollLevelByControlPad(Vector2 velocity)
	{
		// The pad velocity is added in slider units without scaling.
		horizontalCamSlider.value += velocity.x;
		verticalCamSlider.value += velocity.y;
	}

	/// <summary>
	/// Recalculate the specified zoom to use.
	/// </summary>
	/// <param name="zoomToUse">Zoom to use.</param>
	public void Recalculate(float zoomToUse)
	{
		SetBoundaryPoints();
		// zoomToUse must truncate to a key from 3 to 11.
		var boundaryPoint = boundaryPoints[(int)zoomToUse];
		var diffFromSideBoundary = level.GetGridPosition().x - boundaryPoint.x;
		var rightBoundary = level.GetBoundaries()[2] + diffFromSideBoundary;
		float[] cameraBoundaries = new float[]
		{
			boundaryPoint.x,
			rightBoundary,
			boundaryPoint.y,
			boundaryPoint.z
		};
		CalculateNewSliderRanges(cameraBoundaries);

		//If the camera hasn't started at the bottom right corner for the first time, 
		//it will initially go to the bottom right
		if(!startedAtBottomRight)
		{
			// This runs once per controller, not once per level. Both sliders go to their minimum
			// values.
			startedAtBottomRight = true;
			horizontalCamSlider.value = horizontalCamSlider.minValue;
			verticalCamSlider.value = verticalCamSlider.minValue;
		}
		else
		{
			var position = Camera.main.transform.position;
			if(position.x < boundaryPoint.x)
			{
				position.x = boundaryPoint.x;
			}
			else if(position.x > rightBoundary)
			{
				position.x = rightBoundary;
			}
			if(position.y < boundaryPoint.y)
			{
				position.y = boundaryPoint.y;
			}
			else if(position.y > boundaryPoint.z)
			{
				position.y = boundaryPoint.z;
			}
			// Only this branch resets z to cameraZ. The scroll methods keep the current z.
			position.z = cameraZ;
			var gridCameraTransform = gridCamera.transform;
			// Both cameras get the same position so the background grid stays aligned.
			Camera.main.transform.position = gridCameraTransform.position = position;
		}
	}

	/// <summary>
	/// Sets the grid camera's position.
	/// </summary>
	public void SetGridCameraPosition()
	{
		gridCamera.transform.position = Camera.main.transform.position;
	}

	/// <summary>
	/// Sets the grid camera's follow.
	/// </summary>
	/// <param name="follow">Follow.</param>
	public void SetGridCameraFollow(bool follow)
	{
		gridSmoothFollow2DScript.enabled = follow;
	}

	/// <summary>
	/// Sets the grid camera's orthographic size.
	/// </summary>
	/// <param name="orthoSize">Ortho size.</param>
	public void SetGridCameraOrthoSize(float orthoSize)
	{
		gridCamera.orthographicSize = orthoSize;
	}

	/// <summary>
	/// Gets the position of the grid camera in world space.
	/// </summary>
	/// <returns>The world point.</returns>
	/// <param name="position">Position.</param>
	public Vector3 GetWorldPointFromGridCamera(Vector3 position)
	{
		return gridCamera.ScreenToWorldPoint(position);
	}

	#endregion
}
