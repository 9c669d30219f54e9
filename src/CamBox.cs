/*
 * Keeps a BoxCollider2D the size of the main orthographic camera's view and pushes the camera
 * controller back inside four boundary objects. Each frame, Update moves the box onto the camera
 * controller and keeps the top and bottom boundaries centred on the camera's x. ResizeBoxCollider
 * refits the box, moves the controller away from any boundary it overlaps, calls
 * SetGridCameraPosition, then resizes the boundary colliders. Start must run first because every
 * other method reads the colliders it caches.
 */
using UnityEngine;

public class CamBox : MonoBehaviour
{
    /// <summary>
    /// This controller's transform is what the box follows, and it is what gets moved when a
    /// boundary is overlapped.
    /// </summary>
    [SerializeField]
    CameraController cameraController;
    
    private BoxCollider2D boxCollider;

    
    [SerializeField]
    private GameObject leftBoundary, topBoundary, bottomBoundary, rightBoundary;

    private BoxCollider2D leftBoundaryCollider, rightBoundaryCollider,
    topBoundaryCollider,bottomBoundaryCollider;

    /// <summary>
    /// Holds the gap between the left boundary and a given x. It stays zero until
    /// CalculateHorizontalBoundaryOffset runs, and MoveRightBoundary reads it.
    /// </summary>
    private float horizontalBoundaryOffset;
    // Start is called before the first frame update
    void Start()
    {
        // Each boundary object must carry a BoxCollider2D, or the later calls that use these
        // fields throw NullReferenceException.
        boxCollider = GetComponent<BoxCollider2D>();

        leftBoundaryCollider = leftBoundary.GetComponent<BoxCollider2D>();
        rightBoundaryCollider = rightBoundary.GetComponent<BoxCollider2D>();
        topBoundaryCollider = topBoundary.GetComponent<BoxCollider2D>();
        bottomBoundaryCollider = bottomBoundary.GetComponent<BoxCollider2D>();

    }

    // Update is called once per frame
    void Update()
    {
        // The top and bottom boundaries keep their own y and z and only follow the camera's x, so
        // they stay above and below the view.
        transform.position = cameraController.transform.position;
        topBoundary.transform.position = new Vector3(Camera.main.transform.position.x, topBoundary.transform.position.y, topBoundary.transform.position.z);
        bottomBoundary.transform.position = new Vector3(Camera.main.transform.position.x, bottomBoundary.transform.position.y, bottomBoundary.transform.position.z);

    }
    public void CalculateHorizontalBoundaryOffset(Vector3 position)
    {
        // For example, a left boundary at x = -3 and a position at x = 5 give an offset of 8.
        horizontalBoundaryOffset = Mathf.Abs(leftBoundary.transform.position.x - position.x);
    }
    public void MoveRightBoundary(float xMax)
    {
        // Places the right boundary the same gap past xMax: with xMax = 20 and an offset of 8 it
        // sits at x = 28.
        rightBoundary.transform.position = new Vector3(xMax + horizontalBoundaryOffset, rightBoundary.transform.position.y, rightBoundary.transform.position.z);
    }


    public void ResizeBoxCollider(float additive)
    {
        //fit the box collider to the camera view
        Vector2 newSize = boxCollider.size;
        // The view height is twice orthographicSize and the width is aspect times that, so size 5
        // at 16:9 gives 10 by about 17.78.
        newSize.y = Camera.main.orthographicSize * 2f;
        newSize.x = Camera.main.aspect * newSize.y;
        boxCollider.size = newSize;

        //push the camera out of horizontal boundaries
        if (leftBoundaryCollider.bounds.Intersects(boxCollider.bounds))
        {
            Vector3 boundaryPosition = leftBoundary.transform.position;
            // The camera is set one half-boundary plus one half-view right of the boundary centre.
            // A boundary at 0 with width 2 and a view width of 17.78 puts the camera at x = 9.89.
            boundaryPosition.x += leftBoundaryCollider.size.x / 2f + boxCollider.size.x / 2f;
            Vector3 cameraPosition = cameraController.transform.position;
            cameraPosition.x = boundaryPosition.x;
            cameraController.transform.position = cameraPosition;
            cameraController.SetGridCameraPosition();
        }
        else if (rightBoundaryCollider.bounds.Intersects(boxCollider.bounds) || cameraController.transform.position.x > rightBoundary.transform.position.x)
        {
            // This branch is checked only when the left one fails. It also fires when the camera
            // is already past the right boundary's centre without overlapping it.
            Vector3 boundaryPosition = rightBoundary.transform.position;
            boundaryPosition.x -= rightBoundaryCollider.size.x / 2f + boxCollider.size.x / 2f;
            Vector3 cameraPosition = cameraController.transform.position;
            cameraPosition.x = boundaryPosition.x;
            cameraController.transform.position = cameraPosition;
            cameraController.SetGridCameraPosition();
        }

        //push the camera out of vertical boundaries
        if (topBoundaryCollider.bounds.Intersects(boxCollider.bounds))
        {
            // Top is tested before bottom, so each call makes at most one vertical push.
            Vector3 boundaryPosition = topBoundaryCollider.transform.position;
            boundaryPosition.y -= topBoundaryCollider.size.y / 2f + boxCollider.size.y / 2f;
            Vector3 cameraPosition = cameraController.transform.position;
            cameraPosition.y = boundaryPosition.y;
            cameraController.transform.position = cameraPosition;
            cameraController.SetGridCameraPosition();
        }
        else if (bottomBoundaryCollider.bounds.Intersects(boxCollider.bounds))
        {
            Vector3 boundaryPosition = bottomBoundaryCollider.transform.position;
            boundaryPosition.y += bottomBoundaryCollider.size.y / 2f + boxCollider.size.y / 2f;
            Vector3 cameraPosition = cameraController.transform.position;
            cameraPosition.y = boundaryPosition.y;
            cameraController.transform.position = cameraPosition;
            cameraController.SetGridCameraPosition();
        }

        //update side boundary colliders
        Vector2 newBoundary = leftBoundaryCollider.size;
        Vector2 newRBoundary = rightBoundaryCollider.size;
        Vector2 newTBoundary = topBoundaryCollider.size;
        Vector2 newBBoundary = bottomBoundaryCollider.size;
        // Left and right widths and top and bottom heights grow by additive, and a negative value
        // shrinks them. The top and bottom widths are set to the view width computed above.
        leftBoundaryCollider.size = new Vector2(newBoundary.x + additive, newBoundary.y);
        rightBoundaryCollider.size = new Vector2(newRBoundary.x + additive, newRBoundary.y);
        topBoundaryCollider.size = new Vector2(newSize.x, newTBoundary.y + additive);
        bottomBoundaryCollider.size = new Vector2(newSize.x, newBBoundary.y + additive);





    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // These collision callbacks only log. Movement is limited by ResizeBoxCollider, not here.
        if (collision.collider.tag == "HorizontalBoundary")
        {
            Debug.Log("CAN'T MOVE HORIZONTALLY");
        }
        if(collision.collider.tag == "VerticalBoundary")
        {
            Debug.Log("CAN'T MOVE VERTICALLY");
        }
        
    }
    private void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.collider.tag == "HorizontalBoundary")
        {
        
        }
        if (collision.collider.tag == "VerticalBoundary")
        {

        }
        // This logs on every collision exit, whatever the tag.
        Debug.Log("CAN MOVE");
    }
    public void ToggleCollider(bool enabled)
    {
        boxCollider.enabled = enabled;
    }

}
