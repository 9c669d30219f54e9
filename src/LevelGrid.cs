using UnityEngine;
using UnityEngine.EventSystems;
using GridFramework.Grids;
using GridFramework.Extensions;
using GridFramework.Renderers.Rectangular;

/// <summary>
/// Rectangular grid the level is built on. It converts between world positions and grid points,
/// snaps objects, and forwards clicks to the level controller.
/// </summary>
public class LevelGrid : MonoBehaviour, IPointerDownHandler
{

    private RectGrid grid;
    private RectGrid gridBorder;
    private Parallelepiped shape;
    private Parallelepiped borderShape;
    private BoxCollider2D boxCollider;
    private LevelController levelController;
    private float cellSpacing;
    [SerializeField]
    private GameObject floor;
    [SerializeField]
    private float xPosition;

    void Start()
    {
        grid = GetComponent<RectGrid>();
        gridBorder = transform.GetChild(0).gameObject.GetComponent<RectGrid>();
        shape = GetComponent<Parallelepiped>();
        borderShape = gridBorder.GetComponent<Parallelepiped>();
        boxCollider = GetComponent<BoxCollider2D>();
        transform.position = new Vector3(xPosition, floor.transform.position.y, 0);
        // Spacing is read once, so collider sizing in SetUp uses the value present at Start.
        cellSpacing = grid.Spacing.x;

        // levelController stays null until OnLevelCreated fires after this subscription.
        // OnPointerDown needs a level to have been created by then.
        LevelManager.OnLevelCreated += SetLevelController;
    }

    private void OnDestroy()
    {
        // Removes the handler so the static event does not call into this destroyed grid.
        LevelManager.OnLevelCreated -= SetLevelController;
    }

    //needs to be called whenever a new level is loaded
    //currently needs to get called to enable toggling of level grid
    void SetLevelController()
    {
        levelController = ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel().gameObject.GetComponent<LevelController>();
    }

    /// <summary>
    /// Sets up a width x height cell grid at position, with y pinned to the floor. It sizes the
    /// collider and border, outputs the first and last cell points, then activates the object.
    /// </summary>
    public void SetUp(Vector3 position, float width, float height, out Point2 minPoint, out Point2 maxPoint)
    {
        //center the level horizontally
        position.y = floor.transform.position.y;
        transform.position = position;

        //make the shape
        shape.From = new Vector3(0, 0, 0);
        // The shape is measured in cells, while the collider below is in world units (cells times
        // spacing).
        shape.To = new Vector3(width, height, 1.0f);
        //make the border shape
        borderShape.From = new Vector3(0, 0, 0);
        // The border is a single cell whose spacing is set to the whole collider size, so it
        // outlines the entire level.
        borderShape.To = new Vector3(1, 1, 1);

        //resize the box collider
        boxCollider.size = new Vector2(width * cellSpacing, height * cellSpacing);
        // Offset by half the size so the collider starts at the grid origin instead of being
        // centred on it.
        boxCollider.offset = new Vector2(boxCollider.size.x / 2.0f, boxCollider.size.y / 2.0f);

        //resize the border
        gridBorder.Spacing = new Vector3(boxCollider.size.x, boxCollider.size.y, 1.0f);

        // The half-cell inset targets the centres of the first and last cells rather than their
        // outer corners.
        minPoint = ConvertPositionToPoint(grid.GridToWorld(shape.From + 0.5f * Vector3.one));
        maxPoint = ConvertPositionToPoint(grid.GridToWorld(shape.To - 0.5f * Vector3.one));
        
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Given a position in world space, calculate the grid point that position would occupy
    /// </summary>
    /// <param name="position">The world space position to get the grid point for</param>
    /// <returns>A Point2 holding the grid coordinates of the given position</returns>
    public Point2 ConvertPositionToPoint(Vector3 position)
    {
        // Snaps to the nearest cell centre, then subtracts half a cell to get integer corner
        // coordinates.
        Vector3 alignedPosition = Nearest.Rectangular.NearestCell(grid, position, GridFramework.Grids.RectGrid.CoordinateSystem.Center);
        Vector3 offset = 0.5f * Vector3.one;
        Vector3 alignedPositionSidesOffset = alignedPosition - offset;

        Vector3 from = shape.From;
        Vector3 to = shape.To;

        // The y extent of the shape, in cells.
        int distanceBetweenY = Mathf.Abs(Mathf.RoundToInt(to.y - from.y));
        // Maps y from the range to.y - 1 .. from.y onto 0 .. height - 1, which reverses it so the
        // top row becomes 0.
        alignedPositionSidesOffset.y = FloatUtility.ConvertIntBetweenRanges(alignedPositionSidesOffset.y, to.y - 1, from.y, 0, distanceBetweenY - 1);

        // The int cast truncates toward zero.
        return new Point2((int)alignedPositionSidesOffset.x, (int)alignedPositionSidesOffset.y);
    }

    /// <summary>
    /// Same snapping as ConvertPositionToPoint but without the y reversal, so it returns raw grid
    /// corner coordinates.
    /// </summary>
    public Vector2 GetPositionOnGrid(Vector3 position)
    {
        Vector3 alignedPosition = Nearest.Rectangular.NearestCell(grid, position, GridFramework.Grids.RectGrid.CoordinateSystem.Center);
        Vector3 offset = 0.5f * Vector3.one;
        Vector3 alignedPositionSidesOffset = alignedPosition - offset;
        return (Vector2)alignedPositionSidesOffset;
    }

    /// <summary>
    /// Snap the worldspace position to align with the grid points and then set the transform position to the snapped coords
    /// </summary>
    /// <param name="position"></param>
    /// <param name="objectTransform"></param>
    public void SnapToGrid(Vector3 position, Transform objectTransform)
    {
        Vector3 initialscale = objectTransform.localScale;
        //set the object to have a scale of 1 so that the grid bounds checking works properly
        objectTransform.localScale = Vector3.one;
        Vector3 gridPosition = grid.WorldToGrid(position);

        objectTransform.position = grid.GridToWorld(gridPosition);
        GridFramework.Extensions.Align.Rectangular.AlignTransform(grid, objectTransform);
        // Forces z to 0 so snapped objects stay on the level plane.
        objectTransform.position = new Vector3(objectTransform.position.x, objectTransform.position.y, 0);

        // Restores the scale that was overridden for alignment.
        objectTransform.localScale = initialscale;
    }

    public Parallelepiped GetShape()
    {
        return shape;
    }

    public BoxCollider2D GetCollider()
    {
        return boxCollider;
    }

    /// <summary>
    /// Called by the level controller to turn off or on the grid display
    /// </summary>
    /// <param name="visible"></param>
    public void ToggleGridAppearance(bool visible)
    {
        // Toggles only the renderers; the collider stays, so clicks still reach OnPointerDown
        // while the grid is hidden.
        shape.enabled = borderShape.enabled = visible;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        levelController.ClickOccurred();
    }

    public float GetCellSpacing()
    {
        return cellSpacing;
    }
}
