/*
 * Forwards pointer events on one obstacle to the active level's controller. A pointer down in edit
 * mode on an unselected obstacle clears other selections and modes, selects this obstacle and
 * starts the box drag, while drag and release events are passed on as they come.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class SingleSelector : MonoBehaviour, IPointerDownHandler,IDragHandler,IPointerUpHandler {

    [SerializeField]
    private Obstacle obstacle;

    /// <summary>
    /// Looked up on the first pointer down, and OnDrag and OnPointerUp rely on it having been set
    /// by then.
    /// </summary>
    private LevelController levelController;

    #region IDragHandler implementation

    public void OnDrag(PointerEventData eventData) {
        levelController.ObstacleToBoxDrag(eventData);
    }

    #endregion

    #region IPointerDownHandler implementation

    /// <summary>
    /// Any exception from the clearing calls is discarded, so the obstacle is still selected after
    /// them.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData) {
        if (levelController == null) {
            levelController = ManagerBehaviour<LevelManager>.Instance.GetActiveCreatedLevel().GetLevelController();
        }

        bool isSelected = obstacle.GetSelectionFlag();

        if (levelController.GetMode() == LevelController.Mode.Edit && !isSelected) {
            // don't select obs and activate sizing box by mouse down on selected obs
            try {
                levelController.DeselectCell();
                levelController.DeselectObstacles();
                levelController.TurnOffFreeScale();
                levelController.TurnOffColorModification();
                levelController.TurnOffLayerModification();
            }
            catch {
            }

            // Selection comes before the pointer-down call so the box drag starts with this
            // obstacle selected.
            levelController.SelectASingleObstacle(obstacle);

            levelController.ObstacleToBoxPointerDown(eventData);
        }
    }

    #endregion

    #region IPointerUpHandler implementation

    public void OnPointerUp(PointerEventData eventData) {
        levelController.ObstacleToBoxPointerUp(eventData);
    }

    #endregion
}
