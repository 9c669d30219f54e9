using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Drag handle on a selection container. Dragging moves the container, and with it the selected
/// obstacles, inside the free-move boundaries. Releasing hands the move to the level controller,
/// which snaps it and records the undo step.
/// </summary>
public class SelectionBox : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler {

    private LevelController levelController;

    /// <summary>
    /// Stored as min x, min y, max x, max y, the order LevelController's clamps read.
    /// </summary>
    private float[] freeMoveBoundaries = new float[4];

    private bool isDragging;
    private bool hasMoved;
    private Vector3 dragOffset;
    private Vector3 originalPosition;
    private List<TransformInfo> originalTransformInfo;


    // Getters/Setters

    public void SetLevelController(LevelController levelController) {
        this.levelController = levelController;
    }

    /// <summary>
    /// The container collider's size in world units.
    /// </summary>
    public Vector2 GetSize() {
        Vector2 size = GetComponent<BoxCollider2D>().size;
        return new Vector2(size.x * transform.lossyScale.x, size.y * transform.lossyScale.y);
    }

    public float[] GetFreeMoveBoundaries() {
        return freeMoveBoundaries;
    }

    public void SetFreeMoveBoundaries(float left, float right, float bottom, float top) {
        freeMoveBoundaries = new float[] { left, bottom, right, top };
    }


    // Pointer Events

    public void OnPointerDown(PointerEventData eventData) {
        // The offset keeps the grabbed point under the pointer instead of jumping the centre to it.
        dragOffset = transform.position - GetPointerPosition();
        originalPosition = transform.position;
        originalTransformInfo = RecordTransforms();
        isDragging = true;
        hasMoved = false;
    }

    public void OnDrag(PointerEventData eventData) {
        // A drag on an obstacle that was already selected arrives without a press on the box.
        if (!isDragging) {
            OnPointerDown(eventData);
        }

        Vector3 pos = GetPointerPosition() + dragOffset;
        pos.x = Mathf.Clamp(pos.x, freeMoveBoundaries[0], freeMoveBoundaries[2]);
        pos.y = Mathf.Clamp(pos.y, freeMoveBoundaries[1], freeMoveBoundaries[3]);
        pos.z = originalPosition.z;
        transform.position = pos;
        hasMoved = true;
    }

    public void OnPointerUp(PointerEventData eventData) {
        bool moved = isDragging && hasMoved;
        isDragging = hasMoved = false;

        // A press and release without a drag records nothing.
        if (moved) {
            levelController.Move(false, false, originalPosition, originalTransformInfo);
        }
    }


    // Private Methods

    private Vector3 GetPointerPosition() {
        Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        position.z = 0;
        return position;
    }

    /// <summary>
    /// World transforms before the drag, in the order LevelController lists the obstacle IDs: each
    /// obstacle once, and a teleporter's partner right after it.
    /// </summary>
    private List<TransformInfo> RecordTransforms() {
        List<int> indices = new List<int>();
        List<TransformInfo> transformInfo = new List<TransformInfo>();
        for (int i = 0; i < transform.childCount; i++) {
            // Child 0 is the box outline, which has no Obstacle.
            Obstacle obstacle = transform.GetChild(i).GetComponent<Obstacle>();
            if (obstacle == null || indices.Contains(obstacle.GetID())) {
                continue;
            }

            indices.Add(obstacle.GetID());
            transformInfo.Add(obstacle.GetTransformData());

            Teleporter teleporter = obstacle.GetTeleporter();
            if (teleporter != null) {
                indices.Add(teleporter.GetOtherTeleporterID());
                Obstacle other = teleporter.GetOtherTeleporter().transform.parent.GetComponent<Obstacle>();
                transformInfo.Add(other.GetTransformData());
            }
        }
        return transformInfo;
    }
}
