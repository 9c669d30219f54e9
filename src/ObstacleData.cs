using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary> A simple data class that represents an obstacle that is in the scene. </summary>
[Serializable] public class ObstacleData 
{
    public int categoryID;
    public int prefabID;
    public int levelID;

    public TriggerData triggerData;
    public bool entranceFlag;
    public bool aboveFlag;
    public int layer;
    /// <summary>
    /// GetOtherTeleporterID returns -1 unless the constructor or a direct assignment gives another
    /// value.
    /// </summary>
    public int otherTeleporterID = -1;

    /// <summary>
    /// The defaults are the origin, scale 1, opaque white, and the identity rotation (x, y, z, w =
    /// 0, 0, 0, 1).
    /// </summary>
    public float[] position = new float[3];
    public float scale      = 1;
    public float[] color    = new float[] { 1, 1, 1, 1 };
    public float[] rotation = new float[] { 0, 0, 0, 1 };

    public List<int> groups = new List<int>();

    /// <summary>
    /// This constructor keeps the field defaults above. triggerData stays null.
    /// </summary>
    public ObstacleData() {}

    /// <summary> Constructor for ObstacleData. </summary>
    public ObstacleData(Vector3 coordinates, float scale, Quaternion orientation, Color color, int category, int prefab,
                        int ID, List<int> groups, TriggerData triggerData, int teleporterID, bool isEntrance, bool isAbove, int layer) {
        this.position        = new float[] { coordinates.x, coordinates.y, coordinates.z };
        // The quaternion is stored in x, y, z, w order, which GetRotation reads back by index.
        this.rotation        = new float[] { orientation.x, orientation.y, orientation.z, orientation.w };
        this.scale           = scale;
        this.color           = new float[] { color.r, color.g, color.b, color.a };
        this.categoryID      = category;
        this.prefabID        = prefab;
        this.levelID         = ID;
        // The groups list is stored by reference and may be null. GetGroups then returns a new
        // empty list that is not stored.
        this.groups          = groups;
        this.triggerData     = triggerData;
        this.otherTeleporterID = teleporterID;
        this.entranceFlag    = isEntrance;
        this.aboveFlag       = isAbove;
        this.layer           = layer;
    }


    /// <summary> Gets the position of the obstacle. </summary>
    /// <returns> The position. </returns>
    public Vector3 GetPosition() {
        return position != null ? new Vector3(position[0], position[1], position[2]) : Vector3.zero;
    }

    /// <summary> Gets the scale of the obstacle. </summary>
    /// <returns> The scale. </returns>
    public Vector3 GetScale() {
        // A single float gives a uniform scale. For example, 2 becomes (2, 2, 2).
        return new Vector3(scale, scale, scale);
    }

    /// <summary> Gets the rotation of the obstacle. </summary>
    /// <returns> The rotation. </returns>
    public Quaternion GetRotation() {
        // A null array yields new Quaternion(), which is all zeros and not the identity. Only the
        // field's default (0, 0, 0, 1) is the identity.
        return rotation != null ? new Quaternion(rotation[0], rotation[1], rotation[2], rotation[3]) : new Quaternion();
    }

    /// <summary> Gets the color of the obstacle. </summary>
    /// <returns> The color. </returns>
    public Color GetColor() {
        return color != null ? new Color(color[0], color[1], color[2], color[3]) : Color.white;
    }

    /// <summary> Gets the category ID of the obstacle as determined by <see cref="ObstacleManager.categories" />. </summary>
    /// <returns> The category ID. </returns>
    public int GetCategoryID() {
        return categoryID;
    }

    /// <summary> Gets the prefab ID of the obstacle as determined by <see cref="ObstacleManager.categories" />. </summary>
    /// <returns> The prefab ID. </returns>
    public int GetPrefabID() {
        return prefabID;
    }

    /// <summary> 
    /// Gets the level unique obstacle identifier for tracking purposes. This is the index into the entire list of all obstacles.
    /// </summary>
    /// <returns> The level ID. </returns>
    public int GetLevelID() {
        return levelID;
    }

    /// <summary> Gets the group numbers of the obstacle. </summary>
    /// <returns> The group numbers. </returns>
    public List<int> GetGroups() {
        return groups ?? new List<int>();
    }

    /// <summary> Gets the trigger data of the obstacle. </summary>
    /// <returns> The trigger data. </returns>
    public TriggerData GetTriggerData() {
        // This may be null for obstacles created without trigger data.
        return triggerData;
    }

    /// <summary> Gets the teleporter ID of the obstacle. </summary>
    /// <returns> The teleporter ID. </returns>
    public int GetOtherTeleporterID() {
        return otherTeleporterID;
    }

    /// <summary> Gets whether the object is an entry point for a teleporter. </summary>
    /// <returns> The teleporter entrance flag. </returns>
    public bool GetEntranceFlag() {
        return entranceFlag;
    }

    /// <summary> Gets whether the object is above or below the line for layering. </summary>
    /// <returns> The above layering flag. </returns>
    public bool GetAboveFlag() {
        return aboveFlag;
    }

    /// <summary> Gets which layer the object falls under. </summary>
    /// <returns> The object layer. </returns>
    public int GetLayer() {
        return layer;
    }
}
