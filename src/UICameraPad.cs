using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;

public class UICameraPad : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{

	[SerializeField]
	private CameraController cameraController;

	[SerializeField]
	private Image padBackground;

	[SerializeField]
	private GameObject padCenter;

	[SerializeField]
	private float horizontalScrollVelocity = 0.001f;

	[SerializeField]
	private float verticalScrollVelocity = 0.001f;

	private float dragAngle;
	private float velocityMultiplier;
	private float padRadius;

	[SerializeField]
	private LevelGrid grid;
	private BoxCollider2D gridCollider;

	[SerializeField]
	private BoxCollider2D cameraBoundingBox;
	private float[] cameraBoundaries;

	private bool isDragging;

	private Vector2 originalSize;
	
	private Vector3 padScreenCenter;
	private bool correctedPosition;

	// Use this for initialization
	void Start()
	{
		correctedPosition = false;

		//Get the current position of the center of the pad
		padScreenCenter = this.transform.position;

		Vector3 padEdge = new Vector3(padScreenCenter.x + padBackground.rectTransform.rect.width, padScreenCenter.y, padScreenCenter.z);

		// Radius in the pad's local units. For example, a background 200 wide gives 100.
		padRadius = padBackground.rectTransform.rect.width/2;

		//Set camera boundaries
		cameraBoundaries = new float[4];
		gridCollider = grid.GetComponent<BoxCollider2D>();
		// The original size is captured once, so repeated resizes scale from it and do not
		// compound. For example, a grid of 10x4 with an original of 2x3 gives 20x12.
		originalSize = cameraBoundingBox.size;
	} 

	public void ResizeCameraBoundingBox()
	{
		//This centers the camera bounding box to the center of the grid
		this.cameraBoundingBox.transform.localPosition = (Vector3)gridCollider.offset;
		
		//This expands the camera bounding box bigger as the grid becomes bigger
		this.cameraBoundingBox.size = new Vector2(gridCollider.size.x * originalSize.x, gridCollider.size.y * originalSize.y);
	}

	// Update is called once per frame
	void Update()
	{
		if(isDragging)
		{
			//The mouse position is packed into a Vector3
			Vector3 mousePosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);

			// The centre is re-read at the first drag after Start. After that, it changes only on
			// pointer up.
			if(!correctedPosition)
			{
				correctedPosition = true;
				padScreenCenter = transform.position;
			} 

			//An arctan function turns the position of the mouse into an angle
			float dragAngle = (float)(System.Math.Atan2((mousePosition.y - padScreenCenter.y), mousePosition.x - padScreenCenter.x) / Mathf.PI) * 180;

			if(dragAngle < 0)
			{
				dragAngle += 360;
			} 

			//The position of the pad is set to mouse
			transform.position = mousePosition;

			//The magnitude of the local position of the pad is found
			float radiusFromCenter = transform.localPosition.magnitude;

			//The cos and sin function are used to find the x-component of the angle for the horizontal scroll and the y-component of the angle for the vertical scroll
			float cosAngle = Mathf.Cos(dragAngle * Mathf.PI/180);
			float sinAngle = Mathf.Sin(dragAngle * Mathf.PI/180);

			//If position of the magnitude is above the radius of the pad, then snap it back to the radius
			if(radiusFromCenter >= padRadius)
			{
				Vector3 radius = transform.localPosition;
				radius.x = padRadius * cosAngle;
				radius.y = padRadius * sinAngle;
				transform.localPosition = radius; 
			}

			// Measured before the snap, so the Min caps speed at full when the pointer is past the
			// rim. For example, halfway out gives 0.5.
			velocityMultiplier = Mathf.Min(radiusFromCenter/padRadius, 1);

			// Vertical speed is doubled. At full deflection straight up with the defaults, this
			// sends (0, 0.002).
			Vector2 horizontalAndVerticalVelocity = new Vector2(horizontalScrollVelocity*cosAngle*velocityMultiplier, verticalScrollVelocity*sinAngle*2*velocityMultiplier);

			//The velocity is sent to the camera so that the camera can cross the level
			cameraController.ScrollLevelByControlPad( horizontalAndVerticalVelocity );
		}
	}

	public float[] GetCameraBoundaries()
	{
		// Half the visible width in world units, from orthographicSize times the aspect ratio. For
		// example, size 5 at 1920x1080 gives about 8.89.
		float horizontalSize = Camera.main.orthographicSize * ((float)Screen.width/(Screen.height));

		// The order is min x, max x, min y, max y, each inset by half the view so the view stays
		// inside the box. A box smaller than the view gives min above max.
		this.cameraBoundaries[0] = this.cameraBoundingBox.bounds.min.x + horizontalSize;
		this.cameraBoundaries[1] = this.cameraBoundingBox.bounds.max.x - horizontalSize;

		this.cameraBoundaries[2] = this.cameraBoundingBox.bounds.min.y + Camera.main.orthographicSize;
		this.cameraBoundaries[3] = this.cameraBoundingBox.bounds.max.y - Camera.main.orthographicSize;

		// The same array is returned on every call, so callers share and see later updates.
		return this.cameraBoundaries;
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		isDragging = true;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		// Release recentres the pad and zeroes the speed. The new centre is taken from the
		// recentred position.
		this.transform.localPosition = Vector3.zero;
		this.padScreenCenter = this.transform.position;
		this.dragAngle = 0;
		this.padCenter.transform.eulerAngles = Vector3.zero;
		this.velocityMultiplier = 0;
		this.isDragging = false;

	}
}
