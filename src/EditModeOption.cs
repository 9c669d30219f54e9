/*
 * Serializable data for one edit-mode option: a movement multiplier, an operation key, rotation,
 * image key, icon size and y position, each read through a getter. The operation key picks one of
 * eight LevelController moves that all instances share. The caller supplies the controller and the
 * multiplier when it invokes the returned action.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

[Serializable]
public class EditModeOption
{

    [Tooltip("Options for music selection")]
    [SerializeField]
    private float movementMultiplier;
    /// <summary>
    /// Must be 1 to 8 to match an entry in editOperations.
    /// </summary>
    [Tooltip("Options for music selection")]
    [SerializeField]
    private int operationKey;
    [Tooltip("Options for music selection")]
    [SerializeField]
    private int rotation;
    [Tooltip("Options for music selection")]
    [SerializeField]
    private int imageKey;
    /// <summary>
    /// Defaults to 40 by 40 unless a serialized value overrides it.
    /// </summary>
    [Tooltip("Size of the obstacle's icon (width x height)")]
    [SerializeField]
    private Vector2 size = new Vector2(40, 40);
    [Tooltip("Is the obstacle a decoration that changes colors from the extra options?")]
    [SerializeField]
    private float yPosition;

    /// <summary>
    /// Keys 1 to 4 move left, right, up and down, and keys 5 to 8 move along the four diagonals,
    /// each with both boolean arguments false.
    /// </summary>
    private static Dictionary<int, Action<LevelController, float>> editOperations = new Dictionary<int, Action<LevelController, float>> {
        { 1, (LevelController levelController, float multiplier) => levelController.Move(Point2.left, false, false, multiplier) },
        { 2, (LevelController levelController, float multiplier) => levelController.Move(Point2.right, false, false, multiplier) },
        { 3, (LevelController levelController, float multiplier) => levelController.Move(Point2.up, false, false, multiplier) },
        { 4, (LevelController levelController, float multiplier) => levelController.Move(Point2.down, false, false, multiplier) },
        { 5, (LevelController levelController, float multiplier) => levelController.Move(Point2.northwest, false, false, multiplier) },
        { 6, (LevelController levelController, float multiplier) => levelController.Move(Point2.northeast, false, false, multiplier) },
        { 7, (LevelController levelController, float multiplier) => levelController.Move(Point2.southwest, false, false, multiplier) },
        { 8, (LevelController levelController, float multiplier) => levelController.Move(Point2.southeast, false, false, multiplier) } };

    public Action<LevelController, float> GetAction()
    {
        // The dictionary indexer throws KeyNotFoundException for any key outside 1 to 8, including
        // the default 0 of an unset field.
        return editOperations[operationKey];
    }

    public float GetMovementMultiplier()
    {
        return movementMultiplier;
    }

    public int GetRotation()
    {
        return rotation;
    }

    public int GetImageKey()
    {
        return imageKey;
    }

    public Vector2 GetSize()
    {
        return size;
    }

    public float GetYPosition()
    {
        return yPosition;
    }
}
