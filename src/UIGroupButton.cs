/*
 * Shows one group number and asks the UIObstacleEditor passed to InitializeData to remove that
 * group; InitializeData must run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIGroupButton : MonoBehaviour
{
    [SerializeField]
    private Text groupText;

    private int group;

    private UIObstacleEditor obstacleEditorUI;

    public void InitializeData(int ID, UIObstacleEditor obstacleEditorUI)
    {
        group = ID;
        groupText.text = group.ToString();
        this.obstacleEditorUI = obstacleEditorUI;
    }

    public void RemoveGroup()
    {
        obstacleEditorUI.RemoveGroup(group);
    }
}
