using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Everything needed to rebuild an obstacle from its prefab, kept by undo, redo, copy and paste.
/// The transform is in world space.
/// </summary>
public class ObstacleRecreationData
{
    public Obstacle originalPrefab;
    public TransformInfo originalTransform;
    public int originalID;
    public Color originalColor;
    /// <summary>
    /// -1 unless the obstacle is one half of a teleporter pair.
    /// </summary>
    public int originalOtherTeleporterID;
    public bool originalEntranceFlag;
    public bool originalAboveFlag;
    public bool originalPlayerStartFlag;
    public int originalLayer;
    /// <summary>
    /// Null for obstacles without a trigger, and for teleporter pairs.
    /// </summary>
    public TriggerData originalTriggerData;
    /// <summary>
    /// May be null, in which case the obstacle keeps the groups it has.
    /// </summary>
    public List<int> originalGroups;

    public ObstacleRecreationData(Obstacle prefab, TransformInfo transform, int ID, Color color, int otherTeleporterID,
                                  bool isEntrance, bool isAbove, bool isPlayerStart, int layer, TriggerData triggerData, List<int> groups) {
        this.originalPrefab            = prefab;
        this.originalTransform         = transform;
        this.originalID                = ID;
        this.originalColor             = color;
        this.originalOtherTeleporterID = otherTeleporterID;
        this.originalEntranceFlag      = isEntrance;
        this.originalAboveFlag         = isAbove;
        this.originalPlayerStartFlag   = isPlayerStart;
        this.originalLayer             = layer;
        this.originalTriggerData       = triggerData;
        this.originalGroups            = groups;
    }
}
