using System;
using UnityEngine;

/// <summary> Contains all the data for any affect from a music line. </summary>
[Serializable] public class MusicLineData {
    // Spawning options
    public float[] position;
    public int levelID;
    public int backgroundID;
    public int bgAnimationID;
    public int whiteBGAnimationID;
    public int cameraAnimationID;
    public int topSpikeAnimationID;
    public int bottomSpikeAnimationID;
    /// <summary>
    /// position holds x, y, z and particleColor holds r, g, b, a, in that order. The getters read
    /// exactly those indices.
    /// </summary>
    public float[] particleColor;

    // Player position
    public bool playerStartFlag;

    // Slow-mo activation
    public bool slowMoFlag;

    // Graph position
    public float timeSpawned;
    public float duration;

    /// <summary>
    /// This constructor leaves position and particleColor null. The getters then return
    /// Vector3.zero and Color.white.
    /// </summary>
    public MusicLineData() {}

    /// <summary> Constructor for music line data of a level obstacle. </summary>
    public MusicLineData(Vector3 coordinates, int ID, int bg,  int bgAnim, int whiteBGAnim, int cameraAnim, int topSpikeAnim, int bottomSpikeAnim,
                         Color color, bool isSlowMoSection, float spawnTime, float duration) {
        position              = new float[] { coordinates.x, coordinates.y, coordinates.z };
        levelID               = ID;
        backgroundID          = bg;
        bgAnimationID         = bgAnim;
        whiteBGAnimationID    = whiteBGAnim;
        cameraAnimationID     = cameraAnim;
        topSpikeAnimationID   = topSpikeAnim;
        bottomSpikeAnimationID = bottomSpikeAnim;
        particleColor         = new float[] { color.r, color.g, color.b, color.a };
        slowMoFlag            = isSlowMoSection;
        timeSpawned           = spawnTime;
        this.duration         = duration;
    }

    /// <summary> Gets the position of the obstacle. </summary>
    /// <returns> The position. </returns>
    public Vector3 GetPosition() {
        // When not null, the array needs at least three entries, or indexing throws.
        return position != null ? new Vector3(position[0], position[1], position[2]) : Vector3.zero;
    }

    /// <summary> Gets the level ID used to spawn a level spawner obstacle. </summary>
    /// <returns> The level ID. </returns>
    public int GetLevelID() {
        return levelID;
    }

    /// <summary> Gets the ID of the background design used. </summary>
    /// <returns> The background design ID used. </returns>
    public int GetBackgroundID() {
        return backgroundID;
    }

    /// <summary> Gets the ID of the background animation used. </summary>
    /// <returns> The background animation ID used. </returns>
    public int GetBackgroundAnimationID() {
        return bgAnimationID;
    }

    /// <summary> Gets the ID of the white background animation used. </summary>
    /// <returns> The white background animation ID used. </returns>
    public int GetWhiteBackgroundAnimationID() {
        return whiteBGAnimationID;
    }

    /// <summary> Gets the ID of the camera animation used. </summary>
    /// <returns> The camera animation ID used. </returns>
    public int GetCameraAnimationID() {
        return cameraAnimationID;
    }

    /// <summary> Gets the ID of the top spike animation used. </summary>
    /// <returns> The top spike animation ID used. </returns>
    public int GetTopSpikeAnimationID() {
        return topSpikeAnimationID;
    }

    /// <summary> Gets the ID of the bottom spike animation used. </summary>
    /// <returns> The bottom spike animation ID used. </returns>
    public int GetBottomSpikeAnimationID() {
        return bottomSpikeAnimationID;
    }

    /// <summary> Gets the color of the vehicle's particles. </summary>
    /// <returns> The color to recolor the particles. </returns>
    public Color GetParticleColor() {
        // When not null, the array needs four entries, or indexing throws. Null falls back to
        // opaque white.
        return particleColor != null ? new Color(particleColor[0], particleColor[1], particleColor[2], particleColor[3]) : Color.white;
    }

    /// <summary> Gets whether it is the start of a slow-mo section. </summary>
    public bool GetSlowMoFlag() {
        return slowMoFlag;
    }

    /// <summary> Gets the time obstacle was spawned. </summary>
    /// <returns> The spawn time. </returns>
    public float GetTimeSpawned() {
        return timeSpawned;
    }

    /// <summary> Gets the measured duration. </summary>
    /// <returns> The measured duration. </returns>
    public float GetDuration() {
        return duration;
    }
}
