/*
 * Marks an editor obstacle as the level's player start and keeps its colour in step with that
 * state. From Start until OnDestroy, each instance listens to LevelManager.OnPlayerStartChanged.
 * When a broadcast names this obstacle's ID, it sets or toggles the flag and reports the chosen
 * start, or null, back to LevelManager. Every other broadcast resets it to inactive.
 */
using UnityEngine;

public class EditorStartPosition : MonoBehaviour
{
    [SerializeField]
    private Color inactiveStartColor;

    [SerializeField]
    private Color activeStartColor;

    private Obstacle obstacleComponent;

    public bool IsPlayerStart { get; set; }

    public float Speed { get; set; }

    public float SongTime { get; set; }

    public float LeftoverDistance { get; set; }

    public float LeftoverTime { get; set; }

    private void Start()
    {
        IsPlayerStart = false;
        obstacleComponent = GetComponent<Obstacle>();
        obstacleComponent.SetColor(inactiveStartColor);
        // Subscribes only after obstacleComponent is cached, because the handler uses it on every
        // branch.
        LevelManager.OnPlayerStartChanged += ProcessPlayerStartChange;
    }

    private void OnDestroy()
    {
        LevelManager.OnPlayerStartChanged -= ProcessPlayerStartChange;
    }

    /// <summary>
    /// Example for a matching ID: if this is already the start and isNewStart is false, it clears
    /// itself and reports null. If it is not the start and isNewStart is true, it becomes the start
    /// and reports its own gameObject. If both are false, it stays inactive and reports nothing.
    /// </summary>
    public void ProcessPlayerStartChange(bool obstacleIsStart, int ID, bool isNewStart)
    {
        if (obstacleIsStart)
        {
            if (obstacleComponent.GetID() == ID)
            {
                if (IsPlayerStart == true && isNewStart == false)
                {
                    IsPlayerStart = false;
                    obstacleComponent.SetColor(inactiveStartColor);
                    ManagerBehaviour<LevelManager>.Instance.ProcessPlayerStartChoice(null);
                }
                else
                {
                    IsPlayerStart = isNewStart;
                    obstacleComponent.SetColor(IsPlayerStart ? activeStartColor : inactiveStartColor);
                    if (IsPlayerStart == true)
                    {
                        ManagerBehaviour<LevelManager>.Instance.ProcessPlayerStartChoice(gameObject);
                    }
                }
            }
            else
            {
                // Another obstacle was named, so this one gives up the start without calling
                // LevelManager.
                IsPlayerStart = false;
                obstacleComponent.SetColor(inactiveStartColor);
            }
        }
        else
        {
            IsPlayerStart = false;
            obstacleComponent.SetColor(inactiveStartColor);
        }
    }
}
