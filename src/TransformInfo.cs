using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This is a simple wrapper class for the 
/// proeprties: Position, Rotation and Scale
/// </summary>
public class TransformInfo {
    public Vector3 Position {
        get;

        set;
    }

    /// <summary>
    /// Only Position can change after construction. Scale and Rotation are fixed by the
    /// constructor.
    /// </summary>
    public Vector3 Scale {
        get;

        private set;
    }

    public Quaternion Rotation {
        get;

        private set;
    }

    public TransformInfo(Vector3 position,Vector3 scale,Quaternion rotation) {
        this.Position = position;
        this.Scale = scale;
        this.Rotation = rotation;
    }
}
