/*
 * Keeps a serialized screen area for the level, which resets to the full screen when the component
 * is reset, and draws it as a yellow wire gizmo while selected.
 */
using UnityEngine;

public class LevelPanel : MonoBehaviour
{

    [Tooltip("The area of the screen that will be taken for the level")]
    [SerializeField]
    private Rect panel;
    private static readonly Color color = Color.yellow;

    private void Reset()
    {
        panel = new Rect(0, 0, Screen.width, Screen.height);
    }

    private void OnDrawGizmosSelected()
    {
        Gizmos.color = color;
        Gizmos.DrawWireCube(panel.center, panel.size);
    }

    public Rect GetPanel()
    {
        return panel;
    }

}
