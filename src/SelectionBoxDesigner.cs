/*
 * Fits a sprite box around a group of obstacles and hands the result to a selection container.
 * CreateSelectionBox finds the outermost left, right, top and bottom collider edges and centres
 * the container and the box between them. It then sizes the container's collider, stretches the
 * sprite to match, parents the box to the container and passes it the range its centre may move
 * within the given limits. HideSelectionBox undoes this: it detaches and hides the box and
 * restores the scale recorded in Start, so Start must run before the first hide.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SelectionBoxDesigner : MonoBehaviour {

    private const int OBSTACLE_DEFAULT_SIZE = 40;

    [SerializeField]
    [Tooltip("Box that appears behind the selected obstacles")]
    private SpriteRenderer selectionBox;
    /// <summary>
    /// Scale of the box as set up in the scene, captured in Start and put back by HideSelectionBox
    /// after a selection has stretched it.
    /// </summary>
    private Vector3 originalScale;

    private void Start() {
        originalScale = selectionBox.transform.localScale;
    }

    /// <summary>
    /// Expects at least one obstacle, because with an empty list the index after the first sort
    /// throws. The four sorts reorder the caller's list in place, and the last one leaves it in
    /// ascending bottom-edge order. left, right, bottom and top are world limits that the whole box
    /// must stay within.
    /// </summary>
    public void CreateSelectionBox(List<Obstacle> activeObstacles, GameObject selectionContainer, float left, float right, float bottom, float top) {
        // Starts from unit scale so the rendered bounds read in the scaling step reflect the
        // sprite's base size rather than an earlier selection's stretch.
        selectionBox.transform.localScale = Vector3.one;
        // calculate left boundary
        activeObstacles.Sort((obstacle1, obstacle2) => {
            // The extreme obstacle is chosen by its edge position, so a wide obstacle whose edge
            // lies further out is taken over one with a more extreme centre.
            BoxCollider2D bounds1 = obstacle1.GetActualBounds();
            BoxCollider2D bounds2 = obstacle2.GetActualBounds();
            // The collider centre is in world space: the offset is rotated and moved by the
            // transform but not scaled. The half extent along x uses the width when the z angle is
            // exactly 0 or 180 and the height for any other angle. Example: centre x 10, size (2,
            // 1) and lossyScale (3, 1) at 0 degrees give a left edge of 10 - 3 = 7, and at 90
            // degrees they give 10 - 0.5 = 9.5.
            float bounds1Left = Matrix4x4.TRS(bounds1.transform.position, bounds1.transform.rotation, Vector3.one).MultiplyPoint3x4(bounds1.offset).x - ((bounds1.transform.rotation.eulerAngles.z == 0f || bounds1.transform.rotation.eulerAngles.z == 180f) ? (bounds1.size.x * bounds1.transform.lossyScale.x / 2f) : (bounds1.size.y * bounds1.transform.lossyScale.y / 2f));
            float bounds2Left = Matrix4x4.TRS(bounds2.transform.position, bounds2.transform.rotation, Vector3.one).MultiplyPoint3x4(bounds2.offset).x - ((bounds2.transform.rotation.eulerAngles.z == 0f || bounds2.transform.rotation.eulerAngles.z == 180f) ? (bounds2.size.x * bounds2.transform.lossyScale.x / 2f) : (bounds2.size.y * bounds2.transform.lossyScale.y / 2f));

            return bounds1Left.CompareTo(bounds2Left);
        });

        // After the ascending sort the first element has the smallest left edge, and the same edge
        // formula is repeated here to read its value.
        BoxCollider2D cell1 = activeObstacles[0].GetActualBounds();
        Matrix4x4 cell1trs = Matrix4x4.TRS(cell1.transform.position, cell1.transform.rotation, Vector3.one);
        float calculatedLeft = cell1trs.MultiplyPoint3x4(cell1.offset).x - ((cell1.transform.rotation.eulerAngles.z == 0f || cell1.transform.rotation.eulerAngles.z == 180f) ? (cell1.size.x * cell1.transform.lossyScale.x / 2f) : (cell1.size.y * cell1.transform.lossyScale.y / 2f));

        // calculate right boundary
        activeObstacles.Sort((obstacle1, obstacle2) => {
            BoxCollider2D bounds1 = obstacle1.GetActualBounds();
            BoxCollider2D bounds2 = obstacle2.GetActualBounds();
            float bounds1Right = Matrix4x4.TRS(bounds1.transform.position, bounds1.transform.rotation, Vector3.one).MultiplyPoint3x4(bounds1.offset).x + ((bounds1.transform.rotation.eulerAngles.z == 0f || bounds1.transform.rotation.eulerAngles.z == 180f) ? (bounds1.size.x * bounds1.transform.lossyScale.x / 2f) : (bounds1.size.y * bounds1.transform.lossyScale.y / 2f));
            float bounds2Right = Matrix4x4.TRS(bounds2.transform.position, bounds2.transform.rotation, Vector3.one).MultiplyPoint3x4(bounds2.offset).x + ((bounds2.transform.rotation.eulerAngles.z == 0f || bounds2.transform.rotation.eulerAngles.z == 180f) ? (bounds2.size.x * bounds2.transform.lossyScale.x / 2f) : (bounds2.size.y * bounds2.transform.lossyScale.y / 2f));

            return bounds1Right.CompareTo(bounds2Right);
        });


        // After the ascending sort, the last element has the largest right edge.
        BoxCollider2D cell2 = activeObstacles[activeObstacles.Count - 1].GetActualBounds();
        Matrix4x4 cell2trs = Matrix4x4.TRS(cell2.transform.position, cell2.transform.rotation, Vector3.one);
        float calculatedRight = cell2trs.MultiplyPoint3x4(cell2.offset).x + ((cell2.transform.rotation.eulerAngles.z == 0f || cell2.transform.rotation.eulerAngles.z == 180f) ? (cell2.size.x * cell2.transform.lossyScale.x / 2f) : (cell2.size.y * cell2.transform.lossyScale.y / 2f));

        // calculate top boundary
        activeObstacles.Sort((obstacle1, obstacle2) => {
            BoxCollider2D bounds1 = obstacle1.GetActualBounds();
            BoxCollider2D bounds2 = obstacle2.GetActualBounds();
            // For vertical edges the roles swap, so the height is used at 0 or 180 degrees and the
            // width otherwise.
            float bounds1Top = Matrix4x4.TRS(bounds1.transform.position, bounds1.transform.rotation, Vector3.one).MultiplyPoint3x4(bounds1.offset).y + ((bounds1.transform.rotation.eulerAngles.z == 0f || bounds1.transform.rotation.eulerAngles.z == 180f) ? (bounds1.size.y * bounds1.transform.lossyScale.y / 2f) : (bounds1.size.x * bounds1.transform.lossyScale.x / 2f));
            float bounds2Top = Matrix4x4.TRS(bounds2.transform.position, bounds2.transform.rotation, Vector3.one).MultiplyPoint3x4(bounds2.offset).y + ((bounds2.transform.rotation.eulerAngles.z == 0f || bounds2.transform.rotation.eulerAngles.z == 180f) ? (bounds2.size.y * bounds2.transform.lossyScale.y / 2f) : (bounds2.size.x * bounds2.transform.lossyScale.x / 2f));

            return bounds1Top.CompareTo(bounds2Top);
        });

        // After the ascending sort the last element has the largest top edge.
        BoxCollider2D cell3 = activeObstacles[activeObstacles.Count - 1].GetActualBounds();
        Matrix4x4 cell3trs = Matrix4x4.TRS(cell3.transform.position, cell3.transform.rotation, Vector3.one);
        float calculatedTop = cell3trs.MultiplyPoint3x4(cell3.offset).y + ((cell3.transform.rotation.eulerAngles.z == 0f || cell3.transform.rotation.eulerAngles.z == 180f) ? (cell3.size.y * cell3.transform.lossyScale.y / 2f) : (cell3.size.x * cell3.transform.lossyScale.x / 2f));

        // calculate bottom boundary
        activeObstacles.Sort((obstacle1, obstacle2) => {
            BoxCollider2D bounds1 = obstacle1.GetActualBounds();
            BoxCollider2D bounds2 = obstacle2.GetActualBounds();
            float bounds1Bottom = Matrix4x4.TRS(bounds1.transform.position, bounds1.transform.rotation, Vector3.one).MultiplyPoint3x4(bounds1.offset).y - ((bounds1.transform.rotation.eulerAngles.z == 0f || bounds1.transform.rotation.eulerAngles.z == 180f) ? (bounds1.size.y * bounds1.transform.lossyScale.y / 2f) : (bounds1.size.x * bounds1.transform.lossyScale.x / 2f));
            float bounds2Bottom = Matrix4x4.TRS(bounds2.transform.position, bounds2.transform.rotation, Vector3.one).MultiplyPoint3x4(bounds2.offset).y - ((bounds2.transform.rotation.eulerAngles.z == 0f || bounds2.transform.rotation.eulerAngles.z == 180f) ? (bounds2.size.y * bounds2.transform.lossyScale.y / 2f) : (bounds2.size.x * bounds2.transform.lossyScale.x / 2f));

            return bounds1Bottom.CompareTo(bounds2Bottom);
        });

        // After the ascending sort the first element has the smallest bottom edge.
        BoxCollider2D cell4 = activeObstacles[0].GetActualBounds();
        Matrix4x4 cell4trs = Matrix4x4.TRS(cell4.transform.position, cell4.transform.rotation, Vector3.one);
        float calculatedBottom = cell4trs.MultiplyPoint3x4(cell4.offset).y - ((cell4.transform.rotation.eulerAngles.z == 0f || cell4.transform.rotation.eulerAngles.z == 180f) ? (cell4.size.y * cell4.transform.lossyScale.y / 2f) : (cell4.size.x * cell4.transform.lossyScale.x / 2f));

        Vector3 topLeft = new Vector3(calculatedLeft, calculatedTop, 0);
        Vector3 bottomRight = new Vector3(calculatedRight, calculatedBottom, 0);

        // This is the midpoint of the four edges, and z stays 0 because both corners are built
        // with z 0; for example, left 7 and right 15 give x 11.
        Vector3 position = new Vector3((topLeft.x + bottomRight.x) / 2, (topLeft.y + bottomRight.y) / 2, (topLeft.z + bottomRight.z) / 2);
        selectionContainer.transform.position = position;
        selectionBox.transform.position = position;

        float width = Mathf.Abs(calculatedLeft - calculatedRight);
        float height = Mathf.Abs(calculatedTop - calculatedBottom);
        // The container must carry a BoxCollider2D, which gets the box's world size; for example,
        // edges 7 and 15 give a width of 8.
        selectionContainer.GetComponent<BoxCollider2D>().size = new Vector2(width, height);

        // apply correct scale
        float selectionBoxWidth = selectionBox.bounds.size.x;
        float selectionBoxHeight = selectionBox.bounds.size.y;

        Vector3 selectionBoxSetScale = selectionBox.gameObject.transform.localScale;
        // Rescales by the ratio of wanted to rendered size: if the sprite renders 2 units wide at
        // scale 1 and the width is 8, scale x becomes 8 * 1 / 2 = 4.
        selectionBoxSetScale.x = width * selectionBoxSetScale.x / selectionBoxWidth;
        selectionBoxSetScale.y = height * selectionBoxSetScale.y / selectionBoxHeight;
        selectionBoxSetScale.z = 1;
        selectionBox.gameObject.transform.localScale = selectionBoxSetScale;

        // calculate free movement boundaries
        float freeMoveLeft = left + selectionBox.bounds.extents.x;
        float freeMoveRight = right - selectionBox.bounds.extents.x;
        float freeMoveBottom = bottom + selectionBox.bounds.extents.y;
        float freeMoveTop = top - selectionBox.bounds.extents.y;

        // Parented only after placing and scaling; SetParent keeps the world position by default,
        // so the box stays where it is and afterwards moves with the container.
        selectionBox.transform.SetParent(selectionContainer.transform);

        // The container must also carry a SelectionBox component to receive the movement range.
        selectionContainer.GetComponent<SelectionBox>().SetFreeMoveBoundaries(freeMoveLeft, freeMoveRight, freeMoveBottom, freeMoveTop);
        selectionBox.gameObject.SetActive(true);
    }

    public void HideSelectionBox() {
        // Detached so the box no longer follows the container while hidden.
        selectionBox.transform.SetParent(null);
        selectionBox.gameObject.SetActive(false);
        selectionBox.transform.localScale = originalScale;
        selectionBox.transform.rotation = new Quaternion(0f, 0f, 0f, 0f);
    }
}
