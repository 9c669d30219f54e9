/*
 * Serializable entry of a palette category that pairs the prefab placed on pick with its button's
 * icon, icon size, icon y position, decoration flag and outline flag; the fields are set in the
 * inspector and only read here.
 */
using UnityEngine;
using System;

/// <summary>
/// One obstacle of the build palette: its prefab and how its button looks.
/// </summary>
[Serializable]
public class ObstacleChoice
{

    [Tooltip("Prefab placed when this choice is picked")]
    [SerializeField]
    private Obstacle obstacle;
    [Tooltip("Icon shown on the obstacle's button")]
    [SerializeField]
    private Sprite icon;
    [Tooltip("Size of the obstacle's icon (width x height)")]
    [SerializeField]
    private Vector2 size = new Vector2(40, 40);
    [Tooltip("Y position of the obstacle's icon")]
    [SerializeField]
    private float yPosition;
    [Tooltip("Is the obstacle a decoration that changes colors from the extra options?")]
    [SerializeField]
    private bool isDecoration;
    [Tooltip("Does the obstacle's icon have an outline?")]
    [SerializeField]
    private bool hasOutline;

    public Obstacle GetObstacle()
    {
        return obstacle;
    }

    public Sprite GetIcon()
    {
        return icon;
    }

    public Vector2 GetSize()
    {
        // Vector2 is a struct, so callers get a copy and cannot change the stored size through it.
        return size;
    }

    public float GetYPosition()
    {
        return yPosition;
    }

    public bool GetDecorationFlag()
    {
        return isDecoration;
    }

    public bool GetOutlineFlag()
    {
        return hasOutline;
    }
}
